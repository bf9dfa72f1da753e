/*
 * Sends a string to a printer as one RAW spool job: open the printer, start the document, start
 * the page and write, then end the page, end the document and close in reverse order. Each step
 * runs only if the one before it succeeded. Each step that started is ended even when a later one
 * fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DORVIFEN
{
    /// <summary>
    /// Metni tek bir RAW belge olarak Windows yazdırma kuyruğu (winspool.drv) üzerinden yazıcıya gönderir.
    /// </summary>
    public class RawPrinterHelper
    {
        /// <summary>
        /// Sequential layout with ANSI strings matches the DOC_INFO_1A structure, which holds three
        /// string pointers in this order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class DOCINFOA
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// Yazıldıysa true döner. Metin UTF-8 olarak gönderilir (etiketler ^CI28/^CI31 ile UTF-8 bekler).
        /// </summary>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // Bytes are sent unchanged, so non-ASCII text grows; for example, "Ş" is two bytes in
            // UTF-8. A null string throws here, before the printer is opened.
            byte[] veri = Encoding.UTF8.GetBytes(szString);
            bool basarili = false;
            if (OpenPrinter(szPrinterName, out IntPtr hPrinter, IntPtr.Zero))
            {
                // Level 1 selects the DOC_INFO_1 layout. RAW makes the spooler pass the bytes to
                // the printer without rendering them, and a null pOutputFile sends them to the
                // printer's port.
                if (StartDocPrinter(hPrinter, 1, new DOCINFOA { pDocName = "Etiket", pDataType = "RAW" }))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // A partial write counts as a failure, and the page is ended either way.
                        basarili = WritePrinter(hPrinter, veri, veri.Length, out int yazilan) && yazilan == veri.Length;
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            return basarili;
        }
    }
}
