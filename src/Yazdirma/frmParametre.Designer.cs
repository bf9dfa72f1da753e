namespace DORVIFEN.Yazdirma
{
    partial class frmParametre
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParametre));
            this.btnUretimiKapat = new DevExpress.XtraEditors.SimpleButton();
            this.btnBarkodBas = new DevExpress.XtraEditors.SimpleButton();
            this.btnParcaBarkodTasarim = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnUretimiKapat
            // 
            this.btnUretimiKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUretimiKapat.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnUretimiKapat.Appearance.Options.UseFont = true;
            this.btnUretimiKapat.Location = new System.Drawing.Point(12, 176);
            this.btnUretimiKapat.Name = "btnUretimiKapat";
            this.btnUretimiKapat.Size = new System.Drawing.Size(238, 46);
            this.btnUretimiKapat.TabIndex = 8;
            this.btnUretimiKapat.Text = "KAPAT";
            this.btnUretimiKapat.Click += new System.EventHandler(this.btnUretimiKapat_Click);
            // 
            // btnBarkodBas
            // 
            this.btnBarkodBas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBarkodBas.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnBarkodBas.Appearance.Options.UseFont = true;
            this.btnBarkodBas.Location = new System.Drawing.Point(12, 12);
            this.btnBarkodBas.Name = "btnBarkodBas";
            this.btnBarkodBas.Size = new System.Drawing.Size(238, 75);
            this.btnBarkodBas.TabIndex = 4;
            this.btnBarkodBas.Text = "ÜRETİM BARKOD\r\nTASARIM";
            this.btnBarkodBas.Click += new System.EventHandler(this.btnBarkodBas_Click);
            // 
            // btnParcaBarkodTasarim
            // 
            this.btnParcaBarkodTasarim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParcaBarkodTasarim.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnParcaBarkodTasarim.Appearance.Options.UseFont = true;
            this.btnParcaBarkodTasarim.Location = new System.Drawing.Point(12, 93);
            this.btnParcaBarkodTasarim.Name = "btnParcaBarkodTasarim";
            this.btnParcaBarkodTasarim.Size = new System.Drawing.Size(238, 75);
            this.btnParcaBarkodTasarim.TabIndex = 4;
            this.btnParcaBarkodTasarim.Text = "PARÇA BARKOD\r\nTASARIM";
            this.btnParcaBarkodTasarim.Click += new System.EventHandler(this.btnParcaBarkodTasarim_Click);
            // 
            // frmParametre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 234);
            this.Controls.Add(this.btnUretimiKapat);
            this.Controls.Add(this.btnParcaBarkodTasarim);
            this.Controls.Add(this.btnBarkodBas);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmParametre.IconOptions.Icon")));
            this.IconOptions.Image = global::DORVIFEN.Properties.Resources.icn128;
            this.Name = "frmParametre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PARAMETRELER";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnBarkodBas;
        private DevExpress.XtraEditors.SimpleButton btnUretimiKapat;
        private DevExpress.XtraEditors.SimpleButton btnParcaBarkodTasarim;
    }
}
