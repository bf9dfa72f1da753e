namespace DORVIFEN.IlkKurulum
{
    partial class frmIlkKurulum
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIlkKurulum));
            this.wc_Kurulum = new DevExpress.XtraWizard.WizardControl();
            this.pgKarsilama = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.chkSozlesme = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.pgMasterDepoBilgisi = new DevExpress.XtraWizard.WizardPage();
            this.cmbVeritabani2 = new System.Windows.Forms.ComboBox();
            this.txtPass2 = new System.Windows.Forms.TextBox();
            this.txtUser2 = new System.Windows.Forms.TextBox();
            this.txtServerPort2 = new System.Windows.Forms.TextBox();
            this.txtServer2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pgSonSayfa = new DevExpress.XtraWizard.CompletionWizardPage();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.pgIsletmeBilgisi = new DevExpress.XtraWizard.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbAmbarBilgisi = new System.Windows.Forms.ComboBox();
            this.cmbFirmaBilgisi = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.wc_Kurulum)).BeginInit();
            this.wc_Kurulum.SuspendLayout();
            this.pgKarsilama.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSozlesme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            this.pgMasterDepoBilgisi.SuspendLayout();
            this.pgSonSayfa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            this.pgIsletmeBilgisi.SuspendLayout();
            this.SuspendLayout();
            // 
            // wc_Kurulum
            // 
            this.wc_Kurulum.CancelText = "İptal";
            this.wc_Kurulum.Controls.Add(this.pgKarsilama);
            this.wc_Kurulum.Controls.Add(this.pgMasterDepoBilgisi);
            this.wc_Kurulum.Controls.Add(this.pgSonSayfa);
            this.wc_Kurulum.Controls.Add(this.pgIsletmeBilgisi);
            this.wc_Kurulum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wc_Kurulum.FinishText = "&Kurulumu Tamamla";
            this.wc_Kurulum.HelpText = "&Yardım";
            this.wc_Kurulum.Name = "wc_Kurulum";
            this.wc_Kurulum.NextText = "&İleri >";
            this.wc_Kurulum.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pgKarsilama,
            this.pgMasterDepoBilgisi,
            this.pgIsletmeBilgisi,
            this.pgSonSayfa});
            this.wc_Kurulum.PreviousText = "< &Geri";
            this.wc_Kurulum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.wc_Kurulum.Size = new System.Drawing.Size(821, 483);
            this.wc_Kurulum.Text = "GERİ";
            this.wc_Kurulum.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wc_Kurulum.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wc_Kurulum_NextClick);
            // 
            // pgKarsilama
            // 
            this.pgKarsilama.Controls.Add(this.chkSozlesme);
            this.pgKarsilama.Controls.Add(this.memoEdit2);
            this.pgKarsilama.Name = "pgKarsilama";
            this.pgKarsilama.Size = new System.Drawing.Size(761, 315);
            this.pgKarsilama.Text = "ROMSİS ÜRETİM KURULUMU";
            // 
            // chkSozlesme
            // 
            this.chkSozlesme.Location = new System.Drawing.Point(146, 293);
            this.chkSozlesme.Name = "chkSozlesme";
            this.chkSozlesme.Properties.Caption = "MASTER DEPO KURULUM VE KULLANICI LİSANS SÖZLEŞMESİNİ OKUDUM VE ONAYLIYORUM";
            this.chkSozlesme.Size = new System.Drawing.Size(465, 19);
            this.chkSozlesme.TabIndex = 1;
            // 
            // memoEdit2
            // 
            this.memoEdit2.Dock = System.Windows.Forms.DockStyle.Top;
            this.memoEdit2.EditValue = resources.GetString("memoEdit2.EditValue");
            this.memoEdit2.Location = new System.Drawing.Point(0, 0);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(761, 287);
            this.memoEdit2.TabIndex = 0;
            // 
            // pgMasterDepoBilgisi
            // 
            this.pgMasterDepoBilgisi.Controls.Add(this.cmbVeritabani2);
            this.pgMasterDepoBilgisi.Controls.Add(this.txtPass2);
            this.pgMasterDepoBilgisi.Controls.Add(this.txtUser2);
            this.pgMasterDepoBilgisi.Controls.Add(this.txtServerPort2);
            this.pgMasterDepoBilgisi.Controls.Add(this.txtServer2);
            this.pgMasterDepoBilgisi.Controls.Add(this.label11);
            this.pgMasterDepoBilgisi.Controls.Add(this.label12);
            this.pgMasterDepoBilgisi.Controls.Add(this.label14);
            this.pgMasterDepoBilgisi.Controls.Add(this.label15);
            this.pgMasterDepoBilgisi.Controls.Add(this.label16);
            this.pgMasterDepoBilgisi.Name = "pgMasterDepoBilgisi";
            this.pgMasterDepoBilgisi.Size = new System.Drawing.Size(761, 315);
            this.pgMasterDepoBilgisi.Text = "MASTER DEPO BAĞLANTI BİLGİLERİ";
            // 
            // cmbVeritabani2
            // 
            this.cmbVeritabani2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVeritabani2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.cmbVeritabani2.FormattingEnabled = true;
            this.cmbVeritabani2.Location = new System.Drawing.Point(366, 217);
            this.cmbVeritabani2.Name = "cmbVeritabani2";
            this.cmbVeritabani2.Size = new System.Drawing.Size(199, 32);
            this.cmbVeritabani2.TabIndex = 45;
            // 
            // txtPass2
            // 
            this.txtPass2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPass2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.txtPass2.Location = new System.Drawing.Point(366, 179);
            this.txtPass2.Name = "txtPass2";
            this.txtPass2.PasswordChar = '*';
            this.txtPass2.Size = new System.Drawing.Size(199, 32);
            this.txtPass2.TabIndex = 44;
            // 
            // txtUser2
            // 
            this.txtUser2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtUser2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.txtUser2.Location = new System.Drawing.Point(366, 141);
            this.txtUser2.Name = "txtUser2";
            this.txtUser2.Size = new System.Drawing.Size(199, 32);
            this.txtUser2.TabIndex = 43;
            // 
            // txtServerPort2
            // 
            this.txtServerPort2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtServerPort2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.txtServerPort2.Location = new System.Drawing.Point(366, 103);
            this.txtServerPort2.Name = "txtServerPort2";
            this.txtServerPort2.Size = new System.Drawing.Size(199, 32);
            this.txtServerPort2.TabIndex = 42;
            // 
            // txtServer2
            // 
            this.txtServer2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtServer2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.txtServer2.Location = new System.Drawing.Point(366, 65);
            this.txtServer2.Name = "txtServer2";
            this.txtServer2.Size = new System.Drawing.Size(199, 32);
            this.txtServer2.TabIndex = 41;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(196, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(164, 32);
            this.label11.TabIndex = 37;
            this.label11.Text = "PORT";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(196, 217);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(164, 32);
            this.label12.TabIndex = 40;
            this.label12.Text = "DATABASE";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(196, 179);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(164, 32);
            this.label14.TabIndex = 39;
            this.label14.Text = "ŞİFRESİ";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(196, 141);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(164, 32);
            this.label15.TabIndex = 38;
            this.label15.Text = "KULLANICI";
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(196, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(164, 32);
            this.label16.TabIndex = 36;
            this.label16.Text = "SERVER";
            // 
            // pgSonSayfa
            // 
            this.pgSonSayfa.Controls.Add(this.memoEdit1);
            this.pgSonSayfa.Name = "pgSonSayfa";
            this.pgSonSayfa.Size = new System.Drawing.Size(761, 315);
            // 
            // memoEdit1
            // 
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.EditValue = "ROMSİS Ailesi Olarak Programımızı Kurduğunuz İçin Teşekkür Ederiz.\r\nSizlerle Hep " +
    "Daha İyiye.";
            this.memoEdit1.Location = new System.Drawing.Point(0, 0);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(761, 315);
            this.memoEdit1.StyleController = this.styleController1;
            this.memoEdit1.TabIndex = 0;
            // 
            // styleController1
            // 
            this.styleController1.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.styleController1.Appearance.Options.UseFont = true;
            this.styleController1.Appearance.Options.UseTextOptions = true;
            this.styleController1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.styleController1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.styleController1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // pgIsletmeBilgisi
            // 
            this.pgIsletmeBilgisi.Controls.Add(this.label1);
            this.pgIsletmeBilgisi.Controls.Add(this.label17);
            this.pgIsletmeBilgisi.Controls.Add(this.cmbAmbarBilgisi);
            this.pgIsletmeBilgisi.Controls.Add(this.cmbFirmaBilgisi);
            this.pgIsletmeBilgisi.Name = "pgIsletmeBilgisi";
            this.pgIsletmeBilgisi.Size = new System.Drawing.Size(761, 315);
            this.pgIsletmeBilgisi.Text = "İŞLETME BİLGİLERİ";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(82, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 24);
            this.label1.TabIndex = 34;
            this.label1.Text = "AMBAR BİLGİSİ";
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(82, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(209, 24);
            this.label17.TabIndex = 34;
            this.label17.Text = "FİRMA BİLGİSİ";
            // 
            // cmbAmbarBilgisi
            // 
            this.cmbAmbarBilgisi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAmbarBilgisi.Font = new System.Drawing.Font("Tahoma", 15F);
            this.cmbAmbarBilgisi.FormattingEnabled = true;
            this.cmbAmbarBilgisi.Location = new System.Drawing.Point(297, 138);
            this.cmbAmbarBilgisi.Name = "cmbAmbarBilgisi";
            this.cmbAmbarBilgisi.Size = new System.Drawing.Size(363, 32);
            this.cmbAmbarBilgisi.TabIndex = 37;
            // 
            // cmbFirmaBilgisi
            // 
            this.cmbFirmaBilgisi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirmaBilgisi.Font = new System.Drawing.Font("Tahoma", 15F);
            this.cmbFirmaBilgisi.FormattingEnabled = true;
            this.cmbFirmaBilgisi.Location = new System.Drawing.Point(297, 100);
            this.cmbFirmaBilgisi.Name = "cmbFirmaBilgisi";
            this.cmbFirmaBilgisi.Size = new System.Drawing.Size(363, 32);
            this.cmbFirmaBilgisi.TabIndex = 37;
            this.cmbFirmaBilgisi.SelectedIndexChanged += new System.EventHandler(this.cmbFirmaBilgisi_SelectedIndexChanged);
            // 
            // frmIlkKurulum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 483);
            this.Controls.Add(this.wc_Kurulum);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmIlkKurulum.IconOptions.Icon")));
            this.IconOptions.Image = global::DORVIFEN.Properties.Resources.icn128;
            this.Name = "frmIlkKurulum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "İLK KURULUM";
            ((System.ComponentModel.ISupportInitialize)(this.wc_Kurulum)).EndInit();
            this.wc_Kurulum.ResumeLayout(false);
            this.pgKarsilama.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSozlesme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            this.pgMasterDepoBilgisi.ResumeLayout(false);
            this.pgMasterDepoBilgisi.PerformLayout();
            this.pgSonSayfa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            this.pgIsletmeBilgisi.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wc_Kurulum;
        private DevExpress.XtraWizard.WelcomeWizardPage pgKarsilama;
        private DevExpress.XtraWizard.WizardPage pgMasterDepoBilgisi;
        private DevExpress.XtraWizard.CompletionWizardPage pgSonSayfa;
        private DevExpress.XtraWizard.WizardPage pgIsletmeBilgisi;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraEditors.CheckEdit chkSozlesme;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private System.Windows.Forms.ComboBox cmbVeritabani2;
        private System.Windows.Forms.TextBox txtPass2;
        private System.Windows.Forms.TextBox txtUser2;
        private System.Windows.Forms.TextBox txtServerPort2;
        private System.Windows.Forms.TextBox txtServer2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbFirmaBilgisi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbAmbarBilgisi;
    }
}
