/*
 * Lets the user pick a printer, manage the .repx label templates of one print place, and turn
 * automatic printing on or off. Load fills the printer box, restores the saved settings and lists
 * the templates found under Etiket\<place>. Creating, updating or deleting a template runs Load
 * again to refresh the list. Both check boxes share one handler, which either writes the settings
 * file from the current selection or deletes it.
 */
using DevExpress.XtraReports.UI;
using MyLibrary;
using DORVIFEN.MalKabul;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DORVIFEN.Yazdirma
{
    public partial class frmYazdirmaListesi : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the label data for design and preview; it is only read here.
        /// </summary>
        MalKabulModel _uretim;
        YazdirmaIslemi.YazdirmaYerleri _yazdirmaYerleri;

        public frmYazdirmaListesi(MalKabulModel uretim, YazdirmaIslemi.YazdirmaYerleri yazdirmaYerleri)
        {
            InitializeComponent();
            _uretim = uretim;
            _yazdirmaYerleri = yazdirmaYerleri;
        }

        private void frmYazdirmaListesi_Load(object sender, System.EventArgs e)
        {
            // The box is cleared first because Load also runs after every create and delete, and
            // would otherwise list each printer again.
            cmbYazici.Items.Clear();
            foreach (var item in PrinterSettings.InstalledPrinters)
                cmbYazici.Items.Add(item);

            var sonYazdirma = YazdirmaIslemi.Instance.dosyaOku(_yazdirmaYerleri);
            if (sonYazdirma!=null)
            {
                cmbYazici.Text = sonYazdirma.Yazici;
                // The handler is detached from both boxes while the saved state is restored.
                // Otherwise it would rewrite or delete the settings file, and because the list is
                // filled only below, it would warn that no template is selected.
                chkSecilenOtomatik.CheckedChanged -= chkSecilenOtomatik_CheckedChanged;
                chkBarkodEkrandaGosterilsin.CheckedChanged -= chkSecilenOtomatik_CheckedChanged;
                // A settings file exists only while automatic printing is on, because unticking
                // the box deletes it, so finding one means the box is ticked.
                chkSecilenOtomatik.Checked = true;
                chkBarkodEkrandaGosterilsin.Checked = sonYazdirma.YazdirmadanOnceEkrandaGoster;
                chkSecilenOtomatik.CheckedChanged += chkSecilenOtomatik_CheckedChanged;
                chkBarkodEkrandaGosterilsin.CheckedChanged += chkSecilenOtomatik_CheckedChanged;
            }

            listView1.Items.Clear();
            // The folder name comes from the enum, so each place keeps its own templates.
            clsGenel.KlasorKontrol(clsGenel._pathAna + @"\Etiket\"+ _yazdirmaYerleri.ToString());
            foreach (var item in MyTools.Instance.FizikselDosyalariGetir(clsGenel._pathAna + @"\Etiket\" + _yazdirmaYerleri.ToString()))
            {
                if (new FileInfo(item.DosyaYolu).Extension == ".repx")
                {
                    // The shown name drops backslashes and the .repx ending, while Tag keeps the
                    // full path used by preview and the menu items.
                    var lstItem = new ListViewItem(item.DosyaAdi.Replace(@"\", "").Replace(".repx", ""), "icn32_Report.png");
                    lstItem.Tag = item.DosyaYolu;
                    listView1.Items.Add(lstItem);
                }
            }
        }

        private void btnKapat_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnYeniRapor_Click(object sender, System.EventArgs e)
        {
            CreateReport("");
        }

        private void CreateReport(string fileName)
        {
            // The report is disposed of once the designer closes. Load then runs so that a
            // template saved from the designer shows up in the list.
            using (XtraReport report = YazdirmaIslemi.Instance.etiketYazdir(fileName, _uretim))
                report.ShowDesignerDialog();
            frmYazdirmaListesi_Load(null, null);
        }

        private void PreviewReport(string fileName)
        {
            using (XtraReport report = YazdirmaIslemi.Instance.etiketYazdir(fileName, _uretim))
                report.ShowRibbonPreviewDialog();
        }

        private void listView1_DoubleClick(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
                PreviewReport(listView1.SelectedItems[0].Tag._ToString());
        }

        private void dtYeniRapor_Click(object sender, System.EventArgs e)
        {
            CreateReport("");
        }

        private void dtRaporuGuncelle_Click(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
                CreateReport(listView1.SelectedItems[0].Tag._ToString());
        }

        private void dtSecileniSil_Click(object sender, System.EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                File.Delete(listView1.SelectedItems[0].Tag._ToString());
                frmYazdirmaListesi_Load(null, null);
            }
        }

        private void chkSecilenOtomatik_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs for either box. While the automatic box is off, any change, even ticking the
            // preview box, deletes the settings file.
            if (chkSecilenOtomatik.Checked)
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Şablon Seçiniz", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Nothing was saved, so a tick on the automatic box is taken back.
                    if (sender == chkSecilenOtomatik)
                        chkSecilenOtomatik.Checked = false;
                    // Setting Checked to false above reruns this handler, which deletes the
                    // settings file before this return. A tick on the preview box is left in
                    // place.
                    return;
                }

                // With template A selected and preview ticked, the file gets the printer name, A's
                // full path and "Y".
                Yazdirma yazdirma = new Yazdirma
                {
                    SablonYolu = listView1.SelectedItems[0].Tag._ToString(),
                    Yazici = cmbYazici.Text,
                    YazdirmadanOnceEkrandaGoster = chkBarkodEkrandaGosterilsin.Checked
                };

                // The message from dosyaYaz, whether success or failure, is shown either way.
                YazdirmaIslemi.Instance.dosyaYaz(_yazdirmaYerleri, yazdirma, out string mesaj);
                MessageBox.Show(mesaj, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                YazdirmaIslemi.Instance.dosyaSil(_yazdirmaYerleri);
            }
        }
    }
}
