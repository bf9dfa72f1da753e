/*
 * Tests for the barcode printing screen and the unit-and-quantity form, driven without a user:
 * controls and handlers are reached by name through Ortam.Alan and Ortam.Cagir, and results are
 * read back from the grid rows and from the database. The expected values are the test database's
 * records for 1 and 2 December 2026. The last test checks that a pallet unit with its 13-digit
 * barcode is written once and is found again on the next save.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DORVIFEN.BarkodBasimi;
using DORVIFEN.MalKabul;
using DORVIFEN.ParcaStokGirisi;
using MyLibrary;
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using static DORVIFEN.Yazdirma.YazdirmaIslemi;

namespace DORVIFEN.Tests
{
    /// <summary>
    /// Tests in the "Ortam" collection share its fixture and never run in parallel with each other,
    /// which matters because the last test adds unit rows to the shared database.
    /// </summary>
    [Collection("Ortam")]
    public class BarkodTestleri
    {
        [Fact]
        public void UretimEkrani_GununUretimKayitlariniListeler()
        {
            using (var form = new frmBarkodBasimi(YazdirmaYerleri.Uretim))
            {
                var tarih = Ortam.Alan<DateTimePicker>(form, "dtTarih");
                var view = Ortam.Alan<GridView>(form, "gridView1");
                // The assertions right after expect the grid to have reloaded from the date change
                // alone, with no button pressed.
                tarih.Value = new DateTime(2026, 12, 1);

                Assert.Equal(1, view.RowCount);
                var kayit = (MalKabulModel)view.GetRow(0);
                Assert.Equal("J-100", kayit.UrunKodu);
                Assert.Equal(3, kayit.Miktar);
                Assert.Equal(12, kayit.Carpan2);
                Assert.Equal("AHMET", kayit.AmbalajOperatoru);
                Assert.Equal("8690000000012", kayit.Barkod);
                Assert.Equal("0A1B2C3D4E5F60718293A4B5", kayit.Kombo);
                Assert.False(view.Columns[0].Visible);
                Assert.Equal("Palet Sayısı", view.Columns[7].Caption);
                Assert.False(view.Columns[7].OptionsColumn.AllowEdit);
                Assert.IsType<DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit>(view.Columns[4].ColumnEdit);
                Assert.False(view.Columns[22].Visible);

                // btnBirIleri_Click moves the date one day forward (1 December -> 2 December), and
                // the grid reloads with that day's first record, packed by MEHMET.
                Ortam.Cagir(form, "btnBirIleri_Click", null, null);
                Assert.Equal(new DateTime(2026, 12, 2), tarih.Value.Date);
                Assert.Equal("MEHMET", ((MalKabulModel)view.GetRow(0)).AmbalajOperatoru);

                // Today is expected to have no records, and column 22, hidden while the December
                // rows were listed, is then shown.
                tarih.Value = DateTime.Today;
                Assert.Equal(0, view.RowCount);
                Assert.True(view.Columns[22].Visible);
            }
        }

        [Fact]
        public void ParcaEkrani_GununParcaKayitlariniSirayla_SaatVeFisNoIleListeler()
        {
            using (var form = new frmBarkodBasimi(YazdirmaYerleri.Parca))
            {
                var view = Ortam.Alan<GridView>(form, "gridView1");
                Ortam.Alan<DateTimePicker>(form, "dtTarih").Value = new DateTime(2026, 12, 1);

                Assert.Equal(2, view.RowCount);
                var ilk = (MalKabulModel)view.GetRow(0);
                var ikinci = (MalKabulModel)view.GetRow(1);
                Assert.Equal(4, ilk.Miktar);
                Assert.Equal(10, ikinci.Miktar);
                Assert.Equal("10:00:00", ilk.Segman_Kilit);
                Assert.Equal("P0001", ilk.Konik_BeadSeat);
                Assert.Equal("8690000000012", ilk.Barkod);
                Assert.Equal("Saat", view.Columns[9].Caption);
                Assert.False(view.Columns[11].Visible);
                Assert.True(view.Columns[19].Visible);
            }
        }

        [Fact]
        public void BirimVeMiktar_PaletBiriminiBarkoduylaBirKezOlusturur()
        {
            DataTable urun = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT ID, KODU, ACIKLAMASI FROM LANRERO_001_MALZEME", CommandType.Text, 60, out MyConnect.Instance.exp);
            DataRow Kaydet()
            {
                using (var form = new frmBirimVeMiktarAlımı { Urun = urun.DefaultView[0] })
                {
                    // A name ending in "_" picks btn_Click, any other picks btnClick: "btn2_" and
                    // "btn4_" type 24 as the pallet quantity, and "btn3" leads to Miktar 3 after
                    // saving.
                    foreach (var tus in new[] { "btn2_", "btn4_", "btn3" })
                        Ortam.Cagir(form, tus.EndsWith("_") ? "btn_Click" : "btnClick", Ortam.Alan<SimpleButton>(form, tus), EventArgs.Empty);
                    Assert.Equal("24", Ortam.Alan<TextEdit>(form, "txtPaletIciMiktar").EditValue.ToString());
                    Ortam.Cagir(form, "btnKaydet_Click", null, null);
                    Assert.Equal(3, form.Miktar);
                    return form.Birim;
                }
            }
            int BirimSayisi() => MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, "SELECT COUNT(ID) FROM LANRERO_001_MALZEME_BIRIMI", CommandType.Text, 60, out MyConnect.Instance.exp);

            // The unit count is taken before saving so that the first save is shown to add exactly
            // one row and the second save to add none.
            int once = BirimSayisi();
            var birim = Kaydet();
            // Column 1 is the unit code built from the pallet quantity (24 -> "24P"), column 3 the
            // quantity and column 4 the barcode.
            Assert.Equal("24P", birim[1]);
            Assert.Equal(24, birim[3]._ToIntegerR());
            Assert.Matches("^[0-9]{13}$", birim[4].ToString());
            Assert.Equal(once + 1, BirimSayisi());

            // Saving the same product with the same pallet quantity again must return the unit
            // already made, with the same ID and barcode.
            var ikinci = Kaydet();
            Assert.Equal(birim[0], ikinci[0]);
            Assert.Equal(birim[4], ikinci[4]);
            Assert.Equal(once + 1, BirimSayisi());
        }
    }
}
