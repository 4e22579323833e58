using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace QuaraVexBal
{
    /// <summary>
    /// Hands a print file to the Windows spooler as one RAW document, so the printer receives its
    /// bytes unchanged, control codes and all (condensed print, form feeds). Under Mono,
    /// QuaraVexBal.dll.config maps winspool.drv to the stand-in spooler of stubs/Printer.
    /// </summary>
    public class RawPrinterHelper
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true)]
        static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        [DllImport("winspool.drv", EntryPoint = "GetDefaultPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern bool GetDefaultPrinter(StringBuilder pszBuffer, ref Int32 size);

        /// <summary>
        /// Sends the bytes as one document to the printer; an empty name means the default
        /// printer. False when the spooler refuses any step.
        /// </summary>
        static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
        {
            IntPtr hPrinter;
            Int32 dwWritten = 0;
            bool bSuccess = false;
            DOCINFOA di = new DOCINFOA();
            di.pDocName = "QuaraVex Document";
            di.pDataType = "RAW";

            if (string.IsNullOrEmpty(szPrinterName))
            {
                StringBuilder sbName = new StringBuilder(256);
                Int32 size = sbName.Capacity;
                if (GetDefaultPrinter(sbName, ref size))
                    szPrinterName = sbName.ToString();
            }
            if (OpenPrinter(szPrinterName, out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            return bSuccess && dwWritten == dwCount;
        }

        /// <summary>
        /// Sends a file's bytes unchanged to the printer (the default printer when the name is
        /// empty), as the screens do after writing their plain-text print file.
        /// </summary>
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            byte[] bytes = File.ReadAllBytes(szFileName);
            IntPtr pUnmanagedBytes = Marshal.AllocCoTaskMem(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, pUnmanagedBytes, bytes.Length);
                return SendBytesToPrinter(szPrinterName, pUnmanagedBytes, bytes.Length);
            }
            finally
            {
                Marshal.FreeCoTaskMem(pUnmanagedBytes);
            }
        }
    }
}
