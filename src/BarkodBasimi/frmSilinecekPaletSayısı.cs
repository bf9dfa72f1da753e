/*
 * Code-built dialog whose SilinecekPaletSayisi property carries the limit in and the choice out.
 * The caller sets it before showing the form, and TAMAM or the Enter key overwrites it with the
 * chosen number and closes the form with OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORVIFEN.BarkodBasimi
{
    /// <summary>
    /// Birden fazla paletli satır silinirken kaç paletin silineceğini sorar. Açılışta çağıranın
    /// verdiği değer en büyük değerdir; kullanıcı 1 ile bu değer arasında seçer.
    /// </summary>
    public partial class frmSilinecekPaletSayısı : XtraForm
    {
        public int SilinecekPaletSayisi { get; set; }

        NumericUpDown txtPaletSayisi = new NumericUpDown { Location = new Point(12, 40), Size = new Size(236, 28), Font = new Font("Tahoma", 13F, FontStyle.Bold), Minimum = 1 };
        SimpleButton btnTamam = new SimpleButton { Location = new Point(12, 80), Size = new Size(236, 40), Text = "TAMAM" };

        public frmSilinecekPaletSayısı()
        {
            Controls.Add(new LabelControl { Location = new Point(12, 12), AutoSize = true, Text = "Silinecek Palet Sayısı" });
            Controls.Add(txtPaletSayisi);
            Controls.Add(btnTamam);
            AcceptButton = btnTamam;
            ClientSize = new Size(260, 132);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PALET SAYISI";
            Load += frmSilinecekPaletSayısı_Load;
            btnTamam.Click += btnTamam_Click;
        }

        private void frmSilinecekPaletSayısı_Load(object sender, EventArgs e)
        {
            // Maximum is set before Value because NumericUpDown throws when Value falls outside
            // Minimum..Maximum. With the default Maximum of 100, a limit of 150 set as Value first
            // would throw.
            txtPaletSayisi.Maximum = SilinecekPaletSayisi;
            txtPaletSayisi.Value = SilinecekPaletSayisi;
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            SilinecekPaletSayisi = (int)txtPaletSayisi.Value;
            // On a modal form this closes it. Closing by the title bar instead leaves the property
            // at the caller's value.
            DialogResult = DialogResult.OK;
        }
    }
}
