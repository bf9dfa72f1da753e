/*
 * Opens the label template list for production or for parts. Each button passes an empty record or
 * list, so templates are designed against blank data, and the modal dialog blocks this form until
 * it closes.
 */
using DORVIFEN.MalKabul;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DORVIFEN.Yazdirma
{
    public partial class frmParametre : DevExpress.XtraEditors.XtraForm
    {
        public frmParametre()
        {
            InitializeComponent();
        }

        private void btnBarkodBas_Click(object sender, System.EventArgs e)
        {
            new frmYazdirmaListesi(new MalKabulModel(), YazdirmaIslemi.YazdirmaYerleri.Uretim).ShowDialog();
        }

        private void btnUretimiKapat_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnParcaBarkodTasarim_Click(object sender, System.EventArgs e)
        {
            // Parts use a separate list form that takes a list of records.
            new ParcaStokGirisi.frmYazdirmaListesi(new List<MalKabulModel>(), YazdirmaIslemi.YazdirmaYerleri.Parca).ShowDialog();
        }
    }
}
