/*
 * Provides file helpers through one lazily created shared instance: writing strings as lines of a
 * text file with errors returned as a message, listing a folder's files as path and name pairs,
 * and formatting a count of seconds as hours, minutes and seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MyLibrary
{
    public class FizikselDosya
    {
        public string DosyaYolu { get; set; }
        public string DosyaAdi { get; set; }
    }

    public class MyTools
    {
        /// <summary>
        /// Lazy builds the single instance on the first read of Instance, and only once even when
        /// several threads read it.
        /// </summary>
        static Lazy<MyTools> lazy = new Lazy<MyTools>(() => new MyTools());
        public static MyTools Instance { get { return lazy.Value; } }

        /// <summary>
        /// Listenin her elemanını dosyaya bir satır olarak yazar. Hata olursa false ve mesaj döner.
        /// </summary>
        public bool ListToTxtFile(string dosyaYolu, List<string> liste, out string mesaj)
        {
            try
            {
                File.WriteAllLines(dosyaYolu, liste);
                mesaj = "";
                return true;
            }
            catch (Exception ex)
            {
                mesaj = ex.Message;
                return false;
            }
        }

        public List<FizikselDosya> FizikselDosyalariGetir(string klasor)
        {
            var liste = new List<FizikselDosya>();
            foreach (var dosya in new DirectoryInfo(klasor).GetFiles())
                liste.Add(new FizikselDosya { DosyaYolu = dosya.FullName, DosyaAdi = dosya.Name });
            return liste;
        }

        /// <summary>
        /// Gece yarısından bu yana geçen saniyeyi SS:dd:ss olarak verir; 3725 "01:02:05" olur.
        /// </summary>
        public string SayiyiSaate(int sayi)
        {
            // hh is the hours part without the days, so 90000 seconds (one day and one hour) gives
            // "01:00:00".
            return TimeSpan.FromSeconds(sayi).ToString(@"hh\:mm\:ss");
        }
    }
}
