/*
 * Lists the .repx label templates kept in the Etiket subfolder for one printing location, lets the
 * user design, preview or delete them, and records the template and printer chosen for automatic
 * printing. The location and the production list passed in are kept for the form's life, and the
 * list goes to every report built by etiketYazdir. Load is run again after each create or delete
 * to refresh the view. Both check boxes share one handler that saves the choice through dosyaYaz
 * or removes it through dosyaSil.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using MyLibrary;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DORVIFEN.ParcaStokGirisi
{
    public partial class frmYazdirmaListesi : XtraForm
    {
        List<MalKabul.MalKabulModel> _uretim;
        Yazdirma.YazdirmaIslemi.YazdirmaYerleri _yazdirmaYerleri;
        public frmYazdirmaListesi(List<MalKabul.MalKabulModel> uretim, Yazdirma.YazdirmaIslemi.YazdirmaYerleri yazdirmaYerleri)
        {
            InitializeComponent();

            _uretim = uretim;
            _yazdirmaYerleri = yazdirmaYerleri;
        }

        private void frmYazdirmaListesi_Load(object sender, EventArgs e)
        {
            cmbYazici.Items.Clear();
            // Lists every printer installed on this computer so that a saved printer name can be
            // matched below.
            foreach (var item in PrinterSettings.InstalledPrinters)
            {
                cmbYazici.Items.Add(item);
            }

            // When a saved record exists, the automatic box is ticked and the stored printer and
            // preview choice are restored.
            var sonYazdirma = Yazdirma.YazdirmaIslemi.Instance.dosyaOku(_yazdirmaYerleri);
            if (sonYazdirma != null)
            {
                cmbYazici.Text = sonYazdirma.Yazici;

                // The handler is detached from both boxes so restoring the saved state doesn't save
                // it again, delete it or ask for a template.
                chkSecilenOtomatik.CheckedChanged -= chkSecilenOtomatik_CheckedChanged;
                chkBarkodEkrandaGosterilsin.CheckedChanged -= chkSecilenOtomatik_CheckedChanged;
                chkSecilenOtomatik.Checked = true;
                chkBarkodEkrandaGosterilsin.Checked = sonYazdirma.YazdirmadanOnceEkrandaGoster;
                chkSecilenOtomatik.CheckedChanged += chkSecilenOtomatik_CheckedChanged;
                chkBarkodEkrandaGosterilsin.CheckedChanged += chkSecilenOtomatik_CheckedChanged;
            }

            // The list is cleared before refilling because Load also runs again after create and
            // delete.
            listView1.Items.Clear();

            // The folder is named after the string form of _yazdirmaYerleri, and KlasorKontrol
            // runs on it before its files are listed.
            clsGenel.KlasorKontrol($@"{clsGenel._pathAna}\Etiket\{_yazdirmaYerleri}");

            foreach (var item in MyTools.Instance.FizikselDosyalariGetir($@"{clsGenel._pathAna}\Etiket\{_yazdirmaYerleri}"))
            {
                // The extension test is case sensitive, so only files ending exactly in ".repx"
                // are shown.
                if (new FileInfo(item.DosyaYolu).Extension == ".repx")
                {
                    // The shown name drops backslashes and the extension, so "Etiket1.repx"
                    // appears as "Etiket1". Tag keeps the full path for preview, update and
                    // delete.
                    var lstItem = new ListViewItem(item.DosyaAdi.Replace(@"\", "").Replace(".repx", ""), "icn32_Report.png");
                    lstItem.Tag = item.DosyaYolu;
                    listView1.Items.Add(lstItem);
                }
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnYeniRapor_Click(object sender, EventArgs e)
        {
            CreateReport("");
        }
        void CreateReport(string fileName)
        {
            // The new-report paths pass an empty file name. The designer dialog is modal, and the
            // report is disposed once it closes.
            using (var report = Yazdirma.YazdirmaIslemi.Instance.etiketYazdir(fileName, _uretim))
                report.ShowDesignerDialog();

            // The list is reloaded so that templates saved from the designer appear in it.
            frmYazdirmaListesi_Load(null, null);
        }
        void PreviewReport(string fileName)
        {
            using (var report = Yazdirma.YazdirmaIslemi.Instance.etiketYazdir(fileName, _uretim))
                report.ShowRibbonPreviewDialog();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected item is used; with nothing selected, a double-click does
            // nothing.
            if (listView1.SelectedItems.Count > 0)
                PreviewReport(listView1.SelectedItems[0].Tag._ToString());
        }

        private void dtYeniRapor_Click(object sender, EventArgs e)
        {
            CreateReport("");
        }

        private void dtRaporuGuncelle_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
                CreateReport(listView1.SelectedItems[0].Tag._ToString());
        }

        private void dtSecileniSil_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // The path comes from the item's Tag, and the list is then rebuilt from disk.
                File.Delete(listView1.SelectedItems[0].Tag._ToString());
                frmYazdirmaListesi_Load(null, null);
            }
        }

        private void chkSecilenOtomatik_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes reach this handler. While the automatic box is ticked, any change to
            // either box saves the current template, printer and preview choice again.
            if (chkSecilenOtomatik.Checked)
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Şablon Seçiniz", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Nothing was saved, so a tick on the automatic box is taken back.
                    if (sender == chkSecilenOtomatik)
                        chkSecilenOtomatik.Checked = false;
                    return;
                }
                Yazdirma.YazdirmaIslemi.Instance.dosyaYaz(
                                _yazdirmaYerleri,
                                new Yazdirma.Yazdirma
                                {
                                    SablonYolu = listView1.SelectedItems[0].Tag._ToString(),
                                    Yazici = cmbYazici.Text,
                                    YazdirmadanOnceEkrandaGoster = chkBarkodEkrandaGosterilsin.Checked
                                },
                                out string mesaj);
                // Shows whatever message dosyaYaz returned, with the same information icon
                // whatever the outcome.
                MessageBox.Show(mesaj, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Reached whenever the automatic box is not ticked, whichever box changed, and removes
            // this location's saved record through dosyaSil.
            Yazdirma.YazdirmaIslemi.Instance.dosyaSil(_yazdirmaYerleri);
        }
    }
}
