/*
 * Holds the company, warehouse and terminal values that clsIstasyonBilgileri fills from the
 * settings file and the database.
 */
namespace DORVIFEN.Parametreler
{
    class clsIstasyonBilgisi
    {
        // firma 
        public int FirmaID { get; set; }
        public string FirmaKodu { get; set; }
        public string FirmaBilgisi { get; set; }


        //ambar
        public int AmbarID { get; set; }
        public string AmbarKodu { get; set; }
        public string AmbarBilgisi { get; set; }


        public int TerminalID { get; set; }
    }
}
