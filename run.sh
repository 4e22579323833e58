#!/usr/bin/env bash
# Starts QuaraVex: builds what is missing (the printer stand-in of stubs/Printer with it), starts the
# SQL Server stand-in (stubs/SqlServer) on the port of App.config's ConnectionString over a data file
# beside the program and the SMTP stand-in (stubs/Smtp) on the port of App.config's mailSettings,
# writing to a Mail folder beside the program, each unless it already runs, then runs QuaraVex.exe
# under Mono with Indian regional settings.
set -euo pipefail
cd "$(dirname "$0")"
bin=QuaraVex/bin/Debug/net48
server=stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll
smtp=stubs/Smtp/bin/Debug/net10.0/Smtp.dll
dotnet build QuaraVex.sln -nologo -v q
port=$(grep -o '127\.0\.0\.1,[0-9]*' QuaraVex/App.config | cut -d, -f2)
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  dotnet "$server" "$port" "$bin/QuaraVex.db" > "$bin/SqlServer.log" 2>&1 &
  until grep -q '^listening' "$bin/SqlServer.log" 2>/dev/null; do
    kill -0 $! 2>/dev/null || { cat "$bin/SqlServer.log"; exit 1; }
    sleep 0.2
  done
fi
mailport=$(grep -o 'port="[0-9]*"' QuaraVex/App.config | grep -o '[0-9]*')
if ! (exec 3<>"/dev/tcp/127.0.0.1/$mailport") 2>/dev/null; then
  dotnet "$smtp" "$mailport" "$bin/Mail" > "$bin/Smtp.log" 2>&1 &
  until grep -q '^listening' "$bin/Smtp.log" 2>/dev/null; do
    kill -0 $! 2>/dev/null || { cat "$bin/Smtp.log"; exit 1; }
    sleep 0.2
  done
fi
cd "$bin"
LANG=en_IN.UTF-8 exec mono QuaraVex.exe
