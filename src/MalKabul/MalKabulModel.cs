/*
 * Holds one goods-receipt line: product and unit IDs, quantity, two multipliers, text fields for
 * part details, packing operator, pallet and barcode, plus the receipt and line IDs it belongs to.
 */
using DORVIFEN.Parametreler;

namespace DORVIFEN.MalKabul
{
    public class MalKabulModel
    {
        public int UrunID { get; set; }
        public int BirimID { get; set; }
        /// <summary>
        /// Both multipliers and SatirID can only be set inside this assembly.
        /// </summary>
        public int Carpan1 { get; internal set; }
        public int Carpan2 { get; internal set; }
        public object BarkodBas { get; set; }
        public string UrunKodu { get; set; }
        public string Aciklamasi { get; set; }
        public int Miktar { get; set; }
        public string Birim { get; set; }
        public string Segman_Kilit { get; set; }
        public string Konik_BeadSeat { get; set; }
        public string Cember_YanHalka { get; set; }
        public string Sübap { get; set; }
        public string Hac { get; set; }
        public string O_Ring { get; set; }
        public string L_Ring { get; set; }
        public string Diger { get; set; }
        public string AmbalajOperatoru { get; set; }
        public string PaletNo { get; set; }
        public string Barkod { get; set; }
        /// <summary>
        /// Computed on each read, never stored: Miktar 12 with Carpan2 4 gives 48; Carpan1 takes no
        /// part.
        /// </summary>
        public int ToplamUretim { get { return Miktar * Carpan2; } }
        public object SistemdenKaldir { get; set; }
        public int FisID { get; set; }
        public int SatirID { get; internal set; }
        public string Kombo { get; internal set; }

    }
}
