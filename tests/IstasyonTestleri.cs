/*
 * Runs station settings, terminal registration, operator login, connection error reporting and
 * value conversions against the database and station folder from the Ortam collection fixture.
 * Tests that depend on terminal rows first empty the terminals table through Calistir, so their
 * results do not depend on test order. All tests share static state such as clsGenel.MyConnect and
 * clsGenel.IstasyonBilgileri. That is why they sit in the Ortam collection and run one at a time.
 */
using DORVIFEN.Parametreler;
using MyLibrary;
using System.Data;
using System.IO;
using Xunit;

namespace DORVIFEN.Tests
{
    [Collection("Ortam")]
    public class IstasyonTestleri
    {
        /// <summary>
        /// Any error from the statement lands in MyConnect.Instance.exp and is not checked here.
        /// </summary>
        static void Calistir(string sorgu) =>
            MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, sorgu, CommandType.Text, 60, out MyConnect.Instance.exp);

        [Fact]
        public void IstasyonDosyasi_SifreliYazilirOkununcaBilgilerVeTerminalGelir()
        {
            // With no terminals left, the first settings read below cannot match this machine,
            // which the TerminalID of 0 check depends on.
            Calistir("DELETE FROM LANRERO_001_URETIM_ISTASYON_TERMINALLERI");
            clsGenel.IstasyonBilgileri = new clsIstasyonBilgisi { FirmaID = 1, FirmaKodu = "001", FirmaBilgisi = "(001) DENEME A.Ş.", AmbarID = 1, AmbarKodu = "01", AmbarBilgisi = "(01) ÜRETİM AMBARI" };
            // Writes the station and connection details to Jms.Inc. If the write fails, the
            // message from the out parameter becomes the assertion text.
            Assert.True(clsIstasyonBilgileri.Instance.IsletmeBilgileriYaz(out string mesaj), mesaj);
            string dosya = File.ReadAllText("Jms.Inc");
            // Neither the company name nor the connection password may appear as plain text in the
            // saved file.
            Assert.DoesNotContain("DENEME", dosya);
            Assert.DoesNotContain("Sifre.123", dosya);

            string baglanti = clsGenel.MyConnect;
            // Clearing the connection string proves that the read restores it from the file
            // instead of keeping the fixture's value.
            clsGenel.MyConnect = null;
            // Reading from another working folder checks that the file is found through the
            // station path and not the current folder.
            Ortam.BaskaKlasorde(clsIstasyonBilgileri.Instance.IsletmeBilgileriOku);
            Assert.Equal(baglanti, clsGenel.MyConnect);
            Assert.Equal("(001) DENEME A.Ş.", clsGenel.IstasyonBilgileri.FirmaBilgisi);
            Assert.Equal("01", clsGenel.IstasyonBilgileri.AmbarKodu);
            Assert.Equal(1, clsGenel.IstasyonBilgileri.AmbarID);
            Assert.Equal(0, clsGenel.IstasyonBilgileri.TerminalID);

            // Registers a terminal under this machine's board serials, so the next settings read
            // can match it to the station.
            Assert.True(clsTerminalIslemleri.Instance.TerminalEkle(new clsTerminal_ { KODU = "T1", PROCESS = clsTerminalIslemleri.Instance.getBoardSerials() }));
            // A second read is needed because the terminal ID is filled in when settings are read,
            // not when a terminal is added.
            clsIstasyonBilgileri.Instance.IsletmeBilgileriOku();
            Assert.Equal(clsTerminalIslemleri.Instance.TerminalGetir().ID, clsGenel.IstasyonBilgileri.TerminalID);
            Assert.NotEqual(0, clsGenel.IstasyonBilgileri.TerminalID);
        }

        [Fact]
        public void Terminal_EklenirBuMakineninSerisiyleBulunur()
        {
            Calistir("DELETE FROM LANRERO_001_URETIM_ISTASYON_TERMINALLERI");
            // On an empty table TerminalGetir returns an object with ID 0, not null. Adding a null
            // terminal returns false.
            Assert.Equal(0, clsTerminalIslemleri.Instance.TerminalGetir().ID);
            Assert.False(clsTerminalIslemleri.Instance.TerminalEkle(null));

            string seri = clsTerminalIslemleri.Instance.getBoardSerials();
            // The serials must be two non-empty parts joined by a comma. Repeated calls must give
            // the same string, or a stored terminal would never be found again.
            Assert.Matches("^.+,.+$", seri);
            Assert.Equal(seri, clsTerminalIslemleri.Instance.getBoardSerials());
            Assert.True(clsTerminalIslemleri.Instance.TerminalEkle(new clsTerminal_ { KODU = "T2", PROCESS = seri }));
            // TerminalGetir takes no key, so it finds the row through this machine's serials; KODU
            // and PROCESS come back as they were stored.
            var terminal = clsTerminalIslemleri.Instance.TerminalGetir();
            Assert.Equal("T2", terminal.KODU);
            Assert.Equal(seri, terminal.PROCESS);
        }

        [Fact]
        public void Personel_SifreyleSadeceAktifPersonelGirer()
        {
            // Code 1234 logs in with a terminal attached. Codes 5678 and 0000 both return null,
            // and the failed attempt leaves kullanici null.
            var kullanici = clsKullanicilar.Instance.KullaniciGirisi("1234");
            Assert.Equal("USTA", kullanici.Unvan);
            Assert.NotNull(kullanici.TerminalBilgisi);
            Assert.Null(clsKullanicilar.Instance.KullaniciGirisi("5678"));
            Assert.Null(clsKullanicilar.Instance.kullanici);
            Assert.Null(clsKullanicilar.Instance.KullaniciGirisi("0000"));

            // The personnel list has one row, with the title in column 1.
            var liste = clsKullanicilar.Instance.PersonelListesi();
            Assert.Single(liste.Rows);
            Assert.Equal("USTA", liste.Rows[0][1]);
        }

        [Fact]
        public void Baglanti_HatalariExpIleDonerSonucBosOlur()
        {
            // A query on a missing table does not throw. It returns an empty table and puts the
            // error in exp.
            var tablo = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT YOK FROM LANRERO_YOK", CommandType.Text, 60, out MyConnect.Instance.exp);
            Assert.Empty(tablo.Rows);
            Assert.NotNull(MyConnect.Instance.exp);
            // A scalar query that matches no row gives 0 and sets exp back to null, so exp
            // reflects only the last call.
            Assert.Equal(0, MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, "SELECT ID FROM LANRERO_FIRMALAR WHERE KODU = 'YOK'", CommandType.Text, 60, out MyConnect.Instance.exp));
            Assert.Null(MyConnect.Instance.exp);

            // ConnectionControl returns false with the server's login error for a bad password,
            // false for a missing database, and true for the fixture's own settings.
            Assert.False(MyConnect.Instance.ConnectionControl(Ortam.Baglanti(sifre: "yanlis"), out MyConnect.Instance.exp));
            Assert.Contains("Login failed", MyConnect.Instance.exp.Message);
            Assert.False(MyConnect.Instance.ConnectionControl(Ortam.Baglanti("YOKDB"), out MyConnect.Instance.exp));
            Assert.True(MyConnect.Instance.ConnectionControl(Ortam.Baglanti(), out MyConnect.Instance.exp));
        }

        [Fact]
        public void Donusumler_SayiOlmayanDegerSifirOlur()
        {
            // _ToIntegerR accepts strings and longs. DBNull and text with non-digits, such as
            // "12a", both give 0.
            Assert.Equal(12, "12"._ToIntegerR());
            Assert.Equal(12, 12L._ToIntegerR());
            Assert.Equal(0, System.DBNull.Value._ToIntegerR());
            Assert.Equal(0, "12a"._ToIntegerR());
            Assert.Equal("", System.DBNull.Value._ToString());
            Assert.True(" "._ToStringIsEmpty());
        }
    }
}
