/*
 * Lists one day's production or part-stock records in a grid, where each record's barcode label
 * can be printed or its line deleted. The constructor's YazdirmaYerleri value picks which query,
 * column layout and print path every later step uses. Changing dtTarih is the single entry point
 * for loading: the Load handler, the four day-shift buttons, the refresh button and the delete
 * handler all end up in dtTarih_ValueChanged, which re-queries and rebuilds the columns. Grid
 * buttons read the focused MalKabulModel row and either print through YazdirmaIslemi and zplCode
 * or change the FSATIR/FBASLIK tables directly.
 */
#region

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using MyLibrary;
using DORVIFEN.MalKabul;
using DORVIFEN.ParcaStokGirisi;
using DORVIFEN.Properties;
using DORVIFEN.Wait;
using DORVIFEN.Yazdirma;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static DORVIFEN.Yazdirma.YazdirmaIslemi;

#endregion

namespace DORVIFEN.BarkodBasimi
{
    public partial class frmBarkodBasimi : XtraForm
    {
        /// <summary>
        /// Set once in the constructor; Uretim selects the production query and layout, and any
        /// other value is handled as the part (Parca) case.
        /// </summary>
        YazdirmaYerleri _yazdirma;

        public frmBarkodBasimi(YazdirmaYerleri yazdirma)
        {
            InitializeComponent();
            _yazdirma = yazdirma;
        }


        /// <summary>
        /// Grid loading happens in the ValueChanged handler that this assignment raises when the
        /// value changes, not here.
        /// </summary>
        private void frmBarkodBasimi_Load(object sender, EventArgs e)
        {
            dtTarih.Value = DateTime.Now._ToDateTimeOnly();
        }

        /// <summary>
        /// Rebuilds the grid for the picked date. New button editors are created on every call, and
        /// column settings are reapplied because assigning DataSource regenerates the columns.
        /// </summary>
        private void dtTarih_ValueChanged(object sender, EventArgs e)
        {
            // Editor for column 4: a glyph-only button whose click prints the row's label; the
            // text editor is disabled so the cell cannot be typed into.
            RepositoryItemButtonEdit Btn = new RepositoryItemButtonEdit();
            Btn.Buttons[0].Kind = ButtonPredefines.Glyph;
            Btn.TextEditStyle = TextEditStyles.DisableTextEditor;
            Btn.Buttons[0].Image = Resources.icn16_file;
            Btn.ButtonClick += new ButtonPressedEventHandler(Btn_ButtonClick);

            // Editor for column 22: a glyph-only button whose click runs the delete flow for the
            // focused row.
            RepositoryItemButtonEdit BtnSistemdenKaldir = new RepositoryItemButtonEdit();
            BtnSistemdenKaldir.Buttons[0].Kind = ButtonPredefines.Glyph;
            BtnSistemdenKaldir.TextEditStyle = TextEditStyles.DisableTextEditor;
            BtnSistemdenKaldir.Buttons[0].Image = Resources.icn16_delete;
            BtnSistemdenKaldir.ButtonClick += new ButtonPressedEventHandler(BtnSistemdenKaldir_ButtonClick);

            if (_yazdirma == YazdirmaYerleri.Uretim)
            {
                // The column indices below assume the layout the grid generates from
                // MalKabulModel; reordering that model's properties would shift which column gets
                // each caption or button.
                gridControl1.DataSource = KayitlariGetir(dtTarih.Value);

                // Columns 0-3 are hidden; from column 4 on, every column except the two button
                // columns (4 and 22) is passed to clsGenel.KolonaErisimEngelle.
                for (int i = 0; i < gridView1.Columns.Count; i++)
                {
                    if (i < 4)
                        gridView1.Columns[i].Visible = false;
                    else
                    {
                        if (i != 4 && i != 22)
                            clsGenel.KolonaErisimEngelle(gridView1.Columns[i]);
                    }
                }
                gridView1.Columns[4].ColumnEdit = Btn;
                gridView1.Columns[5].Caption = "Kodu";
                gridView1.Columns[6].Caption = "Açıklaması";
                gridView1.Columns[7].Caption = "Palet Sayısı";
                gridView1.Columns[8].Caption = "Palet İçi Miktar";
                gridView1.Columns[9].Caption = "Segman / Kilit";
                gridView1.Columns[10].Caption = "Konik / Bead Seat";
                gridView1.Columns[11].Caption = "Çember / Yan Halka";
                gridView1.Columns[12].Caption = "Sübap";
                gridView1.Columns[13].Caption = "Hac";
                gridView1.Columns[19].Caption = "Barkod";
                gridView1.Columns[21].Visible = false;
                gridView1.Columns[22].ColumnEdit = BtnSistemdenKaldir;
                gridView1.Columns[22].Caption = "Fişi Sil";
                gridView1.Columns[22].VisibleIndex = 1;
                // The delete column shows only when the picked date is today, matching the date
                // check inside the delete handler.
                gridView1.Columns[22].Visible = DateTime.Now._ToDateTimeOnly() == dtTarih.Value._ToDateTimeOnly();
                gridView1.Columns[23].Visible = false;
                clsGenel.KolonFormatla(gridView1, new List<int> { 7 }, DevExpress.Utils.FormatType.Numeric, "{0:n0}");
            }
            else//Parca
            {
                // In the part layout, Segman_Kilit holds the hour and Konik_BeadSeat holds the
                // record number, so those columns are captioned Saat and Fiş No instead.
                gridControl1.DataSource = ParcaKayitlariGetir(dtTarih.Value);

                // The condition reads as i < 4 || (i > 10 && i != 19), since && binds tighter than
                // ||. For example, column 15 is hidden, 19 (barcode) stays visible, and 7 stays
                // visible but goes through KolonaErisimEngelle. Columns 4 and 22 are skipped
                // entirely.
                for (int i = 0; i < gridView1.Columns.Count; i++)
                {
                    if (i != 4 && i != 22)
                        if (i < 4 || i > 10 && i != 19)
                            gridView1.Columns[i].Visible = false;
                        else
                            clsGenel.KolonaErisimEngelle(gridView1.Columns[i]);
                }
                gridView1.Columns[4].ColumnEdit = Btn;
                gridView1.Columns[5].Caption = "Kodu";
                gridView1.Columns[6].Caption = "Açıklaması";
                gridView1.Columns[7].Caption = "Palet Sayısı";
                gridView1.Columns[8].Caption = "Palet İçi Miktar";
                gridView1.Columns[9].Caption = "Saat";
                gridView1.Columns[10].Caption = "Fiş No";
                gridView1.Columns[19].Caption = "Barkod";
                gridView1.Columns[21].Visible = false;
                gridView1.Columns[22].ColumnEdit = BtnSistemdenKaldir;
                gridView1.Columns[22].Caption = "Fişi Sil";
                gridView1.Columns[22].VisibleIndex = 1;
                gridView1.Columns[22].Visible = DateTime.Now._ToDateTimeOnly() == dtTarih.Value._ToDateTimeOnly();
                gridView1.Columns[23].Visible = false;
                clsGenel.KolonFormatla(gridView1, new List<int> { 7 }, DevExpress.Utils.FormatType.Numeric, "{0:n0}");
                gridView1.OptionsView.ColumnAutoWidth = true;
            }

            // Runs for both layouts after the captions are set, so the widths fit the final
            // headers.
            gridView1.BestFitColumns();
        }

        /// <summary>
        /// Removes pallets from the focused record, but only when the picked date is today and the
        /// user confirms.
        /// </summary>
        private void BtnSistemdenKaldir_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (DateTime.Now._ToDateTimeOnly() != dtTarih.Value._ToDateTimeOnly())
                MessageBox.Show("Sadece günün tarihindeki kayıtları silebilirsiniz.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (MessageBox.Show("Seçtiğiniz satır sistemden silinecektir.\nOnaylıyor musunuz?", "KULLANICI BİLGİSİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Miktar is the header's EK14 value in the production layout and the line's MIKTAR
                // in the part layout.
                var row = gridView1.GetFocusedRow() as MalKabulModel;
                int silinecekPaletSayisi = 0;
                // With more than one pallet, the dialog starts at the full count and the value
                // left in it after closing is used; a single pallet (or zero) is taken whole
                // without asking.
                if (row.Miktar > 1)
                {
                    var frm = new frmSilinecekPaletSayısı();
                    frm.SilinecekPaletSayisi = row.Miktar;
                    frm.ShowDialog();
                    silinecekPaletSayisi = frm.SilinecekPaletSayisi;
                }
                else
                    silinecekPaletSayisi = row.Miktar;

                // Removing all pallets or more deletes the line; fewer only reduces the counts.
                // Example: Miktar 5 and 2 chosen gives EK14 = 3 and MIKTAR reduced by 2, while
                // choosing 5 deletes the line.
                if (row.Miktar <= silinecekPaletSayisi)
                {
                    MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"DELETE FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FSATIR WHERE ID = @ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari
                    {
                        Parametre = row.SatirID,
                        ParametreAdi = "@ID"
                    });

                    // The header is deleted only once no FSATIR line references it, so headers
                    // that still have other lines survive.
                    if (MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, $"SELECT COUNT(ID) FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FSATIR WHERE BASLIK_ID = @BASLIK_ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari
                    {
                        Parametre = row.FisID,
                        ParametreAdi = "@BASLIK_ID"
                    }) == 0)
                        MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"DELETE FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK WHERE ID = @ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari
                        {
                            Parametre = row.FisID,
                            ParametreAdi = "@ID"
                        });
                }
                else
                {
                    // EK14 is overwritten with the remaining count computed from the grid row, not
                    // decremented in the database.
                    MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"UPDATE LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK SET EK14 = @EK14 WHERE ID = @ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari
                    {
                        Parametre = row.Miktar - silinecekPaletSayisi,
                        ParametreAdi = "@EK14"
                    }, new MyConnect.KomutArgumanlari
                    {
                        Parametre = row.FisID,
                        ParametreAdi = "@ID"
                    });


                    // The line's MIKTAR is decremented only when it is currently positive.
                    if (MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, $"SELECT MIKTAR FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FSATIR WHERE ID = @ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari
                    {
                        Parametre = row.SatirID,
                        ParametreAdi = "@ID"
                    }) > 0)
                    {
                        MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, $"UPDATE LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FSATIR SET MIKTAR = MIKTAR - @MIKTAR WHERE ID = @ID", CommandType.Text, 60, out MyConnect.Instance.exp, new MyConnect.KomutArgumanlari
                        {
                            Parametre = silinecekPaletSayisi,
                            ParametreAdi = "@MIKTAR"
                        }, new MyConnect.KomutArgumanlari
                        {
                            Parametre = row.SatirID,
                            ParametreAdi = "@ID"
                        });
                    }
                }

                // Reloads the grid from the database so it reflects the deletion or the new
                // counts.
                dtTarih_ValueChanged(null, null);
            }
        }


        /// <summary>
        /// Loads the production records for one calendar day: FS.TURU = 2 lines whose header
        /// BELGE_NO is not 'Parca'. CONVERT(DATE, FB.TARIH) compares only the day, so any time part
        /// in value or TARIH does not matter.
        /// </summary>
        private List<MalKabulModel> KayitlariGetir(DateTime value)
        {
            List<MalKabulModel> kabulModels = new List<MalKabulModel>();

            // The wait form stays up for the query and mapping and is closed after the loop.
            SplashScreenManager.ShowForm(typeof(wtGenel));
            SplashScreenManager.Default.SetWaitFormCaption("Lütfen Bekleyin");
            SplashScreenManager.Default.SetWaitFormDescription("Kayıtlar getiriliyor...");

            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, $"SELECT MZ.ID, MB.ID, MB.CARPAN1, MB.CARPAN2, MZ.KODU, MZ.ACIKLAMASI, FB.EK14, MB.KODU, FB.EK01, FB.EK02, FB.EK03, FB.EK04, FB.EK05, EK06, EK07, EK08, EK09, EK10, BK.BARKOD, FB.ID, FS.ID, FB.BELGE_NO FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK AS FB WITH(NOLOCK) LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FSATIR AS FS WITH(NOLOCK) ON FB.ID = FS.BASLIK_ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME AS MZ WITH(NOLOCK) ON FS.ITEM_ID = MZ.ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME_BIRIMI AS MB WITH(NOLOCK) ON FS.BIRIM_ID = MB.ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_BARKOD AS BK WITH(NOLOCK) ON BK.BIRIM_ID = MB.ID WHERE FS.TURU = 2 AND CONVERT(DATE, FB.TARIH) = @tarih AND FB.BELGE_NO <> 'Parca'", CommandType.Text, 60, out MyConnect.Instance.exp,
                new MyConnect.KomutArgumanlari()
                {
                    Parametre = value,
                    ParametreAdi = "@tarih",
                }).Rows)
            {
                // Column positions in the SELECT map one-to-one to these properties. FisID is the
                // header ID, SatirID the line ID, and Kombo takes BELGE_NO.
                kabulModels.Add(new MalKabulModel
                {
                    UrunID = item[0]._ToIntegerR(),
                    BirimID = item[1]._ToIntegerR(),
                    Carpan1 = item[2]._ToIntegerR(),
                    Carpan2 = item[3]._ToIntegerR(),
                    UrunKodu = item[4]._ToString(),
                    Aciklamasi = item[5]._ToString(),
                    Miktar = item[6]._ToIntegerR(),
                    Birim = item[7]._ToString(),
                    Segman_Kilit = item[8]._ToString(),
                    Konik_BeadSeat = item[9]._ToString(),
                    Cember_YanHalka = item[10]._ToString(),
                    Sübap = item[11]._ToString(),
                    Hac = item[12]._ToString(),
                    O_Ring = item[13]._ToString(),
                    L_Ring = item[14]._ToString(),
                    Diger = item[15]._ToString(),
                    AmbalajOperatoru = item[16]._ToString(),
                    PaletNo = item[17]._ToString(),
                    Barkod = item[18]._ToString(),
                    FisID = item[19]._ToIntegerR(),
                    SatirID = item[20]._ToIntegerR(),
                    Kombo = item[21]._ToString()
                });
            }

            SplashScreenManager.CloseForm();

            return kabulModels;
        }

        /// <summary>
        /// Same joins and day filter as KayitlariGetir, but only for headers whose BELGE_NO is
        /// 'Parca', ordered by line ID, and with the quantity taken from the line rather than the
        /// header.
        /// </summary>
        private List<MalKabulModel> ParcaKayitlariGetir(DateTime value)
        {
            List<MalKabulModel> kabulModels = new List<MalKabulModel>();

            SplashScreenManager.ShowForm(typeof(wtGenel));
            SplashScreenManager.Default.SetWaitFormCaption("Lütfen Bekleyin");
            SplashScreenManager.Default.SetWaitFormDescription("Kayıtlar getiriliyor...");

            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, $"SELECT MZ.ID, MB.ID, MB.CARPAN1, MB.CARPAN2, MZ.KODU, MZ.ACIKLAMASI, FS.MIKTAR, MB.KODU, BK.BARKOD, FB.SAAT Saat, FB.FIS_NO [Kayıt No], FB.ID, FS.ID FROM LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FBASLIK AS FB WITH(NOLOCK) LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_FSATIR AS FS WITH(NOLOCK) ON FB.ID = FS.BASLIK_ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME AS MZ WITH(NOLOCK) ON FS.ITEM_ID = MZ.ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_MALZEME_BIRIMI AS MB WITH(NOLOCK) ON FS.BIRIM_ID = MB.ID LEFT OUTER JOIN LANRERO_{clsGenel.IstasyonBilgileri.FirmaKodu}_BARKOD AS BK WITH(NOLOCK) ON BK.BIRIM_ID = MB.ID WHERE FS.TURU = 2 AND CONVERT(DATE, FB.TARIH) = @tarih AND FB.BELGE_NO = 'Parca' ORDER BY FS.ID", CommandType.Text, 60, out MyConnect.Instance.exp,
                new MyConnect.KomutArgumanlari()
                {
                    Parametre = value,
                    ParametreAdi = "@tarih",
                }).Rows)
            {
                // SAAT is converted by MyTools.Instance.SayiyiSaate into Segman_Kilit, and FIS_NO
                // goes into Konik_BeadSeat; the print grouping in Btn_ButtonClick relies on the
                // latter.
                kabulModels.Add(new MalKabulModel
                {
                    UrunID = item[0]._ToIntegerR(),
                    BirimID = item[1]._ToIntegerR(),
                    Carpan1 = item[2]._ToIntegerR(),
                    Carpan2 = item[3]._ToIntegerR(),
                    UrunKodu = item[4]._ToString(),
                    Aciklamasi = item[5]._ToString(),
                    Miktar = item[6]._ToIntegerR(),
                    Birim = item[7]._ToString(),
                    Barkod = item[8]._ToString(),
                    Segman_Kilit = MyTools.Instance.SayiyiSaate(item[9]._ToIntegerR()),
                    Konik_BeadSeat = item[10]._ToString(),
                    FisID = item[11]._ToIntegerR(),
                    SatirID = item[12]._ToIntegerR()
                });
            }

            SplashScreenManager.CloseForm();

            return kabulModels;
        }

        /// <summary>
        /// Prints after confirmation: production rows go straight to zplCode with the single row,
        /// while part rows are printed together with every other row of the same record.
        /// </summary>
        private void Btn_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (MessageBox.Show("Seçtiğiniz fiş yazdırılacaktır.\nOnaylıyor musunuz?", "KULLANICI BİLGİSİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var row = gridView1.GetFocusedRow() as MalKabulModel;
                // The stored print settings for this print location are read before branching; in
                // the part case, a null result means no saved settings exist.
                var sonYazdirma = YazdirmaIslemi.Instance.dosyaOku(_yazdirma);

                if (_yazdirma == YazdirmaYerleri.Uretim)
                {
                    zplCode.Instance.UretimYazdir(row);
                }
                else
                {
                    // GetRow(i) up to RowCount walks the rows the view currently shows, so rows
                    // hidden by the find panel are not collected.
                    List<MalKabulModel> gridList = new List<MalKabulModel>();

                    for (int i = 0; i < gridView1.RowCount; i++)
                    {
                        MalKabulModel model = gridView1.GetRow(i) as MalKabulModel;
                        // Konik_BeadSeat holds FIS_NO in the part layout, so this collects every
                        // line of the focused row's record, including the focused row itself.
                        if (model.Konik_BeadSeat == row.Konik_BeadSeat)
                        {
                            gridList.Add(model);
                        }
                    }
                    // With no saved settings, the print-list dialog opens; otherwise the saved
                    // template, printer and preview flag are used directly.
                    if (sonYazdirma == null)
                        new ParcaStokGirisi.frmYazdirmaListesi(gridList, YazdirmaYerleri.Parca).ShowDialog();
                    else
                        Yazdirma(sonYazdirma.SablonYolu, sonYazdirma.Yazici, sonYazdirma.YazdirmadanOnceEkrandaGoster, null, gridList);
                }
            }
        }

        /// <summary>
        /// Builds the report from either the single model or the list, chosen by _yazdirma, then
        /// previews or prints it.
        /// </summary>
        void Yazdirma(string sablonYolu, string yazici, bool ekrandaGoster, MalKabulModel uret, List<MalKabulModel> liste)
        {
            XtraReport xtraReport = _yazdirma == YazdirmaYerleri.Uretim ? YazdirmaIslemi.Instance.etiketYazdir(sablonYolu, uret) : YazdirmaIslemi.Instance.etiketYazdir(sablonYolu, liste);
            // In preview mode the user prints from the ribbon preview, and the printer argument is
            // not used.
            if (ekrandaGoster)
            {
                xtraReport.ShowRibbonPreview();
            }
            else
            {
                // Only direct printing is guarded; a failure, for example an unknown printer name,
                // is shown as a message instead of escaping the click handler.
                try
                {
                    ReportPrintTool printTool = new ReportPrintTool(xtraReport, false);
                    printTool.Print(yazici);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }


        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Each of the four shift buttons only moves the date; the reload comes from the
        /// ValueChanged handler the assignment raises.
        /// </summary>
        private void btnOnGeri_Click(object sender, EventArgs e)
        {
            dtTarih.Value = dtTarih.Value.AddDays(-10);
        }

        private void btnBirGeri_Click(object sender, EventArgs e)
        {
            dtTarih.Value = dtTarih.Value.AddDays(-1);
        }

        private void btnBirIleri_Click(object sender, EventArgs e)
        {
            dtTarih.Value = dtTarih.Value.AddDays(1);
        }

        private void btnOnIleri_Click(object sender, EventArgs e)
        {
            dtTarih.Value = dtTarih.Value.AddDays(10);
        }

        /// <summary>
        /// Calls the date handler directly so the grid reloads without changing the date.
        /// </summary>
        private void btnEkraniYenile_Click(object sender, EventArgs e)
        {
            dtTarih_ValueChanged(null, null);
        }
    }
}
