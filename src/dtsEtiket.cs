/*
 * Hand-built DataSet holding a single table whose 18 columns are created in a fixed order.
 * AdddtEtiketRow hands its arguments to Rows.Add by position, so its parameter list and the column
 * list must stay in the same order.
 */
using System.Data;

namespace DORVIFEN
{
    /// <summary>
    /// Etiket şablonlarının veri kaynağı: dtEtiket tablosu, MalKabulModel alanları ve ToplamUretim.
    /// </summary>
    public class dtsEtiket : DataSet
    {
        public dtEtiketDataTable dtEtiket { get; } = new dtEtiketDataTable();

        public dtsEtiket()
        {
            DataSetName = "dtsEtiket";
            Tables.Add(dtEtiket);
        }

        public class dtEtiketDataTable : DataTable
        {
            public dtEtiketDataTable() : base("dtEtiket")
            {
                // Miktar, both Carpan columns (matched by prefix) and ToplamUretim are int; the
                // other 14 columns are string.
                foreach (var kolon in new[] { "UrunKodu", "Aciklamasi", "Miktar", "Birim", "Carpan1", "Carpan2", "Segman_Kilit", "Konik_BeadSeat",
                    "Cember_YanHalka", "Sübap", "Hac", "O_Ring", "L_Ring", "Diger", "AmbalajOperatoru", "PaletNo", "Barkod", "ToplamUretim" })
                    Columns.Add(kolon, kolon == "Miktar" || kolon.StartsWith("Carpan") || kolon == "ToplamUretim" ? typeof(int) : typeof(string));
            }

            public DataRow AdddtEtiketRow(string UrunKodu, string Aciklamasi, int Miktar, string Birim, int Carpan1, int Carpan2,
                string Segman_Kilit, string Konik_BeadSeat, string Cember_YanHalka, string Sübap, string Hac, string O_Ring, string L_Ring,
                string Diger, string AmbalajOperatoru, string PaletNo, string Barkod, int ToplamUretim)
            {
                // Values are matched to columns by position only. A column added above without a
                // matching argument here shifts every later value.
                return Rows.Add(UrunKodu, Aciklamasi, Miktar, Birim, Carpan1, Carpan2, Segman_Kilit, Konik_BeadSeat, Cember_YanHalka,
                    Sübap, Hac, O_Ring, L_Ring, Diger, AmbalajOperatoru, PaletNo, Barkod, ToplamUretim);
            }
        }
    }
}
