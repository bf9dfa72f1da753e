/*
 * Collects two quantities for the product row in Urun: a pallet-internal quantity and a production
 * quantity, each typed on its own on-screen digit keypad. Saving resolves a non-main unit whose
 * CARPAN2 equals the pallet-internal quantity, creating the unit and a fresh barcode when none
 * exists. It then stores that unit's row in Birim and the production quantity in Miktar and closes
 * the form. The caller sets Urun before showing the form and reads Birim and Miktar afterwards;
 * Birim is assigned only by a successful save.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MyLibrary;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DORVIFEN.ParcaStokGirisi
{
    public partial class frmBirimVeMiktarAlımı : XtraForm
    {
        public frmBirimVeMiktarAlımı()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before Load runs: column 0 is used as the item id in every query, and
        /// columns 1 and 2 fill the two labels.
        /// </summary>
        public DataRowView Urun { get; set; }
        public DataRow Birim { get; set; }
        public int Miktar { get; set; }

        private void frmBirimVeMiktarAlımı_Load(object sender, EventArgs e)
        {
            lblSecilenUrunKodu.Text = Urun[1].ToString();
            lblSecilenUrunAciklamasi.Text = Urun[2].ToString();
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Both quantities must be positive; a failing check shows a warning and keeps the form
            // open so the user can correct it.
            if (txtPaletIciMiktar.EditValue._ToIntegerR() > 0)
            {
                if (txtUretimMiktari.EditValue._ToIntegerR() > 0)
                {
                    string sorgu = string.Format(@"select MB.ID, KODU, CARPAN1, CARPAN2, BARKOD from LANRERO_{0}_MALZEME_BIRIMI AS MB WITH(NOLOCK) LEFT OUTER JOIN LANRERO_{0}_BARKOD AS BK WITH(NOLOCK) ON BK.BIRIM_ID = MB.ID WHERE ANABIRIM = 0 AND MB.ITEM_ID = {1} AND MB.ID = {2} ORDER BY CARPAN2",
                                                    clsGenel.IstasyonBilgileri.FirmaKodu, Urun[0]._ToIntegerR(), BirimIDGetir());
                    // The query filters on the id BirimIDGetir just returned, so it targets that
                    // unit. The left join yields one row per linked barcode, and only the first
                    // row is kept.
                    Birim = MyConnect.Instance.ExecuteReader(clsGenel.MyConnect, sorgu, CommandType.Text, 60, out MyConnect.Instance.exp).Rows[0];
                    Miktar = txtUretimMiktari.EditValue._ToIntegerR();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Üretilecek Miktarı Giriniz.", "KULLANICI BİLİGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }
            else
            {
                MessageBox.Show("Palet İçi Miktarı Giriniz.", "KULLANICI BİLİGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

        }

        /// <summary>
        /// Returns the id of the non-main unit for this item whose CARPAN2 equals the
        /// pallet-internal quantity, and inserts one when the lookup gives 0. For example, a
        /// quantity of 24 with no match inserts a unit with KODU '24P', CARPAN1 1 and CARPAN2 24,
        /// and the SCOPE_IDENTITY value becomes the returned id.
        /// </summary>
        private int BirimIDGetir()
        {
            var birimId = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, string.Format(@"select ID from LANRERO_{0}_MALZEME_BIRIMI WHERE ANABIRIM = 0 AND ITEM_ID = {1} AND CARPAN2 = {2}",
                                                                                    clsGenel.IstasyonBilgileri.FirmaKodu, Urun[0]._ToIntegerR(), txtPaletIciMiktar.EditValue._ToIntegerR()), CommandType.Text, 60, out MyConnect.Instance.exp);
            if(birimId == 0)
            {
                birimId = MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, string.Format(@"INSERT INTO LANRERO_{0}_MALZEME_BIRIMI (ITEM_ID, KODU, ANABIRIM, CARPAN1, CARPAN2, EN, BOY, DERINLIK, AGIRLIK) VALUES ({1}, '{2}P', 0, 1, {2}, 0, 0, 0, 0); SELECT SCOPE_IDENTITY()",
                                                                                                clsGenel.IstasyonBilgileri.FirmaKodu, Urun[0]._ToIntegerR(), txtPaletIciMiktar.EditValue._ToIntegerR()), CommandType.Text, 60, out MyConnect.Instance.exp);
                string barkod = "";
                // Draws barcodes until the count of existing rows with that barcode is zero, and
                // only then links the new barcode to the new unit.
                do
                {
                    barkod = new clsGenel().BarkodGetir;
                } while (MyConnect.Instance.ExecuteScalar_Int(clsGenel.MyConnect, @"SELECT COUNT(ID) FROM LANRERO_" + clsGenel.IstasyonBilgileri.FirmaKodu + "_BARKOD WHERE BARKOD = @BARKOD", CommandType.Text, 60,out MyConnect.Instance.exp, 
                                                                                new MyConnect.KomutArgumanlari { Parametre = barkod, ParametreAdi = "@BARKOD" }) > 0);

                MyConnect.Instance.ExecuteNonQuery(clsGenel.MyConnect, string.Format("INSERT INTO LANRERO_{0}_BARKOD (BIRIM_ID, ITEM_ID, BARKOD, MARKA_KODU) VALUES ({2}, {1}, @BARKOD, '')", 
                    clsGenel.IstasyonBilgileri.FirmaKodu, Urun[0]._ToIntegerR(), birimId), CommandType.Text, 60, out MyConnect.Instance.exp,
                    new MyConnect.KomutArgumanlari { Parametre = barkod, ParametreAdi = "@BARKOD" });
            }
            return birimId;
        }

        private void txtUretimMiktari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the production field runs the same validation and save as the
                // button.
                btnKaydet_Click(null, null);
            }
        }

        /// <summary>
        /// Shared by the first keypad's digit buttons. A value of 0 is cleared before the button's
        /// text is appended, so pressing 0 and then 5 gives "5" instead of "05".
        /// </summary>
        private void btnClick(object sender, EventArgs e)
        {
            if (txtUretimMiktari.EditValue._ToIntegerR() == 0)
                txtUretimMiktari.EditValue = "";

            txtUretimMiktari.EditValue += (sender as SimpleButton).Text;
        }

        /// <summary>
        /// Removing the only remaining digit sets "0" instead of an empty string, so the field
        /// never stays blank.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            if (txtUretimMiktari.EditValue.ToString().Length == 1)
                txtUretimMiktari.EditValue = "0";
            else
                txtUretimMiktari.EditValue = txtUretimMiktari.EditValue.ToString().Substring(0, txtUretimMiktari.EditValue.ToString().Length - 1);
        }

        /// <summary>
        /// Works like btnClick, but for the pallet-internal keypad and its field.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            if (txtPaletIciMiktar.EditValue._ToIntegerR() == 0)
                txtPaletIciMiktar.EditValue = "";

            txtPaletIciMiktar.EditValue += (sender as SimpleButton).Text;
        }

        /// <summary>
        /// Works like btnSil_Click, but trims the pallet-internal field.
        /// </summary>
        private void btnSil__Click(object sender, EventArgs e)
        {
            if (txtPaletIciMiktar.EditValue.ToString().Length == 1)
                txtPaletIciMiktar.EditValue = "0";
            else
                txtPaletIciMiktar.EditValue = txtPaletIciMiktar.EditValue.ToString().Substring(0, txtPaletIciMiktar.EditValue.ToString().Length - 1);
        }
    }
}
