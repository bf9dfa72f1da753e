/*
 * Stores the chosen printer, label template path and preview flag for each print place in a
 * three-line text file, and builds label reports from production records. The enum name picks the
 * settings file here and the template folder in the list form. dosyaYaz writes the file, dosyaOku
 * reads it back line by line and dosyaSil removes it, so the file's presence alone means automatic
 * printing is on. The two etiketYazdir overloads fill a new dtsEtiket table and bind it to a blank
 * or loaded .repx layout. No state is kept between calls.
 */
using DevExpress.XtraReports.UI;
using MyLibrary;
using DORVIFEN.MalKabul;
using System;
using System.Collections.Generic;
using System.IO;

namespace DORVIFEN.Yazdirma
{
    /// <summary>
    /// Holds one place's print settings in the same order as they are stored in the file.
    /// </summary>
    public class Yazdirma
    {
        public string Yazici { get; set; }
        public string SablonYolu { get; set; }
        public bool YazdirmadanOnceEkrandaGoster { get; set; }
    }

    public class YazdirmaIslemi
    {
        /// <summary>
        /// Each value's name is used as text in file and folder names, so renaming a member changes
        /// which file and folder are used.
        /// </summary>
        public enum YazdirmaYerleri
        {
            Uretim,
            Parca
        }

        /// <summary>
        /// Lazy creates the shared instance the first time Instance is read. The public constructor
        /// still allows separate instances, which behave the same because the class has no fields.
        /// </summary>
        private static Lazy<YazdirmaIslemi> lazy = new Lazy<YazdirmaIslemi>(() => new YazdirmaIslemi());

        public static YazdirmaIslemi Instance => lazy.Value;

        public YazdirmaIslemi() { }

        /// <summary>
        /// Returns null when no file exists. The file "&lt;place&gt;.Inc" is read under
        /// clsGenel._pathAna, where dosyaYaz writes it.
        /// </summary>
        public Yazdirma dosyaOku(YazdirmaYerleri yazdirmaYerleri)
        {
            Yazdirma yazdirma = null;
            var dosya = new FileInfo(clsGenel._pathAna + @"\" + yazdirmaYerleri.ToString() + ".Inc");
            if (dosya.Exists)
            {
                yazdirma = new Yazdirma();

                using (var reader = new StreamReader(dosya.FullName))
                {
                    // The line order must match dosyaYaz: printer, then template path, then the
                    // flag. A short file leaves the later values null, and a null third line reads
                    // as false.
                    yazdirma.Yazici = reader.ReadLine();
                    yazdirma.SablonYolu = reader.ReadLine();
                    yazdirma.YazdirmadanOnceEkrandaGoster = reader.ReadLine() == "Y";
                    reader.Close();
                }
            }
            return yazdirma;
        }

        public void dosyaSil(YazdirmaYerleri yazdirmaYerleri)
        {
            var file = new FileInfo(clsGenel._pathAna + @"\" + yazdirmaYerleri.ToString() + ".Inc");
            if (file.Exists)
                file.Delete();
        }

        public void dosyaYaz(YazdirmaYerleri yazdirmaYerleri, Yazdirma yazdirma, out string mesaj)
        {
            List<string> gtrListe = new List<string>();
            gtrListe.Add(yazdirma.Yazici);
            gtrListe.Add(yazdirma.SablonYolu);
            // Stored as "Y" or "N"; dosyaOku treats anything other than "Y" as false.
            gtrListe.Add(yazdirma.YazdirmadanOnceEkrandaGoster ? "Y" : "N");

            if (MyTools.Instance.ListToTxtFile(clsGenel._pathAna + @"\" + yazdirmaYerleri.ToString() + ".Inc", gtrListe, out string msg))
                mesaj = "Parametreler Oluşturuldu.";
            else mesaj = msg;
        }

        /// <summary>
        /// EĞER fileName BOŞSA YENİ BOŞ RAPOR OLUŞTURUR.
        /// SONOLARAK BU METOD GERİYE RAPOR DÖNDÜRÜR.
        /// </summary>
        public XtraReport etiketYazdir(string fileName, MalKabulModel _uretim)
        {
            dtsEtiket etiket = new dtsEtiket();
            // Adds one identical row per unit. A Miktar of 3 with a Carpan2 of 4 gives three
            // labels, each with 12 in the last column, and a Miktar of zero gives an empty table.
            for (int i = 0; i < _uretim.Miktar; i++)
                etiket.dtEtiket.AdddtEtiketRow(_uretim.UrunKodu, _uretim.Aciklamasi, _uretim.Miktar,
                    _uretim.Birim, _uretim.Carpan1, _uretim.Carpan2, _uretim.Segman_Kilit, _uretim.Konik_BeadSeat,
                    _uretim.Cember_YanHalka, _uretim.Sübap, _uretim.Hac, _uretim.O_Ring, _uretim.L_Ring, _uretim.Diger, _uretim.AmbalajOperatoru,
                    _uretim.PaletNo, _uretim.Barkod, _uretim.Carpan2 * _uretim.Miktar);

            // An empty or null name starts a blank layout for the designer; otherwise the saved
            // layout is loaded. DataMember must name the table filled above so the bands can see
            // its rows.
            XtraReport report = string.IsNullOrEmpty(fileName) ? new XtraReport() : XtraReport.FromFile(fileName, true);
            report.DataMember = "dtEtiket";
            report.DataSource = etiket;

            report.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            report.ShowPrintMarginsWarning = false;
            // CreateDocument builds the pages now, so the report can be shown at once; the caller
            // disposes of it.
            report.CreateDocument();
            return report;
        }

        /// <summary>
        /// EĞER fileName BOŞSA YENİ BOŞ RAPOR OLUŞTURUR.
        /// SONOLARAK BU METOD GERİYE RAPOR DÖNDÜRÜR.
        /// </summary>
        public XtraReport etiketYazdir(string fileName, List<MalKabulModel> _uretim)
        {
            dtsEtiket etiket = new dtsEtiket();
            // Unlike the single-record overload, each record gives exactly one row whatever its
            // Miktar, and an empty list gives an empty table.
            foreach (var item in _uretim)
                etiket.dtEtiket.AdddtEtiketRow(item.UrunKodu, item.Aciklamasi, item.Miktar,
                    item.Birim, item.Carpan1, item.Carpan2, item.Segman_Kilit, item.Konik_BeadSeat,
                    item.Cember_YanHalka, item.Sübap, item.Hac, item.O_Ring, item.L_Ring, item.Diger, item.AmbalajOperatoru,
                    item.PaletNo, item.Barkod, item.Carpan2 * item.Miktar);

            XtraReport report = string.IsNullOrEmpty(fileName) ? new XtraReport() : XtraReport.FromFile(fileName, true);
            report.DataMember = "dtEtiket";
            report.DataSource = etiket;

            report.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            report.ShowPrintMarginsWarning = false;
            report.CreateDocument();
            return report;
        }
    }
}
