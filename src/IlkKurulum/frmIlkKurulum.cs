/*
 * Runs a first-setup wizard: the user accepts the licence text, enters server, port, user and
 * password, picks a database listed from that server, then picks a firm and a warehouse loaded
 * from that database before the choice is saved. Page checks all happen in wc_Kurulum_NextClick,
 * which sets e.Handled to keep the wizard on the current page when a check fails. The connection
 * string built on the database page is stored in clsGenel.MyConnect and reused by the warehouse
 * lookup. Moving back through the pages is blocked.
 */
using DevExpress.XtraEditors;
using MyLibrary;
using DORVIFEN.Parametreler;
using System;
using System.Data;
using System.Windows.Forms;

namespace DORVIFEN.IlkKurulum
{
    public partial class frmIlkKurulum : XtraForm
    {
        /// <summary>
        /// Adds the Back and focus handlers here; NextClick and the firm combo handler are wired in
        /// InitializeComponent.
        /// </summary>
        public frmIlkKurulum()
        {
            InitializeComponent();
            wc_Kurulum.PrevClick += Wc_Kurulum_PrevClick;
            cmbVeritabani2.GotFocus += CmbVeritabani2_GotFocus;
        }
        /// <summary>
        /// Refills the database list each time the combo gains focus, so changes to server, port,
        /// user or password are picked up; it connects to master and leaves out the four system
        /// databases.
        /// </summary>
        private void CmbVeritabani2_GotFocus(object sender, EventArgs e)
        {
            cmbVeritabani2.Items.Clear();
            if (MyConnect.Instance.ConnectionControl(MasterGetir2(), out MyConnect.Instance.exp))
            {
                foreach (DataRow dr in MyConnect.Instance.ExecuteReader(MasterGetir2(), "SELECT name FROM SYS.databases WHERE name not in ('master','tempdb','model','msdb') order by 1", CommandType.Text, 60, out MyConnect.Instance.exp).Rows)
                    cmbVeritabani2.Items.Add(dr[0]._ToString());
            }
            else
            {
                // Focus moves to the user box before the dialog opens, so closing it does not
                // return focus to the combo and run the failing connection again.
                txtUser2.Focus();
                MessageBox.Show("Veritabanı Bağlantısı Hatalı.\nHata Kodu: " + MyConnect.Instance.exp.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Marking Back as handled cancels it, so earlier pages cannot be reopened.
        /// </summary>
        private void Wc_Kurulum_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Example: server "srv" and port "1433" give "Data Source=srv, 1433;Initial
        /// Catalog=master;..."; when _ToIntegerR of the port text is 0, no port part is added.
        /// </summary>
        string MasterGetir2()
        {
            return string.Format("Data Source={0}{3};Initial Catalog=master;Persist Security Info=True;  connection timeout=1024; User ID={1};Password={2}", txtServer2.Text, txtUser2.Text, txtPass2.Text, txtServerPort2.Text._ToIntegerR() == 0 ? "" : ", " + txtServerPort2.Text);
        }
        /// <summary>
        /// Same form as MasterGetir2, but the catalog is the database chosen in cmbVeritabani2, so
        /// the port moves to placeholder {4}.
        /// </summary>
        string BaglantiGetir2()
        {
            return string.Format("Data Source={0}{4};Initial Catalog={1};Persist Security Info=True;  connection timeout=1024; User ID={2};Password={3}", this.txtServer2.Text, this.cmbVeritabani2.Text, this.txtUser2.Text, this.txtPass2.Text, txtServerPort2.Text._ToIntegerR() == 0 ? "" : ", " + txtServerPort2.Text);
        }

        private void wc_Kurulum_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == pgKarsilama)
            {
                if (chkSozlesme.Checked)
                    e.Handled = false;
                else
                {
                    MessageBox.Show("Kullanıcı Lisans Sözleşmesini Okuyup Onaylayın.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Page == pgMasterDepoBilgisi)
            {
                // The string is stored before it is tested, so clsGenel.MyConnect holds the
                // entered values even when the connection fails.
                clsGenel.MyConnect = BaglantiGetir2();
                if (MyConnect.Instance.ConnectionControl(clsGenel.MyConnect, out MyConnect.Instance.exp))
                {
                    DataTable dt = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, "SELECT ID, '(' + KODU + ') ' + FIRMA_UNVANI AS FRM FROM LANRERO_FIRMALAR", CommandType.Text, 60, out MyConnect.Instance.exp);
                    // A database without the firm table gives an empty table and exp; the wizard stays on this page.
                    if (MyConnect.Instance.exp != null)
                    {
                        e.Handled = true;
                        MessageBox.Show("Veritabanı Bağlantı Bilgileri Hatalı.\nHata Kodu: " + MyConnect.Instance.exp.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A placeholder row with ID 0 is put first; on the next page an ID of 0 counts
                    // as no selection.
                    DataRow newRow = dt.NewRow();
                    newRow[0] = 0; newRow[1] = "SEÇİNİZ";
                    dt.Rows.InsertAt(newRow, 0);
                    cmbFirmaBilgisi.DataSource = dt;
                    cmbFirmaBilgisi.DisplayMember = "FRM";
                    cmbFirmaBilgisi.ValueMember = "ID";
                }
                else
                {
                    e.Handled = true;
                    MessageBox.Show("Veritabanı Bağlantı Bilgileri Hatalı.\nHata Kodu: " + MyConnect.Instance.exp.Message, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (e.Page == pgIsletmeBilgisi)
            {
                // Only the warehouse is checked; the placeholder row and an empty selection both
                // yield 0 here.
                if (cmbAmbarBilgisi.SelectedValue._ToIntegerR() == 0)
                {
                    e.Handled = true;
                    MessageBox.Show("ÜRETİM AMBARI SEÇİLMEMİŞTİR.", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Codes come from the "(KODU) name" display text: "(F01) Merkez" becomes "F01)
                // Merkez" after Replace, Split(')')[0] gives "F01", and Trim clears spaces.
                clsIstasyonBilgisi IstasyonBilgisi = new clsIstasyonBilgisi
                {
                    FirmaBilgisi = this.cmbFirmaBilgisi.Text,
                    FirmaKodu = this.cmbFirmaBilgisi.Text.Replace("(", "").Split(')')[0].Trim(),
                    FirmaID = this.cmbFirmaBilgisi.SelectedValue._ToIntegerR(),
                    AmbarBilgisi = this.cmbAmbarBilgisi.Text,
                    AmbarKodu = this.cmbAmbarBilgisi.Text.Replace("(", "").Split(')')[0].Trim(),
                    AmbarID = this.cmbAmbarBilgisi.SelectedValue._ToIntegerR()
                };
                clsGenel.IstasyonBilgileri = IstasyonBilgisi;
                // The record is assigned to clsGenel.IstasyonBilgileri before IsletmeBilgileriYaz
                // runs, which takes no station argument; on failure the wizard stays on this page.
                if (clsIstasyonBilgileri.Instance.IsletmeBilgileriYaz(out string Hata))
                {
                    MessageBox.Show("PARAMETRELER KAYDEDİLDİ", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    e.Handled = true;
                    MessageBox.Show("KAYIT HATASI.\nHATA MESAJI: " + Hata, "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Reloads the warehouses of the chosen firm, with the same ID 0 placeholder first;
        /// selecting the firm placeholder queries FIRMA_ID = 0.
        /// </summary>
        private void cmbFirmaBilgisi_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, string.Format("SELECT ID, '(' + KODU + ') ' + ACIKLAMASI AS FRM FROM LANRERO_AMBARLAR WHERE FIRMA_ID = {0}", cmbFirmaBilgisi.SelectedValue._ToIntegerR()), CommandType.Text, 60, out MyConnect.Instance.exp);
            DataRow newRow = dt.NewRow();
            newRow[0] = 0; newRow[1] = "SEÇİNİZ";
            dt.Rows.InsertAt(newRow, 0);
            cmbAmbarBilgisi.DataSource = dt;
            cmbAmbarBilgisi.DisplayMember = "FRM";
            cmbAmbarBilgisi.ValueMember = "ID";
        }
    }
}
