namespace DORVIFEN.ParcaStokGirisi
{
    partial class frmBirimVeMiktarAlımı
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtPaletIciMiktar = new DevExpress.XtraEditors.TextEdit();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.txtUretimMiktari = new DevExpress.XtraEditors.TextEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.btnKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.lblSecilenUrunAciklamasi = new DevExpress.XtraEditors.LabelControl();
            this.lblSecilenUrunKodu = new DevExpress.XtraEditors.LabelControl();
            this.btnSil = new DevExpress.XtraEditors.SimpleButton();
            this.btn0 = new DevExpress.XtraEditors.SimpleButton();
            this.btn8 = new DevExpress.XtraEditors.SimpleButton();
            this.btn4 = new DevExpress.XtraEditors.SimpleButton();
            this.btn6 = new DevExpress.XtraEditors.SimpleButton();
            this.btn2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn9 = new DevExpress.XtraEditors.SimpleButton();
            this.btn7 = new DevExpress.XtraEditors.SimpleButton();
            this.btn3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn5 = new DevExpress.XtraEditors.SimpleButton();
            this.btn1 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnSil_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn0_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn8_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn4_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn6_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn2_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn9_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn7_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn3_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn5_ = new DevExpress.XtraEditors.SimpleButton();
            this.btn1_ = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaletIciMiktar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUretimMiktari.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblSecilenUrunAciklamasi);
            this.groupControl1.Controls.Add(this.lblSecilenUrunKodu);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(380, 125);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Üretimi Yapılacak Birim ve Miktar";
            // 
            // txtPaletIciMiktar
            // 
            this.txtPaletIciMiktar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPaletIciMiktar.EditValue = 0;
            this.txtPaletIciMiktar.Location = new System.Drawing.Point(43, 56);
            this.txtPaletIciMiktar.Name = "txtPaletIciMiktar";
            this.txtPaletIciMiktar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.txtPaletIciMiktar.Properties.Appearance.Options.UseFont = true;
            this.txtPaletIciMiktar.Properties.Mask.EditMask = "d";
            this.txtPaletIciMiktar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPaletIciMiktar.Size = new System.Drawing.Size(100, 28);
            this.txtPaletIciMiktar.StyleController = this.styleController1;
            this.txtPaletIciMiktar.TabIndex = 5;
            // 
            // styleController1
            // 
            this.styleController1.Appearance.Options.UseTextOptions = true;
            this.styleController1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.styleController1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // 
            // txtUretimMiktari
            // 
            this.txtUretimMiktari.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtUretimMiktari.EditValue = 0;
            this.txtUretimMiktari.Location = new System.Drawing.Point(43, 56);
            this.txtUretimMiktari.Name = "txtUretimMiktari";
            this.txtUretimMiktari.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.txtUretimMiktari.Properties.Appearance.Options.UseFont = true;
            this.txtUretimMiktari.Properties.Mask.EditMask = "d";
            this.txtUretimMiktari.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUretimMiktari.Size = new System.Drawing.Size(100, 28);
            this.txtUretimMiktari.StyleController = this.styleController1;
            this.txtUretimMiktari.TabIndex = 3;
            this.txtUretimMiktari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUretimMiktari_KeyDown);
            // 
            // labelControl27
            // 
            this.labelControl27.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl27.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.labelControl27.Appearance.Options.UseFont = true;
            this.labelControl27.Location = new System.Drawing.Point(29, 29);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(129, 21);
            this.labelControl27.TabIndex = 4;
            this.labelControl27.Text = "Palet İçi Miktar";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(44, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(98, 21);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Palet Sayısı";
            // 
            // btnKaydet
            // 
            this.btnKaydet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnKaydet.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.btnKaydet.Appearance.Options.UseFont = true;
            this.btnKaydet.Location = new System.Drawing.Point(12, 427);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(380, 45);
            this.btnKaydet.TabIndex = 6;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // lblSecilenUrunAciklamasi
            // 
            this.lblSecilenUrunAciklamasi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSecilenUrunAciklamasi.Appearance.Font = new System.Drawing.Font("Tahoma", 13F);
            this.lblSecilenUrunAciklamasi.Appearance.Options.UseFont = true;
            this.lblSecilenUrunAciklamasi.Appearance.Options.UseTextOptions = true;
            this.lblSecilenUrunAciklamasi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSecilenUrunAciklamasi.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblSecilenUrunAciklamasi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSecilenUrunAciklamasi.Location = new System.Drawing.Point(12, 50);
            this.lblSecilenUrunAciklamasi.Name = "lblSecilenUrunAciklamasi";
            this.lblSecilenUrunAciklamasi.Size = new System.Drawing.Size(355, 76);
            this.lblSecilenUrunAciklamasi.TabIndex = 1;
            this.lblSecilenUrunAciklamasi.Text = "labelControl1";
            // 
            // lblSecilenUrunKodu
            // 
            this.lblSecilenUrunKodu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSecilenUrunKodu.Appearance.Font = new System.Drawing.Font("Tahoma", 13F);
            this.lblSecilenUrunKodu.Appearance.Options.UseFont = true;
            this.lblSecilenUrunKodu.Appearance.Options.UseTextOptions = true;
            this.lblSecilenUrunKodu.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSecilenUrunKodu.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblSecilenUrunKodu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSecilenUrunKodu.Location = new System.Drawing.Point(12, 23);
            this.lblSecilenUrunKodu.Name = "lblSecilenUrunKodu";
            this.lblSecilenUrunKodu.Size = new System.Drawing.Size(355, 21);
            this.lblSecilenUrunKodu.TabIndex = 0;
            this.lblSecilenUrunKodu.Text = "labelControl1";
            // 
            // btnSil
            // 
            this.btnSil.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSil.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnSil.Appearance.Options.UseFont = true;
            this.btnSil.Location = new System.Drawing.Point(68, 231);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(106, 41);
            this.btnSil.TabIndex = 15;
            this.btnSil.Text = "<-";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btn0
            // 
            this.btn0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn0.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn0.Appearance.Options.UseFont = true;
            this.btn0.Location = new System.Drawing.Point(12, 231);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(50, 41);
            this.btn0.TabIndex = 16;
            this.btn0.Text = "0";
            this.btn0.Click += new System.EventHandler(this.btnClick);
            // 
            // btn8
            // 
            this.btn8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn8.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn8.Appearance.Options.UseFont = true;
            this.btn8.Location = new System.Drawing.Point(68, 184);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(50, 41);
            this.btn8.TabIndex = 17;
            this.btn8.Text = "8";
            this.btn8.Click += new System.EventHandler(this.btnClick);
            // 
            // btn4
            // 
            this.btn4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn4.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn4.Appearance.Options.UseFont = true;
            this.btn4.Location = new System.Drawing.Point(12, 137);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(50, 41);
            this.btn4.TabIndex = 18;
            this.btn4.Text = "4";
            this.btn4.Click += new System.EventHandler(this.btnClick);
            // 
            // btn6
            // 
            this.btn6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn6.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn6.Appearance.Options.UseFont = true;
            this.btn6.Location = new System.Drawing.Point(124, 137);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(50, 41);
            this.btn6.TabIndex = 19;
            this.btn6.Text = "6";
            this.btn6.Click += new System.EventHandler(this.btnClick);
            // 
            // btn2
            // 
            this.btn2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn2.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Location = new System.Drawing.Point(68, 90);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(50, 41);
            this.btn2.TabIndex = 20;
            this.btn2.Text = "2";
            this.btn2.Click += new System.EventHandler(this.btnClick);
            // 
            // btn9
            // 
            this.btn9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn9.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn9.Appearance.Options.UseFont = true;
            this.btn9.Location = new System.Drawing.Point(124, 184);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(50, 41);
            this.btn9.TabIndex = 21;
            this.btn9.Text = "9";
            this.btn9.Click += new System.EventHandler(this.btnClick);
            // 
            // btn7
            // 
            this.btn7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn7.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn7.Appearance.Options.UseFont = true;
            this.btn7.Location = new System.Drawing.Point(12, 184);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(50, 41);
            this.btn7.TabIndex = 22;
            this.btn7.Text = "7";
            this.btn7.Click += new System.EventHandler(this.btnClick);
            // 
            // btn3
            // 
            this.btn3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn3.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn3.Appearance.Options.UseFont = true;
            this.btn3.Location = new System.Drawing.Point(124, 90);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(50, 41);
            this.btn3.TabIndex = 23;
            this.btn3.Text = "3";
            this.btn3.Click += new System.EventHandler(this.btnClick);
            // 
            // btn5
            // 
            this.btn5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn5.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn5.Appearance.Options.UseFont = true;
            this.btn5.Location = new System.Drawing.Point(68, 137);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(50, 41);
            this.btn5.TabIndex = 24;
            this.btn5.Text = "5";
            this.btn5.Click += new System.EventHandler(this.btnClick);
            // 
            // btn1
            // 
            this.btn1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn1.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Location = new System.Drawing.Point(12, 90);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(50, 41);
            this.btn1.TabIndex = 25;
            this.btn1.Text = "1";
            this.btn1.Click += new System.EventHandler(this.btnClick);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.txtUretimMiktari);
            this.groupControl2.Controls.Add(this.btnSil);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.btn0);
            this.groupControl2.Controls.Add(this.btn1);
            this.groupControl2.Controls.Add(this.btn8);
            this.groupControl2.Controls.Add(this.btn5);
            this.groupControl2.Controls.Add(this.btn4);
            this.groupControl2.Controls.Add(this.btn3);
            this.groupControl2.Controls.Add(this.btn6);
            this.groupControl2.Controls.Add(this.btn7);
            this.groupControl2.Controls.Add(this.btn2);
            this.groupControl2.Controls.Add(this.btn9);
            this.groupControl2.Location = new System.Drawing.Point(12, 143);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(187, 278);
            this.groupControl2.TabIndex = 26;
            this.groupControl2.Text = "Palet Verisi";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.btnSil_);
            this.groupControl3.Controls.Add(this.btn0_);
            this.groupControl3.Controls.Add(this.btn8_);
            this.groupControl3.Controls.Add(this.btn4_);
            this.groupControl3.Controls.Add(this.btn6_);
            this.groupControl3.Controls.Add(this.btn2_);
            this.groupControl3.Controls.Add(this.btn9_);
            this.groupControl3.Controls.Add(this.btn7_);
            this.groupControl3.Controls.Add(this.btn3_);
            this.groupControl3.Controls.Add(this.btn5_);
            this.groupControl3.Controls.Add(this.btn1_);
            this.groupControl3.Controls.Add(this.txtPaletIciMiktar);
            this.groupControl3.Controls.Add(this.labelControl27);
            this.groupControl3.Location = new System.Drawing.Point(205, 143);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(187, 278);
            this.groupControl3.TabIndex = 26;
            this.groupControl3.Text = "Palet İçi Miktar Verisi";
            // 
            // btnSil_
            // 
            this.btnSil_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSil_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnSil_.Appearance.Options.UseFont = true;
            this.btnSil_.Location = new System.Drawing.Point(68, 231);
            this.btnSil_.Name = "btnSil_";
            this.btnSil_.Size = new System.Drawing.Size(106, 41);
            this.btnSil_.TabIndex = 6;
            this.btnSil_.Text = "<-";
            this.btnSil_.Click += new System.EventHandler(this.btnSil__Click);
            // 
            // btn0_
            // 
            this.btn0_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn0_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn0_.Appearance.Options.UseFont = true;
            this.btn0_.Location = new System.Drawing.Point(12, 231);
            this.btn0_.Name = "btn0_";
            this.btn0_.Size = new System.Drawing.Size(50, 41);
            this.btn0_.TabIndex = 7;
            this.btn0_.Text = "0";
            this.btn0_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn8_
            // 
            this.btn8_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn8_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn8_.Appearance.Options.UseFont = true;
            this.btn8_.Location = new System.Drawing.Point(68, 184);
            this.btn8_.Name = "btn8_";
            this.btn8_.Size = new System.Drawing.Size(50, 41);
            this.btn8_.TabIndex = 8;
            this.btn8_.Text = "8";
            this.btn8_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn4_
            // 
            this.btn4_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn4_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn4_.Appearance.Options.UseFont = true;
            this.btn4_.Location = new System.Drawing.Point(12, 137);
            this.btn4_.Name = "btn4_";
            this.btn4_.Size = new System.Drawing.Size(50, 41);
            this.btn4_.TabIndex = 9;
            this.btn4_.Text = "4";
            this.btn4_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn6_
            // 
            this.btn6_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn6_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn6_.Appearance.Options.UseFont = true;
            this.btn6_.Location = new System.Drawing.Point(124, 137);
            this.btn6_.Name = "btn6_";
            this.btn6_.Size = new System.Drawing.Size(50, 41);
            this.btn6_.TabIndex = 10;
            this.btn6_.Text = "6";
            this.btn6_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn2_
            // 
            this.btn2_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn2_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn2_.Appearance.Options.UseFont = true;
            this.btn2_.Location = new System.Drawing.Point(68, 90);
            this.btn2_.Name = "btn2_";
            this.btn2_.Size = new System.Drawing.Size(50, 41);
            this.btn2_.TabIndex = 11;
            this.btn2_.Text = "2";
            this.btn2_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn9_
            // 
            this.btn9_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn9_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn9_.Appearance.Options.UseFont = true;
            this.btn9_.Location = new System.Drawing.Point(124, 184);
            this.btn9_.Name = "btn9_";
            this.btn9_.Size = new System.Drawing.Size(50, 41);
            this.btn9_.TabIndex = 12;
            this.btn9_.Text = "9";
            this.btn9_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn7_
            // 
            this.btn7_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn7_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn7_.Appearance.Options.UseFont = true;
            this.btn7_.Location = new System.Drawing.Point(12, 184);
            this.btn7_.Name = "btn7_";
            this.btn7_.Size = new System.Drawing.Size(50, 41);
            this.btn7_.TabIndex = 13;
            this.btn7_.Text = "7";
            this.btn7_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn3_
            // 
            this.btn3_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn3_.Appearance.Options.UseFont = true;
            this.btn3_.Location = new System.Drawing.Point(124, 90);
            this.btn3_.Name = "btn3_";
            this.btn3_.Size = new System.Drawing.Size(50, 41);
            this.btn3_.TabIndex = 14;
            this.btn3_.Text = "3";
            this.btn3_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn5_
            // 
            this.btn5_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn5_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn5_.Appearance.Options.UseFont = true;
            this.btn5_.Location = new System.Drawing.Point(68, 137);
            this.btn5_.Name = "btn5_";
            this.btn5_.Size = new System.Drawing.Size(50, 41);
            this.btn5_.TabIndex = 15;
            this.btn5_.Text = "5";
            this.btn5_.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn1_
            // 
            this.btn1_.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1_.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btn1_.Appearance.Options.UseFont = true;
            this.btn1_.Location = new System.Drawing.Point(12, 90);
            this.btn1_.Name = "btn1_";
            this.btn1_.Size = new System.Drawing.Size(50, 41);
            this.btn1_.TabIndex = 16;
            this.btn1_.Text = "1";
            this.btn1_.Click += new System.EventHandler(this.btn_Click);
            // 
            // frmBirimVeMiktarAlımı
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 479);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.IconOptions.Image = global::DORVIFEN.Properties.Resources.icn128;
            this.Name = "frmBirimVeMiktarAlımı";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Birim Ve Miktar Girişi";
            this.Load += new System.EventHandler(this.frmBirimVeMiktarAlımı_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPaletIciMiktar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUretimMiktari.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtPaletIciMiktar;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraEditors.TextEdit txtUretimMiktari;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnKaydet;
        private DevExpress.XtraEditors.LabelControl lblSecilenUrunAciklamasi;
        private DevExpress.XtraEditors.LabelControl lblSecilenUrunKodu;
        private DevExpress.XtraEditors.SimpleButton btnSil;
        private DevExpress.XtraEditors.SimpleButton btn0;
        private DevExpress.XtraEditors.SimpleButton btn8;
        private DevExpress.XtraEditors.SimpleButton btn4;
        private DevExpress.XtraEditors.SimpleButton btn6;
        private DevExpress.XtraEditors.SimpleButton btn2;
        private DevExpress.XtraEditors.SimpleButton btn9;
        private DevExpress.XtraEditors.SimpleButton btn7;
        private DevExpress.XtraEditors.SimpleButton btn3;
        private DevExpress.XtraEditors.SimpleButton btn5;
        private DevExpress.XtraEditors.SimpleButton btn1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton btnSil_;
        private DevExpress.XtraEditors.SimpleButton btn0_;
        private DevExpress.XtraEditors.SimpleButton btn8_;
        private DevExpress.XtraEditors.SimpleButton btn4_;
        private DevExpress.XtraEditors.SimpleButton btn6_;
        private DevExpress.XtraEditors.SimpleButton btn2_;
        private DevExpress.XtraEditors.SimpleButton btn9_;
        private DevExpress.XtraEditors.SimpleButton btn7_;
        private DevExpress.XtraEditors.SimpleButton btn3_;
        private DevExpress.XtraEditors.SimpleButton btn5_;
        private DevExpress.XtraEditors.SimpleButton btn1_;
    }
}
