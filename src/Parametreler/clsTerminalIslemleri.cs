/*
 * Identifies this machine by processor data read through WMI and uses that string as the terminal
 * serial in the company's terminal table. getBoardSerials builds the serial, TerminalGetir reads
 * the matching terminal row, and TerminalEkle inserts a new one. Callers reach all of them through
 * the shared Instance.
 */
using MyLibrary;
using System;
using System.Data;
using System.Management;

namespace DORVIFEN.Parametreler
{
    public class clsTerminal_
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        /// <summary>
        /// Filled from the TERMINAL_SERI_NO column, which holds the getBoardSerials string.
        /// </summary>
        public string PROCESS { get; set; }
    }
    public class clsTerminalIslemleri
    {
        static Lazy<clsTerminalIslemleri> Lazy = new Lazy<clsTerminalIslemleri>(() => new clsTerminalIslemleri());

        internal static clsTerminalIslemleri Instance => Lazy.Value;

        internal string getBoardSerials()
        {
            string seri = "";

            // Win32_processor is queried by class name, and each processor instance is disposed
            // after its values are read.
            using (ManagementClass mc = new ManagementClass("Win32_processor"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (ManagementObject mj in moc)
                {
                    using (mj)
                    {
                        // seri is reassigned for each instance rather than appended to. The result
                        // is therefore the last processor's "SystemName,processorID", for example
                        // "PC1,ABC" for a single CPU.
                        seri = mj.Properties["SystemName"].Value.ToString();

                        seri += "," + mj.Properties["processorID"].Value.ToString();
                    }
                }
            }
            return seri;
        }

        internal clsTerminal_ TerminalGetir()
        {
            // With no matching row the returned object keeps its defaults: ID 0 and null text
            // fields. The method never returns null.
            clsTerminal_ tr = new clsTerminal_();

            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect,
                "SELECT ID, TERMINAL_KODU, TERMINAL_SERI_NO FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_URETIM_ISTASYON_TERMINALLERI WHERE TERMINAL_SERI_NO = @BOARD",
                CommandType.Text, 60, out MyConnect.Instance.exp,
                new MyConnect.KomutArgumanlari
                {
                    Parametre = getBoardSerials(),
                    ParametreAdi = "@BOARD"
                })
                .Rows)
            {
                tr.ID = item[0]._ToIntegerR();
                tr.KODU = item[1]._ToString();
                tr.PROCESS = item[2]._ToString();

            }
            return tr;
        }
        internal bool TerminalEkle(clsTerminal_ cl)
        {
            // A null argument returns false without touching the database.
            if (cl != null)
            {
                MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect,
                    "INSERT INTO LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_URETIM_ISTASYON_TERMINALLERI (TERMINAL_KODU,TERMINAL_SERI_NO) VALUES (@TERMINAL_KODU, @TERMINAL_SERI_NO)",
                    CommandType.Text, 60, out MyConnect.Instance.exp,
                    new MyConnect.KomutArgumanlari
                    {
                        Parametre = cl.KODU,
                        ParametreAdi = "@TERMINAL_KODU"
                    },
                    new MyConnect.KomutArgumanlari
                    {
                        Parametre = cl.PROCESS,
                        ParametreAdi = "@TERMINAL_SERI_NO"
                    }
                    );
                // Success is read from the shared MyConnect.Instance.exp field written by the
                // insert's out argument, so true means that field is null afterwards.
                return MyConnect.Instance.exp == null;
            }
            else
                return false;

        }
    }
}
