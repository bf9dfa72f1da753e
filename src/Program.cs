/*
 * Entry point that runs first-time setup when the station file is missing, reads station data,
 * then opens the screen named by the first argument.
 */
using DORVIFEN.BarkodBasimi;
using DORVIFEN.IlkKurulum;
using DORVIFEN.Parametreler;
using DORVIFEN.ParcaStokGirisi;
using DORVIFEN.Yazdirma;
using MyLibrary;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DORVIFEN
{
    static class Program
    {
        /// <summary>
        /// Argümansız üretim barkod ekranı; "Parca", "Parametre" ya da "Birim &lt;ürün kodu&gt;" ile ilgili ekran açılır.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The file is checked again because the setup form can close without creating it, and
            // then the program exits. The relative path resolves against the working directory.
            if (!File.Exists("Jms.Inc"))
                Application.Run(new frmIlkKurulum());
            if (!File.Exists("Jms.Inc"))
                return;

            clsIstasyonBilgileri.Instance.IsletmeBilgileriOku();

            string ekran = args.Length > 0 ? args[0] : "";
            // Arguments match case-sensitively, so "parca" falls through to the production screen.
            if (ekran == "Parca")
                Application.Run(new frmBarkodBasimi(YazdirmaIslemi.YazdirmaYerleri.Parca));
            else if (ekran == "Parametre")
                Application.Run(new frmParametre());
            else if (ekran == "Birim")
            {
                // The company code goes into the table name by concatenation, and the product code
                // goes in as @KODU, which is empty when no second argument is given. A failed
                // query yields an empty table, so it too shows the not-found message.
                DataTable urun = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT ID, KODU, ACIKLAMASI FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_MALZEME WHERE KODU = @KODU", CommandType.Text, 60, out MyConnect.Instance.exp,
                    new MyConnect.KomutArgumanlari { Parametre = args.Length > 1 ? args[1] : "", ParametreAdi = "@KODU" });
                if (urun.Rows.Count == 0)
                    MessageBox.Show("Ürün bulunamadı.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    Application.Run(new frmBirimVeMiktarAlımı { Urun = urun.DefaultView[0] });
            }
            else
                Application.Run(new frmBarkodBasimi(YazdirmaIslemi.YazdirmaYerleri.Uretim));
        }
    }
}
