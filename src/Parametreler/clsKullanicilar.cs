/*
 * Looks up active station staff in a personnel table whose name is built from
 * clsGenel.IstasyonBilgileri.FirmaKodu, so the settings must be loaded first. KullaniciGirisi
 * matches a password and keeps the result, with this machine's terminal record, in the shared
 * kullanici field. PersonelListesi returns the ID and title of every active person.
 */
using MyLibrary;
using System;
using System.Data;

namespace DORVIFEN.Parametreler
{
    class clsKullanici
    {
        public clsKullanici() { }
        public int R_ID { get; set; }
        public clsTerminal_ TerminalBilgisi { get; set; }
        public string Unvan { get; set; }
        public string Sifre { get; set; }
    }
    class clsKullanicilar
    {
        static Lazy<clsKullanicilar> lazy = new Lazy<clsKullanicilar>(() => new clsKullanicilar());
        internal static clsKullanicilar Instance { get { return lazy.Value; } }

        internal clsKullanicilar() { }

        /// <summary>
        /// Result of the last login attempt, shared through the singleton; null until a password
        /// matches.
        /// </summary>
        public clsKullanici kullanici;
        public clsKullanici KullaniciGirisi(string sifre)
        {
            // Cleared first so that a password with no active match returns null and not the
            // previous user.
            kullanici = null;

            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect,
                "SELECT ID, UNVAN, SIFRE, DURUMU FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_IS_ISTASYONU_PERSONELLERI WHERE SIFRE = @SIFRE AND DURUMU = 1",
                CommandType.Text, 60, out MyConnect.Instance.exp,
                new MyConnect.KomutArgumanlari
                {
                    Parametre = sifre,
                    ParametreAdi = "@SIFRE"
                })
                .Rows)
            {
                // If several active rows share the password, each replaces the one before, so the
                // last row returned wins.
                kullanici = new clsKullanici
                {
                    R_ID = item[0]._ToIntegerR(),
                    Unvan = item[1]._ToString(),
                    Sifre = item[2]._ToString(),
                    TerminalBilgisi = clsTerminalIslemleri.Instance.TerminalGetir(),
                };
            }
            return kullanici;
        }
        public DataTable PersonelListesi()
        {
            return MyConnect.Instance.ExecuteReader(clsGenel.MyConnect,
                "SELECT ID, UNVAN FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_IS_ISTASYONU_PERSONELLERI WHERE DURUMU = 1",
                CommandType.Text, 60, out MyConnect.Instance.exp);
        }
    }
}
