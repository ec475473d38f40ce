/*
 * Sends a label job to a named Windows printer through winspool as one RAW document of one page,
 * so the bytes reach the printer exactly as given. SendStringToPrinter copies the string into an
 * unmanaged ANSI buffer, passes it to SendBytesToPrinter, and frees it afterwards whatever
 * happens. SendBytesToPrinter opens the printer, starts the document and page, and writes the
 * buffer. It then ends the page and the document and closes the printer, in the reverse order of
 * opening. A failure never comes back as false: it surfaces as an exception carrying the last
 * Win32 error code.
 */
using System;
using System.Runtime.InteropServices;

namespace DraraVik.Class
{
    /// <summary>
    /// Envia uma string crua (DPL ou ZPL) para a impressora pelo spooler do Windows (winspool),
    /// com o tipo de dado RAW, sem passar pelo driver de impressão.
    /// </summary>
    public class RawPrinterHelper
    {
        #region "Winspool"

        /// <summary>
        /// Sequential ANSI layout lets the three strings marshal in field order as the level-1
        /// document info that StartDocPrinter reads when called with level 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        #endregion

        #region "Envio"

        /// <summary>
        /// Envia os bytes para a impressora informada
        /// </summary>
        /// <param name="szPrinterName"></param>
        /// <param name="pBytes"></param>
        /// <param name="dwCount"></param>
        /// <returns></returns>
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
        {
            IntPtr hPrinter;
            Int32 dwWritten = 0;
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false;

            di.pDocName = "Etiqueta";
            di.pDataType = "RAW";

            // Each End or Close call below sits inside the branch of its matching Open or Start,
            // so only what actually succeeded is unwound, innermost first.
            if (OpenPrinter(szPrinterName, out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // Only WritePrinter sets bSuccess, so a failure to open the printer, start
                        // the document or start the page leaves it false and leads to the
                        // exception below.
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }

            // Because of this throw, the method never returns false; callers get either true or an
            // exception naming the printer.
            if (!bSuccess)
                throw new Exception("Não foi possível imprimir na impressora " + szPrinterName + " (erro " + Marshal.GetLastWin32Error() + ").");

            return bSuccess;
        }

        /// <summary>
        /// Envia a string para a impressora informada
        /// </summary>
        /// <param name="szPrinterName"></param>
        /// <param name="szString"></param>
        /// <returns></returns>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // The text is converted to the system ANSI code page. The length passed below is the
            // char count, which equals the byte count only for single-byte text such as plain DPL
            // or ZPL. A null string fails at szString.Length with a NullReferenceException.
            IntPtr pBytes = Marshal.StringToCoTaskMemAnsi(szString);
            try
            {
                return SendBytesToPrinter(szPrinterName, pBytes, szString.Length);
            }
            finally
            {
                // Running in finally releases the buffer even when SendBytesToPrinter throws.
                Marshal.FreeCoTaskMem(pBytes);
            }
        }

        #endregion
    }
}
