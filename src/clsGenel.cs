using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DORVIFEN.Parametreler;
using System;
using System.Collections.Generic;
using System.IO;

namespace DORVIFEN
{
    class clsGenel
    {
        /// <summary>
        /// Bağlantı cümlesi; istasyon dosyasından (Jms.Inc) okunur.
        /// </summary>
        internal static string MyConnect;
        internal static clsIstasyonBilgisi IstasyonBilgileri = new clsIstasyonBilgisi();

        /// <summary>
        /// İstasyon klasörü: program bu çalışma klasöründe başlatılır; Jms.Inc, &lt;yer&gt;.Inc ve Etiket burada okunur ve yazılır.
        /// </summary>
        internal static string _pathAna = Environment.CurrentDirectory;

        static readonly Random random = new Random();

        internal static void KolonaErisimEngelle(GridColumn kolon)
        {
            kolon.OptionsColumn.AllowEdit = false;
        }

        internal static void KolonFormatla(GridView view, List<int> kolonlar, FormatType formatTipi, string format)
        {
            foreach (int i in kolonlar)
            {
                view.Columns[i].DisplayFormat.FormatType = formatTipi;
                view.Columns[i].DisplayFormat.FormatString = format;
            }
        }

        internal static void KlasorKontrol(string klasor)
        {
            if (!Directory.Exists(klasor))
                Directory.CreateDirectory(klasor);
        }

        /// <summary>
        /// 12 rastgele hane ve EAN-13 kontrol hanesinden oluşan yeni bir barkod verir.
        /// </summary>
        internal string BarkodGetir
        {
            get
            {
                string barkod = "";
                int toplam = 0;
                for (int i = 0; i < 12; i++)
                {
                    int hane = random.Next(10);
                    barkod += hane;
                    toplam += i % 2 == 0 ? hane : hane * 3;
                }
                return barkod + (10 - toplam % 10) % 10;
            }
        }
    }
}
