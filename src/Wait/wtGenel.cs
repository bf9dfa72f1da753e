/*
 * Wait form whose overrides route the caption and description it receives into a bold title label
 * and a description label below it.
 */
using DevExpress.XtraWaitForm;
using System.Drawing;
using System.Windows.Forms;

namespace DORVIFEN.Wait
{
    /// <summary>
    /// Kayıtlar getirilirken SplashScreenManager ile gösterilen bekleme formu.
    /// </summary>
    public partial class wtGenel : WaitForm
    {
        Label lblBaslik = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font("Tahoma", 13F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
        Label lblAciklama = new Label { Dock = DockStyle.Fill, Font = new Font("Tahoma", 10F), TextAlign = ContentAlignment.MiddleCenter };

        public wtGenel()
        {
            // The Fill label is added first because WinForms docks controls from the end of the
            // collection. In the other order it would take the whole area and the title would
            // overlap it.
            Controls.Add(lblAciklama);
            Controls.Add(lblBaslik);
            ClientSize = new Size(260, 80);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
        }

        public override void SetCaption(string caption)
        {
            lblBaslik.Text = caption;
        }

        public override void SetDescription(string description)
        {
            lblAciklama.Text = description;
        }
    }
}
