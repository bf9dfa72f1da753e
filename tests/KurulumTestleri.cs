/*
 * Drives the first-setup wizard form by pressing its own buttons and reading its private controls
 * through the Ortam reflection helpers. It checks that the server details fill the database list
 * and that Back from the database page stays put. It also checks that choosing a company narrows
 * the warehouse list. The connection string is saved before the form and put back afterwards, so
 * later tests in the collection keep the fixture's connection.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using DORVIFEN.IlkKurulum;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DORVIFEN.Tests
{
    [Collection("Ortam")]
    public class KurulumTestleri
    {
        [Fact]
        public void Kurulum_SunucudakiVeritabaniFirmaVeAmbarlarSecilir_GeriKapalidir()
        {
            string baglanti = clsGenel.MyConnect;
            using (var form = new frmIlkKurulum())
            {
                var sihirbaz = Ortam.Alan<WizardControl>(form, "wc_Kurulum");
                // Buttons are found by their visible captions, including the mnemonic ampersand,
                // so any caption change breaks these lookups.
                void Bas(string yazi) => sihirbaz.Controls.OfType<Button>().First(b => b.Text == yazi).PerformClick();
                T Kontrol<T>(string ad) => Ortam.Alan<T>(form, ad);

                // The server details are typed first: the database list fills on focus and shows a message when it can't connect.
                Kontrol<TextBox>("txtServer2").Text = "127.0.0.1";
                Kontrol<TextBox>("txtServerPort2").Text = Ortam.Port.ToString();
                Kontrol<TextBox>("txtUser2").Text = "sa";
                Kontrol<TextBox>("txtPass2").Text = "Sifre.123";
                form.Show();
                Kontrol<CheckEdit>("chkSozlesme").Checked = true;
                // With the agreement ticked, Next reaches the database page. Back from there does
                // not return to the agreement page.
                Bas("&İleri >");
                Assert.Same(Kontrol<WizardPage>("pgMasterDepoBilgisi"), sihirbaz.SelectedPage);
                Bas("< &Geri");
                Assert.Same(Kontrol<WizardPage>("pgMasterDepoBilgisi"), sihirbaz.SelectedPage);

                // Invokes the private focus handler by reflection to fill the database list from
                // the server details typed above; the fixture loads only TEST.
                Ortam.Cagir(form, "CmbVeritabani2_GotFocus", null, EventArgs.Empty);
                var veritabani = Kontrol<ComboBox>("cmbVeritabani2");
                Assert.Equal(new[] { "TEST" }, veritabani.Items.Cast<string>());
                veritabani.SelectedIndex = 0;
                Bas("&İleri >");
                Assert.Same(Kontrol<WizardPage>("pgIsletmeBilgisi"), sihirbaz.SelectedPage);

                var firma = Kontrol<ComboBox>("cmbFirmaBilgisi");
                var ambar = Kontrol<ComboBox>("cmbAmbarBilgisi");
                // The company list holds the SEÇİNİZ placeholder plus two companies, and the
                // warehouse list starts with only its placeholder.
                Assert.Equal(3, firma.Items.Count);
                Assert.Equal("SEÇİNİZ", firma.Text);
                Assert.Equal(1, ambar.Items.Count);
                // Choosing index 2 selects the second company, and the warehouse list then holds
                // the placeholder and that company's one warehouse, read from column 1 of its
                // rows.
                firma.SelectedIndex = 2;
                Assert.Equal("(002) İKİNCİ FİRMA", firma.Text);
                Assert.Equal(new[] { "SEÇİNİZ", "(05) DIŞ AMBAR" }, ambar.Items.Cast<DataRowView>().Select(r => r[1]));
            }
            clsGenel.MyConnect = baglanti;
        }
    }
}
