/*
 * Saves the station's connection string and its company and warehouse settings to Jms.Inc under
 * clsGenel._pathAna, one encrypted value per line, and loads them back into clsGenel.
 * IsletmeBilgileriYaz writes the values clsGenel currently holds. IsletmeBilgileriOku replaces
 * them from the file and then asks the database for this machine's terminal ID. Both methods must
 * keep the same seven-line order, because the reader assigns each line purely by its position.
 */
using MyLibrary;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using static MyLibrary.MyConnect;

namespace DORVIFEN.Parametreler
{
    internal class clsIstasyonBilgileri
    {
        /// <summary>
        /// One shared instance, built on first use of Instance.
        /// </summary>
        static Lazy<clsIstasyonBilgileri> Lazy = new Lazy<clsIstasyonBilgileri>(() => new clsIstasyonBilgileri());
        internal static clsIstasyonBilgileri Instance { get { return Lazy.Value; } }
        internal clsIstasyonBilgileri()
        {

        }

        internal bool IsletmeBilgileriYaz(out string mesaj)
        {
            // The order of these Add calls is the file format: connection, company ID, company
            // code, company info, warehouse ID, warehouse code, warehouse info.
            var items = new List<string>();

            items.Add(MyCrypto.Instance.SifreUygula(clsGenel.MyConnect, "@LANRERO"));
            items.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.FirmaID._ToString(), "@LANRERO"));
            items.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.FirmaKodu, "@LANRERO"));
            items.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.FirmaBilgisi, "@LANRERO"));
            items.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.AmbarID._ToString(), "@LANRERO"));
            items.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.AmbarKodu, "@LANRERO"));
            items.Add(MyCrypto.Instance.SifreUygula(clsGenel.IstasyonBilgileri.AmbarBilgisi, "@LANRERO"));

            // On failure the text from ListToTxtFile is passed back as the message in place of the
            // success note.
            if (MyTools.Instance.ListToTxtFile($@"{clsGenel._pathAna}\Jms.Inc", items, out string str))
            {
                mesaj = "Parametreler Oluşturuldu.";
                return true;
            }
            else
            {
                mesaj = str;
                return false;
            }
        }
        internal void IsletmeBilgileriOku()
        {
            // A new object is set up first, so no value from an earlier read survives, and
            // TerminalID stays 0 unless the lookup below sets it.
            clsGenel.IstasyonBilgileri = new clsIstasyonBilgisi();
            using (var reader = new System.IO.StreamReader($@"{clsGenel._pathAna}\Jms.Inc"))
            {
                // The connection string and FirmaKodu must both be read before the terminal
                // lookup, which uses the first to connect and the second to build the table name.
                clsGenel.MyConnect = MyCrypto.Instance.SifreyiCoz(reader.ReadLine(), "@LANRERO");
                clsGenel.IstasyonBilgileri.FirmaID = MyCrypto.Instance.SifreyiCoz(reader.ReadLine(), "@LANRERO")._ToIntegerR();
                clsGenel.IstasyonBilgileri.FirmaKodu = MyCrypto.Instance.SifreyiCoz(reader.ReadLine(), "@LANRERO");
                clsGenel.IstasyonBilgileri.FirmaBilgisi = MyCrypto.Instance.SifreyiCoz(reader.ReadLine(), "@LANRERO");
                clsGenel.IstasyonBilgileri.AmbarID = MyCrypto.Instance.SifreyiCoz(reader.ReadLine(), "@LANRERO")._ToIntegerR();
                clsGenel.IstasyonBilgileri.AmbarKodu = MyCrypto.Instance.SifreyiCoz(reader.ReadLine(), "@LANRERO");
                clsGenel.IstasyonBilgileri.AmbarBilgisi = MyCrypto.Instance.SifreyiCoz(reader.ReadLine(), "@LANRERO");

                // Finds the terminal row whose serial equals this machine's getBoardSerials()
                // string; the call's error output goes to the shared MyConnect.Instance.exp field.
                clsGenel.IstasyonBilgileri.TerminalID = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, "SELECT ID FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_URETIM_ISTASYON_TERMINALLERI WHERE TERMINAL_SERI_NO=@pro", System.Data.CommandType.Text, 60, out MyConnect.Instance.exp,
                                 new KomutArgumanlari
                                 {
                                     Parametre = clsTerminalIslemleri.Instance.getBoardSerials(),
                                     ParametreAdi = "@pro"
                                 });
                reader.Close();
            }
        }
    }
}
