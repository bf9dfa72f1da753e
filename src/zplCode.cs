/*
 * Builds ZPL label text for two kinds of product card and sends it raw to a printer chosen from
 * the printing settings. UretimYazdir prints one record as a grid of fields with a QR code and an
 * RFID write. ParcaUretimYazdir prints a list of records as a table with one row group per record.
 * Descriptions are wrapped by helpers that keep their working state in the instance fields result,
 * text1 and text2, so the builders expect calls on an instance to run one at a time. _24luCombo
 * separately makes a 24-character hex identifier from the clock.
 */
using MyLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DORVIFEN.MalKabul;
using System;
using System.Collections.Generic;

namespace DORVIFEN
{
    public class zplCode
    {
        #region Singleton
        /// <summary>
        /// Lazy&lt;T&gt; builds the shared instance on first use. The constructor stays public, so
        /// code can still create separate instances, each with its own working fields.
        /// </summary>
        public static zplCode Instance { get { return lazy.Value; } }
        private static Lazy<zplCode> lazy = new Lazy<zplCode>(() => new zplCode());
        #endregion
        public zplCode()
        {

        }
        public void UretimYazdir(MalKabulModel kayit)
        {
            // dosyaOku returns the print settings for the production location, and its Yazici
            // value names the printer that receives the ZPL string.
            Yazdirma.Yazdirma yaz=Yazdirma.YazdirmaIslemi.Instance.dosyaOku(Yazdirma.YazdirmaIslemi.YazdirmaYerleri.Uretim);
            RawPrinterHelper.SendStringToPrinter(yaz.Yazici, UretimEtiketTasarla(kayit));
        }
        public void ParcaUretimYazdir(List<MalKabulModel> kayit)
        {
            Yazdirma.Yazdirma yaz = Yazdirma.YazdirmaIslemi.Instance.dosyaOku(Yazdirma.YazdirmaIslemi.YazdirmaYerleri.Parca);
            RawPrinterHelper.SendStringToPrinter(yaz.Yazici, ParcaEtiketTasarla(kayit));
        }

        /// <summary>
        /// Each model takes as many 40-dot rows as its description has 20-character chunks. Code,
        /// quantity and multiplier are printed once, on that group's middle row. Column lines are
        /// drawn last, because their height is only known after all rows are counted.
        /// </summary>
        private string ParcaEtiketTasarla(List<MalKabulModel> models)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The first ^XA…^XZ block is a setup format: media, print rate, darkness and encoding.
            // ^JUS saves these on the printer before the label format that starts at ^XA below.
            sb.AppendLine("^XA");
            sb.AppendLine("~TA000");
            sb.AppendLine("~JSN");
            sb.AppendLine("^LT0");
            sb.AppendLine("^MNW");
            sb.AppendLine("^MTT");
            sb.AppendLine("^PON");
            sb.AppendLine("^PMN");
            sb.AppendLine("^LH0,0");
            sb.AppendLine("^JMA");
            sb.AppendLine("^PR4,4");
            sb.AppendLine("~SD15");
            sb.AppendLine("^JUS");
            sb.AppendLine("^LRN");
            sb.AppendLine("^CI27");
            sb.AppendLine("^PA0,1,1,0");
            sb.AppendLine("^XZ");
            sb.AppendLine("^XA");
            sb.AppendLine("^MMT");
            sb.AppendLine("^PW799");
            sb.AppendLine("^LL1199");
            sb.AppendLine("^LS0");
            // Places a compressed stored graphic at 43,42. Its data is passed through unchanged.
            sb.AppendLine("^FO43,42^GFA,1161,3052,28,:Z64:eJztlr2u2lgUhZeDkCOhyBWiiqBOk/JWGZM3oAhKheC+AQUZN7niRNEoZV6B6eYtgCI9RYoUJPZVGqI0lJbF8Z61/XdtNCjSKDdVDnDYttn+vM7+OQC/x68ak8l4PJ7om9Yks7IzkyEgl8YGCC6NH/hl37aabfXa3A8vvDTuiUcpRy7rCHhsrRhgKXR4JjbnHQeDwZPBwKe5GgwkNQ9Sv+S9ApwXQI8m0A7mDnBV8Qw6qUE/szw5dA4P/UrfCN1wCDcMvwAvw03vI/xK3xG+RHBFUtBa+SkqXjAni35B8Kce6/uOF2MtB+PRz/DYiER+Fb8jn2OLtpUT5aWwdle/5sutaYkkAxBW+ZW853BoDBEseGpe5/nyzTg0ZhD1O93p26EfbuFMw90Myz2m4b6p7+uKfocZ/IQPHZ/xiAquZ8q7ChZNfd8imreR8nwp4qCpeMRj2W4wlW2EmxNca6v45byIUf07Ul5H0jPeHC8DJ+Ohni+ZPp3eZjzU8zPTp9NfEaZ7aCSb+mIu+LtI15NAOef1Apc8xtBp8KgvNf30vfJMfjK/p83iR11pN8rSk3Ib8fua8lqfPM1f74y3QHvRI09Bzpm+1HhJXxc1Ah6c6fuM9qcpeaGWx7KpT0wrXiov5rV1kxfAmQfK44JqbdT1iXlzEOWlxuBpM36ycWa8541Yejxqxk9WuBXlKdA74w1xnfF4qLVR10ef64ynK+o19VHQ85Dx+zzNa7HBO6ClvMTncavgvSp4c9a65ssVrVbBSwp9sXGVl64JfFvEaDNl/OyWUXQt1/O0tFLck5Of8xK4BU9MyUOv5PUynq5lyTNeri9lZiiP2qJOoQ9urm/Pmbx9n4JbhT54OS/385M7P/LcnLcoeFzLecV7H3MmTxsLefSJvSJ+aB9xQ30WE6v117b2WMYP1CfkiVlmPCZZ9LSmLyBPG5nymJyjMl8261h/yqarPPasddmXKKS/Y2vZTMMtZ62/fjgs+8vRj7h8K7Y0znm9m7IeRt2hw57dJZKdu7uAM0ZZDydjtH225DtnmOQP80+nrLGT1tsOjnzQMnFeT6Dtuag/xd2NxNfHLvNz5NT3IaZPvd4v7Uf/tfXJ/e5/Vj/Z1p5Z2ajq72fz/u/+Pr40hj/+z/R7/LzxL2BLWBA=:24C4");
            sb.AppendLine("^FT632,75^A0N,28,28^FH\\^CI31^FD" + DateTime.Now.ToString("dd/MM/yyyy") + "^FS^CI27");
            sb.AppendLine("^FT257,131^A0N,54,53^FH\\^CI31^FDÜRÜN TANITIM KARTI^FS^CI27");
            // y2 is the row height. sayac2 counts rows printed so far across all models and sets
            // each description baseline. sirala is the same total, used for each group's bottom
            // separator. ysabit is the summed height for the column lines.
            int y1 = 0;
            int y2 = 40;
            int ysabit = 0;
            sb.AppendLine("^FO40,158^GB719,0,4^FS");
            int sirala = 0;
            int sayac2 = 0;
            for (int i = 0; i < models.Count; i++)
            {
                // result is an instance field that urunAciklamasiniBol fills, so it must be
                // cleared before each model. liste refers to the same list, not a copy.
                result.Clear();
                urunAciklamasiniBol(models[i].Aciklamasi);
                sirala += result.Count;
                var liste = result;
                // cift is true for an even chunk count. arasayi is the middle row: 4 chunks give 2,
                // and 3 chunks also give 2.
                bool cift = liste.Count % 2 == 0;
                int arasayi = cift ? liste.Count / 2 : ((liste.Count - 1) / 2) + 1;
                for (int z = 0; z < liste.Count; z++)
                {
                    if (cift)
                    {
                        // For an even count, the shared baseline is pushed 24 dots below the upper
                        // middle row, between the two middle rows. Example: first model with 2
                        // chunks, arasayi 1, gives y1 = 158+40-4+24 = 218.
                        if (z + 1 == arasayi) y1 = (158 + (y2 * (sayac2 + 1))) - 4 + 24;
                    }
                    else
                    {
                        // For an odd count, the shared fields sit on the middle chunk's baseline.
                        // Example: a single chunk on the first model gives y1 = 194.
                        if (z + 1 == arasayi) y1 = (158 + (y2 * (sayac2 + 1))) - 4;
                    }

                    // sayac2 is incremented inside the expression, so the first row's baseline is
                    // 158+40-4 = 194 and each later row is 40 lower.
                    sb.AppendLine("^FT202," + (158 + (y2 * (sayac2 += 1)) - 4) + "^A0N,28,28^FH\\^CI31^FD" + liste[z] + "^FS^CI27");
                }

                sb.AppendLine("^FT48," + y1 + "^A0N,28,28^FH\\^CI31^FD" + models[i].UrunKodu + "^FS^CI27");
                sb.AppendLine("^FT599," + y1 + "^A0N,28,28^FH\\^CI31^FD" + models[i].Miktar + "^FS^CI27");
                sb.AppendLine("^FT703," + y1 + "^A0N,28,28^FH\\^CI31^FD" + models[i].Carpan2 + "P^FS^CI27");
                // Draws the separator under this model's rows at the running total. Example: 2
                // rows, then 1 row, put lines at 238 and 278.
                sb.AppendLine("^FO40," + (158 + (y2 * sirala)) + "^GB719,0,4^FS");
                ysabit += (liste.Count * y2);
            }

            // Vertical lines run from 160 for ysabit dots. With 3 rows in total they are 120 tall.
            // The x positions fall between the code, description, quantity and multiplier columns.
            sb.AppendLine("^FO38,160^GB0," + ysabit + ",4^FS");
            sb.AppendLine("^FO190,160^GB0," + ysabit + ",4^FS");
            sb.AppendLine("^FO557,160^GB0," + ysabit + ",4^FS");
            sb.AppendLine("^FO661,160^GB0," + ysabit + ",4^FS");
            sb.AppendLine("^FO757,160^GB0," + ysabit + ",4^FS");


            // The signature box has a fixed position and size, whatever the number of table rows.
            sb.AppendLine("^FO40,957^GB719,202,4^FS");
            sb.AppendLine("^FT52,998^A0N,23,23^FH\\^CI31^FDIMZA^FS^CI31");
            sb.AppendLine("^PQ1,0,1,Y");
            sb.AppendLine("^XZ");
            return sb.ToString();
        }

        /// <summary>
        /// Splits a description into consecutive chunks of at most 20 characters, appending each to
        /// result and recursing on the remainder. Example: 45 characters give chunks of 20, 20 and
        /// 5. A null argument throws at Length.
        /// </summary>
        private void urunAciklamasiniBol(string aciklamasi)
        {
            int sabit = 20;
            string parcala = aciklamasi.Length <= sabit ? aciklamasi : aciklamasi.Substring(0, sabit);
            result.Add(parcala);
            // Replace removes the chunk text wherever it occurs in the remaining description, not
            // only at the start.
            if (parcala.Length > 0) aciklamasi = aciklamasi.Replace(parcala, "");
            if (!aciklamasi._ToStringIsEmpty()) urunAciklamasiniBol(aciklamasi);
        }
        private List<string> result = new List<string>();

        /// <summary>
        /// Builds a single-record label: a header, a code row, a three-line description, five rows
        /// of two label/value pairs, operator and signature rows, the large quantity, a QR code and
        /// an RFID write.
        /// </summary>
        private string UretimEtiketTasarla(MalKabulModel kayit)
        {
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("^XA");
            sb.AppendLine("~TA000");
            sb.AppendLine("~JSN");
            sb.AppendLine("^LT0");
            sb.AppendLine("^MNW");
            sb.AppendLine("^MTT");
            sb.AppendLine("^PON");
            sb.AppendLine("^PMN");
            sb.AppendLine("^LH0,0");
            sb.AppendLine("^JMA");
            sb.AppendLine("^PR4,4");
            sb.AppendLine("~SD15");
            sb.AppendLine("^JUS");
            sb.AppendLine("^LRN");
            sb.AppendLine("^CI31");
            sb.AppendLine("^PA0,1,1,0");
            // ^RS sets up the RFID encoder, which the ^RFW write later in this format relies on.
            sb.AppendLine("^RS8,,,3");
            sb.AppendLine("^XZ");
            sb.AppendLine("^XA");
            sb.AppendLine("^MMT");
            sb.AppendLine("^PW799");
            sb.AppendLine("^LL1199");
            sb.AppendLine("^LS0");
            sb.AppendLine("^FO43,42^GFA,1161,3052,28,:Z64:eJztlr2u2lgUhZeDkCOhyBWiiqBOk/JWGZM3oAhKheC+AQUZN7niRNEoZV6B6eYtgCI9RYoUJPZVGqI0lJbF8Z61/XdtNCjSKDdVDnDYttn+vM7+OQC/x68ak8l4PJ7om9Yks7IzkyEgl8YGCC6NH/hl37aabfXa3A8vvDTuiUcpRy7rCHhsrRhgKXR4JjbnHQeDwZPBwKe5GgwkNQ9Sv+S9ApwXQI8m0A7mDnBV8Qw6qUE/szw5dA4P/UrfCN1wCDcMvwAvw03vI/xK3xG+RHBFUtBa+SkqXjAni35B8Kce6/uOF2MtB+PRz/DYiER+Fb8jn2OLtpUT5aWwdle/5sutaYkkAxBW+ZW853BoDBEseGpe5/nyzTg0ZhD1O93p26EfbuFMw90Myz2m4b6p7+uKfocZ/IQPHZ/xiAquZ8q7ChZNfd8imreR8nwp4qCpeMRj2W4wlW2EmxNca6v45byIUf07Ul5H0jPeHC8DJ+Ohni+ZPp3eZjzU8zPTp9NfEaZ7aCSb+mIu+LtI15NAOef1Apc8xtBp8KgvNf30vfJMfjK/p83iR11pN8rSk3Ib8fua8lqfPM1f74y3QHvRI09Bzpm+1HhJXxc1Ah6c6fuM9qcpeaGWx7KpT0wrXiov5rV1kxfAmQfK44JqbdT1iXlzEOWlxuBpM36ycWa8541Yejxqxk9WuBXlKdA74w1xnfF4qLVR10ef64ynK+o19VHQ85Dx+zzNa7HBO6ClvMTncavgvSp4c9a65ssVrVbBSwp9sXGVl64JfFvEaDNl/OyWUXQt1/O0tFLck5Of8xK4BU9MyUOv5PUynq5lyTNeri9lZiiP2qJOoQ9urm/Pmbx9n4JbhT54OS/385M7P/LcnLcoeFzLecV7H3MmTxsLefSJvSJ+aB9xQ30WE6v117b2WMYP1CfkiVlmPCZZ9LSmLyBPG5nymJyjMl8261h/yqarPPasddmXKKS/Y2vZTMMtZ62/fjgs+8vRj7h8K7Y0znm9m7IeRt2hw57dJZKdu7uAM0ZZDydjtH225DtnmOQP80+nrLGT1tsOjnzQMnFeT6Dtuag/xd2NxNfHLvNz5NT3IaZPvd4v7Uf/tfXJ/e5/Vj/Z1p5Z2ajq72fz/u/+Pr40hj/+z/R7/LzxL2BLWBA=:24C4");
            sb.AppendLine("^FT632,75^A0N,28,28^FH\\^CI31^FD" + DateTime.Now.ToString("dd/MM/yyyy") + "^FS^CI31");
            sb.AppendLine("^FT257,131^A0N,54,53^FH\\^CI31^FDÜRÜN TANITIM KARTI^FS^CI31");

            sb.AppendLine("^FT51,242^A0N,56,56^FH\\^CI31^FDJANT NO^FS^CI31");
            sb.AppendLine("^FT305,242^A0N,56,56^FH\\^CI31^FD" + kayit.UrunKodu + "^FS^CI31");


            sb.AppendLine("^FT51,401^A0N,56,56^FH\\^CI31^FDJANT ADI^FS^CI31");
            // The assignments to text1 and text2 must happen in this order. Bol2 reads text1, and
            // Bol3 reads text1 and text2, to strip the lines already printed.
            sb.AppendLine("^FT292,373^A0N,28,28^FH\\^CI31^FD" + (text1 = Bol1(kayit.Aciklamasi)) + "^FS^CI31");
            sb.AppendLine("^FT292,408^A0N,28,28^FH\\^CI31^FD" + (text2 = Bol2(kayit.Aciklamasi)) + "^FS^CI31");
            sb.AppendLine("^FT292,443^A0N,28,28^FH\\^CI31^FD" + (text3 = Bol3(kayit.Aciklamasi)) + "^FS^CI31");

            sb.AppendLine("^FT52,538^A0N,23,23^FH\\^CI31^FDSEGMAN / KILIT^FS^CI31");
            sb.AppendLine("^FT322,538^A0N,23,91^FH\\^CI31^FD" + kayit.Segman_Kilit + "^FS^CI31");
            sb.AppendLine("^FT412,538^A0N,23,23^FH\\^CI31^FDHAÇ^FS^CI31");
            sb.AppendLine("^FT685,538^A0N,23,91^FH\\^CI31^FD" + kayit.Hac + "^FS^CI31");
            sb.AppendLine("^FT52,634^A0N,23,23^FH\\^CI31^FDKONIK / BEAD SEAT^FS^CI31");
            sb.AppendLine("^FT322,634^A0N,23,91^FH\\^CI31^FD" + kayit.Konik_BeadSeat + "^FS^CI31");
            sb.AppendLine("^FT412,634^A0N,23,23^FH\\^CI31^FDO-RING^FS^CI31");
            sb.AppendLine("^FT685,634^A0N,23,91^FH\\^CI31^FD" + kayit.O_Ring + "^FS^CI31");
            sb.AppendLine("^FT52,730^A0N,23,23^FH\\^CI31^FDÇEMBER / YAN HALKA^FS^CI31");
            sb.AppendLine("^FT322,730^A0N,23,91^FH\\^CI31^FD" + kayit.Cember_YanHalka + "^FS^CI31");
            sb.AppendLine("^FT412,730^A0N,23,23^FH\\^CI31^FDL-RING^FS^CI31");
            sb.AppendLine("^FT685,730^A0N,23,91^FH\\^CI31^FD" + kayit.L_Ring + "^FS^CI31");
            sb.AppendLine("^FT52,826^A0N,23,23^FH\\^CI31^FDSÜBAP^FS^CI31");
            sb.AppendLine("^FT322,826^A0N,23,91^FH\\^CI31^FD" + kayit.Sübap + "^FS^CI31");
            sb.AppendLine("^FT412,826^A0N,23,23^FH\\^CI31^FDDIGER^FS^CI31");
            sb.AppendLine("^FT685,826^A0N,23,23^FH\\^CI31^FD" + kayit.Diger + "^FS^CI31");
            sb.AppendLine("^FT52,922^A0N,23,23^FH\\^CI31^FDAMBALAJ OPRT^FS^CI31");
            // These replacements swap certain Turkish letters in the operator name for plain
            // letters. A null operator name throws here.
            sb.AppendLine("^FT322,922^A0N,23,23^FH\\^CI31^FD" + kayit.AmbalajOperatoru.Replace("İ", "i").Replace("Ğ", "G").Replace("ı", "i") + "^FS^CI31");
            sb.AppendLine("^FT52,998^A0N,23,23^FH\\^CI31^FDIMZA^FS^CI31");

            sb.AppendLine("^FT292,998^A0N,23,23^FH\\^CI31^FDADET^FS^CI31");
            // The multiplier is printed as the large quantity under the ADET heading.
            sb.AppendLine("^FT349,1114^A0N,114,114^FH\\^CI31^FD" + kayit.Carpan2 + "^FS^CI31");


            // Draws the outer frame and the vertical divider at x 278 between captions and values.
            // The horizontal lines below mark the row bands, and the lines at 398 and 638 split
            // the paired rows from 480 to 864.
            sb.AppendLine("^FO40,160^GB719,999,4^FS");
            sb.AppendLine("^FO278,160^GB0,999,4^FS");

            
            sb.AppendLine("^FO40,278^GB719,0,4^FS");
            sb.AppendLine("^FO40,478^GB719,0,4^FS");
            sb.AppendLine("^FO40,573^GB719,0,4^FS");
            sb.AppendLine("^FO398,480^GB0,384,4^FS");
            sb.AppendLine("^FO40,669^GB719,0,4^FS");
            sb.AppendLine("^FO40,765^GB719,0,4^FS");
            sb.AppendLine("^FO40,861^GB719,0,4^FS");
            sb.AppendLine("^FO638,480^GB0,384,4^FS");
            sb.AppendLine("^FO40,957^GB719,0,4^FS");



            // QR code at 563,1167. The LA, prefix in the field data carries the error-correction
            // and input-mode settings ahead of Barkod.
            sb.AppendLine("^FT563,1167^BQN,2,8");
            sb.AppendLine("^FH\\^FDLA," + kayit.Barkod + "^FS");
            sb.AppendLine("^FO529,959^GB0,200,4^FS");
            // Writes Kombo to the RFID tag in hex format. The next line prints the same value as
            // readable text.
            sb.AppendLine("^RFW,H,2,6,1^FD" + kayit.Kombo + "^FS");
            sb.AppendLine("^FT52,1176^A0N,20,20^FH\\^CI28^FDRFID: " + kayit.Kombo + "^FS^CI31");
            sb.AppendLine("^PQ1,0,1,Y");
            sb.AppendLine("^XZ");

            return sb.ToString();
        }
        /// <summary>
        /// Counts clock ticks from the epoch in the code to now and formats them as uppercase hex.
        /// The digit count grows slowly over time.
        /// </summary>
        static string id_new
        {
            get
            {
                DateTime epoch = new DateTime(2020, 1, 1);
                var elapsedTicks = DateTime.Now.ToUniversalTime().Ticks - epoch.Ticks;

                return elapsedTicks.ToString("X");
            }

        }
        /// <summary>
        /// Concatenates id_new readings until the string is longer than 24 characters, then keeps
        /// the first 24. Example: readings of 14 hex digits give 28 characters after two passes,
        /// cut to 24.
        /// </summary>
        public static string _24luCombo
        {
            get
            {
                string x= string.Empty;
                do
                {
                    x+= id_new;
                } while (!(x.Length > 24));

                return x.Substring(0, 24);
            }

        }
        /// <summary>
        /// Returns the first line of at most 30 characters, breaking on a word boundary. If
        /// character 30 is a space, the first 30 are used trimmed. Otherwise the scan goes back to
        /// the last space in the first 30 and cuts before it, so a space at index 25 yields 25
        /// characters. With no space in the first 30 it returns empty. Text of 30 characters or
        /// fewer is returned whole.
        /// </summary>
        private string Bol1(string text)
        {
            if(text.Length>30)
            {
                if (text.Substring(30, 1) == " ")
                {
                    return text.Substring(0, 30).Trim();
                }
                else
                {
                    char[] sp = text.Substring(0, 30).ToCharArray();
                    for (int i = sp.Length-1 ; i >-1; i--)
                    {
                        if (sp[i] == ' ')
                        {
                            return text.Substring(0, i).Trim();
                        }
                    }
                    return string.Empty;
                }
                    
            }
            return text;
        }
        /// <summary>
        /// Removes text1 from the description and then applies the same 30-character word-boundary
        /// rule to get the second line. If text1 is empty, the full description is used.
        /// </summary>
        private string Bol2(string text)
        {
            if (text1.Length > 0) text = text.Replace(text1, "");
            if (text.Length > 30)
            {
                if (text.Substring(30, 1) == " ")
                {
                    return text.Substring(0, 30).Trim();
                }
                else
                {
                    char[] sp = text.Substring(0, 30).ToCharArray();
                    for (int i = sp.Length - 1; i > -1; i--)
                    {
                        if (sp[i] == ' ')
                        {
                            return text.Substring(0, i).Trim();
                        }
                    }
                    return string.Empty;
                }

            }
            return text;
        }
        /// <summary>
        /// Returns whatever remains after removing the first two lines, trimmed and with no length
        /// limit, so long descriptions can overflow the third line.
        /// </summary>
        private string Bol3(string text)
        {
            if (text1.Length > 0) text = text.Replace(text1, "");
            if (text.Length > 0 && text2.Length > 0) text = text.Replace(text2, "");
            return text.Trim();
        }

        string text1 = string.Empty; string text2 = string.Empty; string text3 = string.Empty;
    }
}
