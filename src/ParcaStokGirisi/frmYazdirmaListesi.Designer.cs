namespace DORVIFEN.ParcaStokGirisi
{
    partial class frmYazdirmaListesi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYazdirmaListesi));
            this.listView1 = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dtYeniRapor = new System.Windows.Forms.ToolStripMenuItem();
            this.dtRaporuGuncelle = new System.Windows.Forms.ToolStripMenuItem();
            this.dtSecileniSil = new System.Windows.Forms.ToolStripMenuItem();
            this.ımageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnKapat = new DevExpress.XtraEditors.SimpleButton();
            this.btnYeniRapor = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkBarkodEkrandaGosterilsin = new System.Windows.Forms.CheckBox();
            this.chkSecilenOtomatik = new System.Windows.Forms.CheckBox();
            this.cmbYazici = new System.Windows.Forms.ComboBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.ımageList1;
            this.listView1.Location = new System.Drawing.Point(0, 30);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(284, 155);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dtYeniRapor,
            this.dtRaporuGuncelle,
            this.dtSecileniSil});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 70);
            // 
            // dtYeniRapor
            // 
            this.dtYeniRapor.Name = "dtYeniRapor";
            this.dtYeniRapor.Size = new System.Drawing.Size(180, 22);
            this.dtYeniRapor.Text = "YENİ RAPOR";
            this.dtYeniRapor.Click += new System.EventHandler(this.dtYeniRapor_Click);
            // 
            // dtRaporuGuncelle
            // 
            this.dtRaporuGuncelle.Name = "dtRaporuGuncelle";
            this.dtRaporuGuncelle.Size = new System.Drawing.Size(180, 22);
            this.dtRaporuGuncelle.Text = "RAPORU GÜNCELLE";
            this.dtRaporuGuncelle.Click += new System.EventHandler(this.dtRaporuGuncelle_Click);
            // 
            // dtSecileniSil
            // 
            this.dtSecileniSil.Name = "dtSecileniSil";
            this.dtSecileniSil.Size = new System.Drawing.Size(180, 22);
            this.dtSecileniSil.Text = "SEÇİLENİ SİL";
            this.dtSecileniSil.Click += new System.EventHandler(this.dtSecileniSil_Click);
            // 
            // ımageList1
            // 
            this.ımageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ımageList1.ImageStream")));
            this.ımageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ımageList1.Images.SetKeyName(0, "icn32_Report.png");
            // 
            // btnKapat
            // 
            this.btnKapat.Appearance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKapat.Appearance.Options.UseFont = true;
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnKapat.Location = new System.Drawing.Point(0, 301);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(284, 37);
            this.btnKapat.TabIndex = 1;
            this.btnKapat.Text = "KAPAT";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnYeniRapor
            // 
            this.btnYeniRapor.Appearance.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.btnYeniRapor.Appearance.Options.UseFont = true;
            this.btnYeniRapor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnYeniRapor.Location = new System.Drawing.Point(0, 264);
            this.btnYeniRapor.Name = "btnYeniRapor";
            this.btnYeniRapor.Size = new System.Drawing.Size(284, 37);
            this.btnYeniRapor.TabIndex = 2;
            this.btnYeniRapor.Text = "YENİ RAPOR";
            this.btnYeniRapor.Click += new System.EventHandler(this.btnYeniRapor_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 30);
            this.panel1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "KAYIT YERİ : Etiket Klasörü";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkBarkodEkrandaGosterilsin);
            this.panel2.Controls.Add(this.chkSecilenOtomatik);
            this.panel2.Controls.Add(this.cmbYazici);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 185);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(284, 79);
            this.panel2.TabIndex = 5;
            // 
            // chkBarkodEkrandaGosterilsin
            // 
            this.chkBarkodEkrandaGosterilsin.AutoSize = true;
            this.chkBarkodEkrandaGosterilsin.Location = new System.Drawing.Point(49, 55);
            this.chkBarkodEkrandaGosterilsin.Name = "chkBarkodEkrandaGosterilsin";
            this.chkBarkodEkrandaGosterilsin.Size = new System.Drawing.Size(192, 17);
            this.chkBarkodEkrandaGosterilsin.TabIndex = 2;
            this.chkBarkodEkrandaGosterilsin.Text = "Yazdırmadan Önce Ekranda Göster";
            this.chkBarkodEkrandaGosterilsin.UseVisualStyleBackColor = true;
            this.chkBarkodEkrandaGosterilsin.CheckedChanged += new System.EventHandler(this.chkSecilenOtomatik_CheckedChanged);
            // 
            // chkSecilenOtomatik
            // 
            this.chkSecilenOtomatik.AutoSize = true;
            this.chkSecilenOtomatik.Location = new System.Drawing.Point(49, 32);
            this.chkSecilenOtomatik.Name = "chkSecilenOtomatik";
            this.chkSecilenOtomatik.Size = new System.Drawing.Size(186, 17);
            this.chkSecilenOtomatik.TabIndex = 2;
            this.chkSecilenOtomatik.Text = "Seçilen şablon otomatik yazdırılsın";
            this.chkSecilenOtomatik.UseVisualStyleBackColor = true;
            this.chkSecilenOtomatik.CheckedChanged += new System.EventHandler(this.chkSecilenOtomatik_CheckedChanged);
            // 
            // cmbYazici
            // 
            this.cmbYazici.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYazici.FormattingEnabled = true;
            this.cmbYazici.Location = new System.Drawing.Point(76, 6);
            this.cmbYazici.Name = "cmbYazici";
            this.cmbYazici.Size = new System.Drawing.Size(196, 21);
            this.cmbYazici.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Yazıcı Seçimi";
            // 
            // frmYazdirmaListesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 338);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnYeniRapor);
            this.Controls.Add(this.btnKapat);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmYazdirmaListesi.IconOptions.Icon")));
            this.IconOptions.Image = global::DORVIFEN.Properties.Resources.icn128;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmYazdirmaListesi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "YAZICI LİSTESİ";
            this.Load += new System.EventHandler(this.frmYazdirmaListesi_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private DevExpress.XtraEditors.SimpleButton btnKapat;
        private System.Windows.Forms.ImageList ımageList1;
        private DevExpress.XtraEditors.SimpleButton btnYeniRapor;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dtYeniRapor;
        private System.Windows.Forms.ToolStripMenuItem dtRaporuGuncelle;
        private System.Windows.Forms.ToolStripMenuItem dtSecileniSil;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkSecilenOtomatik;
        private System.Windows.Forms.ComboBox cmbYazici;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.CheckBox chkBarkodEkrandaGosterilsin;
    }
}
