namespace DORVIFEN.BarkodBasimi
{
    partial class frmBarkodBasimi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarkodBasimi));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEkraniYenile = new DevExpress.XtraEditors.SimpleButton();
            this.btnOnIleri = new DevExpress.XtraEditors.SimpleButton();
            this.btnBirGeri = new DevExpress.XtraEditors.SimpleButton();
            this.btnBirIleri = new DevExpress.XtraEditors.SimpleButton();
            this.btnOnGeri = new DevExpress.XtraEditors.SimpleButton();
            this.dtTarih = new System.Windows.Forms.DateTimePicker();
            this.btnKapat = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.gridControl1);
            this.groupControl1.Controls.Add(this.panel1);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(941, 452);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "ÜRETİM KAYITLARI";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Font = new System.Drawing.Font("Calibri", 12F);
            this.gridControl1.Location = new System.Drawing.Point(2, 99);
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.gridControl1.Size = new System.Drawing.Size(937, 351);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.Font = new System.Drawing.Font("Calibri", 15.25F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.FocusedRow.Options.UseFont = true;
            this.gridView1.Appearance.FooterPanel.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gridView1.Appearance.FooterPanel.Options.UseFont = true;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Calibri", 15F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.SelectedRow.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.SelectedRow.Options.UseFont = true;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsFind.AlwaysVisible = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnEkraniYenile);
            this.panel1.Controls.Add(this.btnOnIleri);
            this.panel1.Controls.Add(this.btnBirGeri);
            this.panel1.Controls.Add(this.btnBirIleri);
            this.panel1.Controls.Add(this.btnOnGeri);
            this.panel1.Controls.Add(this.dtTarih);
            this.panel1.Controls.Add(this.btnKapat);
            this.panel1.Controls.Add(this.labelControl7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(937, 79);
            this.panel1.TabIndex = 4;
            // 
            // btnEkraniYenile
            // 
            this.btnEkraniYenile.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEkraniYenile.Appearance.Options.UseFont = true;
            this.btnEkraniYenile.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEkraniYenile.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnEkraniYenile.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEkraniYenile.ImageOptions.SvgImage")));
            this.btnEkraniYenile.Location = new System.Drawing.Point(787, 0);
            this.btnEkraniYenile.Name = "btnEkraniYenile";
            this.btnEkraniYenile.Size = new System.Drawing.Size(75, 79);
            this.btnEkraniYenile.TabIndex = 16;
            this.btnEkraniYenile.Text = "YENİLE";
            this.btnEkraniYenile.Click += new System.EventHandler(this.btnEkraniYenile_Click);
            // 
            // btnOnIleri
            // 
            this.btnOnIleri.Location = new System.Drawing.Point(307, 38);
            this.btnOnIleri.Name = "btnOnIleri";
            this.btnOnIleri.Size = new System.Drawing.Size(39, 28);
            this.btnOnIleri.TabIndex = 15;
            this.btnOnIleri.Text = ">>";
            this.btnOnIleri.Click += new System.EventHandler(this.btnOnIleri_Click);
            // 
            // btnBirGeri
            // 
            this.btnBirGeri.Location = new System.Drawing.Point(59, 38);
            this.btnBirGeri.Name = "btnBirGeri";
            this.btnBirGeri.Size = new System.Drawing.Size(39, 28);
            this.btnBirGeri.TabIndex = 15;
            this.btnBirGeri.Text = "<";
            this.btnBirGeri.Click += new System.EventHandler(this.btnBirGeri_Click);
            // 
            // btnBirIleri
            // 
            this.btnBirIleri.Location = new System.Drawing.Point(262, 38);
            this.btnBirIleri.Name = "btnBirIleri";
            this.btnBirIleri.Size = new System.Drawing.Size(39, 28);
            this.btnBirIleri.TabIndex = 15;
            this.btnBirIleri.Text = ">";
            this.btnBirIleri.Click += new System.EventHandler(this.btnBirIleri_Click);
            // 
            // btnOnGeri
            // 
            this.btnOnGeri.Location = new System.Drawing.Point(14, 38);
            this.btnOnGeri.Name = "btnOnGeri";
            this.btnOnGeri.Size = new System.Drawing.Size(39, 28);
            this.btnOnGeri.TabIndex = 15;
            this.btnOnGeri.Text = "<<";
            this.btnOnGeri.Click += new System.EventHandler(this.btnOnGeri_Click);
            // 
            // dtTarih
            // 
            this.dtTarih.CustomFormat = "dd/MM/yyyy";
            this.dtTarih.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.dtTarih.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTarih.Location = new System.Drawing.Point(104, 38);
            this.dtTarih.Name = "dtTarih";
            this.dtTarih.Size = new System.Drawing.Size(152, 28);
            this.dtTarih.TabIndex = 14;
            this.dtTarih.ValueChanged += new System.EventHandler(this.dtTarih_ValueChanged);
            // 
            // btnKapat
            // 
            this.btnKapat.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnKapat.Appearance.Options.UseFont = true;
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKapat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnKapat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnKapat.ImageOptions.SvgImage")));
            this.btnKapat.Location = new System.Drawing.Point(862, 0);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(75, 79);
            this.btnKapat.TabIndex = 0;
            this.btnKapat.Text = "KAPAT";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(112, 11);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(136, 21);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "ÜRETİM TARİHİ";
            // 
            // frmBarkodBasimi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 476);
            this.Controls.Add(this.groupControl1);
            this.IconOptions.Image = global::DORVIFEN.Properties.Resources.icn128;
            this.Name = "frmBarkodBasimi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BARKOD BASIMI";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmBarkodBasimi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnKapat;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnOnIleri;
        private DevExpress.XtraEditors.SimpleButton btnBirGeri;
        private DevExpress.XtraEditors.SimpleButton btnBirIleri;
        private DevExpress.XtraEditors.SimpleButton btnOnGeri;
        private System.Windows.Forms.DateTimePicker dtTarih;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnEkraniYenile;
    }
}
