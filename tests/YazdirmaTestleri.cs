/*
 * Covers label printing: the ZPL text made for production and parts labels, saving, reading and
 * deleting printer settings for each print place, the report data built for labels, and the
 * template list forms. Printer output is caught as a .prn file named after the printer in the
 * settings. Model builds the sample record whose fields the expected ZPL and report values are
 * traced from.
 */
using DORVIFEN.MalKabul;
using DORVIFEN.Yazdirma;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static DORVIFEN.Yazdirma.YazdirmaIslemi;

namespace DORVIFEN.Tests
{
    [Collection("Ortam")]
    public class YazdirmaTestleri
    {
        /// <summary>
        /// With Carpan2 at 12, the report test expects a ToplamUretim of 36 for Miktar 3, which is
        /// 3 × 12.
        /// </summary>
        static MalKabulModel Model(string kodu, string aciklama, int miktar) => new MalKabulModel
        {
            UrunKodu = kodu, Aciklamasi = aciklama, Miktar = miktar, Carpan2 = 12, Birim = "12P", Segman_Kilit = "VAR", Hac = "2",
            AmbalajOperatoru = "AHMET", Barkod = "8690000000012", Kombo = "0A1B2C3D4E5F60718293A4B5"
        };

        static string Yazici(YazdirmaYerleri yer, string yazici)
        {
            // Only the printer name matters for these tests, so the template path is empty,
            // preview is off and the message is discarded.
            YazdirmaIslemi.Instance.dosyaYaz(yer, new Yazdirma.Yazdirma { Yazici = yazici, SablonYolu = "", YazdirmadanOnceEkrandaGoster = false }, out _);
            // Deleting an old .prn first means a test that prints nothing fails on the read
            // instead of seeing earlier output.
            File.Delete(yazici + ".prn");
            return yazici + ".prn";
        }

        [Fact]
        public void UretimEtiketi_KayittakiDegerlerleKayitliYaziciyaGider()
        {
            string dosya = Yazici(YazdirmaYerleri.Uretim, "URETIM_YAZICI");
            // The 53-character description is split after 30 characters: "JANT 22.5x8.25 ÇELİK
            // GÖVDE YAN" fills one field, and the rest, with its leading space, fills the next.
            zplCode.Instance.UretimYazdir(Model("J-100", "JANT 22.5x8.25 ÇELİK GÖVDE YAN HALKALI TİP ÜÇ PARÇALI", 3));

            string zpl = File.ReadAllText(dosya);
            Assert.StartsWith("^XA", zpl);
            Assert.Contains("^FDJ-100^FS", zpl);
            Assert.Contains("^FDJANT 22.5x8.25 ÇELİK GÖVDE YAN^FS", zpl);
            Assert.Contains("^FD HALKALI TİP ÜÇ PARÇALI^FS", zpl);
            Assert.Contains("^FDAHMET^FS", zpl);
            Assert.Contains("^FD12^FS", zpl);
            // The barcode and RFID write fields carry the Barkod and Kombo values unchanged.
            Assert.Contains("^FDLA,8690000000012^FS", zpl);
            Assert.Contains("^RFW,H,2,6,1^FD0A1B2C3D4E5F60718293A4B5^FS", zpl);
        }

        [Fact]
        public void ParcaEtiketi_HerKayitYirmiKarakterlikSatirlarlaYaziciyaGider()
        {
            string dosya = Yazici(YazdirmaYerleri.Parca, "PARCA_YAZICI");
            zplCode.Instance.ParcaUretimYazdir(new List<MalKabulModel> { Model("J-100", "JANT 22.5x8.25 ÇELİK GÖVDE", 4), Model("J-200", "KAPAK", 10) });

            string zpl = File.ReadAllText(dosya);
            // Lines are cut at 20 characters and each sits 40 dots below the last. The first
            // record uses y 194 and 234, the next starts at 274, and a rule at y 278 follows.
            Assert.Contains("^FT202,194^A0N,28,28^FH\\^CI31^FDJANT 22.5x8.25 ÇELİK^FS", zpl);
            Assert.Contains("^FT202,234^A0N,28,28^FH\\^CI31^FD GÖVDE^FS", zpl);
            Assert.Contains("^FT202,274^A0N,28,28^FH\\^CI31^FDKAPAK^FS", zpl);
            Assert.Contains("^FDJ-200^FS", zpl);
            Assert.Contains("^FD10^FS", zpl);
            Assert.Contains("^FO40,278^GB719,0,4^FS", zpl);
        }

        [Fact]
        public void YazdirmaAyarlari_YazilirOkunurSilinir() => Ortam.BaskaKlasorde(() =>
        {
            // dosyaYaz reports success through its message, and reading back must return all three
            // settings.
            YazdirmaIslemi.Instance.dosyaYaz(YazdirmaYerleri.Parca, new Yazdirma.Yazdirma { Yazici = "ETIKET", SablonYolu = "sablon.repx", YazdirmadanOnceEkrandaGoster = true }, out string mesaj);
            Assert.Equal("Parametreler Oluşturuldu.", mesaj);
            var ayar = YazdirmaIslemi.Instance.dosyaOku(YazdirmaYerleri.Parca);
            Assert.Equal("ETIKET", ayar.Yazici);
            Assert.Equal("sablon.repx", ayar.SablonYolu);
            Assert.True(ayar.YazdirmadanOnceEkrandaGoster);

            // The parts template list shows the saved preview flag, and restoring it keeps the file.
            using (var form = new ParcaStokGirisi.frmYazdirmaListesi(new List<MalKabulModel>(), YazdirmaYerleri.Parca))
            {
                Ortam.Cagir(form, "frmYazdirmaListesi_Load", null, null);
                Assert.True(Ortam.Alan<CheckBox>(form, "chkBarkodEkrandaGosterilsin").Checked);
            }
            Assert.NotNull(YazdirmaIslemi.Instance.dosyaOku(YazdirmaYerleri.Parca));

            // After deletion, dosyaOku returns null.
            YazdirmaIslemi.Instance.dosyaSil(YazdirmaYerleri.Parca);
            Assert.Null(YazdirmaIslemi.Instance.dosyaOku(YazdirmaYerleri.Parca));
        });

        [Fact]
        public void EtiketRaporu_UretimdePaletBasinaParcadaKayitBasinaSatir()
        {
            // Production gives one report row for each unit of Miktar, so 3 rows; parts give one
            // row for each record, so 2 rows.
            var uretim = (dtsEtiket)YazdirmaIslemi.Instance.etiketYazdir("", Model("J-100", "JANT", 3)).DataSource;
            Assert.Equal(3, uretim.dtEtiket.Rows.Count);
            Assert.Equal(36, uretim.dtEtiket.Rows[2]["ToplamUretim"]);

            var parca = (dtsEtiket)YazdirmaIslemi.Instance.etiketYazdir("", new List<MalKabulModel> { Model("J-100", "JANT", 4), Model("J-200", "KAPAK", 10) }).DataSource;
            Assert.Equal(2, parca.dtEtiket.Rows.Count);
            Assert.Equal("J-200", parca.dtEtiket.Rows[1]["UrunKodu"]);
        }

        [Fact]
        public void SablonListesi_SadeceRepxDosyalariniVeKayitliAyariGosterir()
        {
            // Of the two files, only Palet.repx is listed, shown without its extension, and
            // not.txt is ignored.
            Directory.CreateDirectory(@"Etiket/Uretim");
            File.WriteAllText(@"Etiket/Uretim/Palet.repx", "");
            File.WriteAllText(@"Etiket/Uretim/not.txt", "");
            Yazici(YazdirmaYerleri.Uretim, "ETIKET");

            using (var form = new Yazdirma.frmYazdirmaListesi(new MalKabulModel(), YazdirmaYerleri.Uretim))
            {
                Ortam.Cagir(form, "frmYazdirmaListesi_Load", null, null);
                var liste = Ortam.Alan<ListView>(form, "listView1");
                Assert.Single(liste.Items);
                Assert.Equal("Palet", liste.Items[0].Text);
                // With settings saved for the production place, the automatic-selection box comes
                // up ticked.
                Assert.True(Ortam.Alan<CheckBox>(form, "chkSecilenOtomatik").Checked);
            }
            // Removes the production settings so later tests start without them.
            YazdirmaIslemi.Instance.dosyaSil(YazdirmaYerleri.Uretim);
        }
    }
}
