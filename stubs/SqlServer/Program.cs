// Stand-in for Microsoft SQL Server (not the real server). PLACEHOLDER: the TDS front end replaces this file.
System.Console.WriteLine("usage: SqlServer <port> <data file>");
