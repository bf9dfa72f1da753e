/*
 * Runs SQL Server commands on one shared instance, opening a new connection per call and disposing
 * it before the call returns. Each public method lets KomutOlustur build the command, bind the
 * parameters and open the connection. The method then runs the command and turns any failure into
 * the out Exception plus a fallback value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace MyLibrary
{
    /// <summary>
    /// SQL Server bağlantı işlemleri. Hata olduğunda exp doldurulur, başarılı işlemde null olur.
    /// </summary>
    public class MyConnect
    {
        /// <summary>
        /// Lazy in its default mode builds the instance at most once, even if several threads read
        /// Instance for the first time at the same moment.
        /// </summary>
        static Lazy<MyConnect> lazy = new Lazy<MyConnect>(() => new MyConnect());
        public static MyConnect Instance { get { return lazy.Value; } }

        /// <summary>
        /// No method here writes this field. It changes only when a caller passes it as the out
        /// argument, since each method's out parameter hides it.
        /// </summary>
        public Exception exp;

        public class KomutArgumanlari
        {
            public string ParametreAdi { get; set; }
            public object Parametre { get; set; }
        }

        SqlCommand KomutOlustur(SqlConnection baglanti, string sorgu, CommandType tipi, int zamanAsimi, KomutArgumanlari[] argumanlar)
        {
            SqlCommand komut = new SqlCommand(sorgu, baglanti) { CommandType = tipi, CommandTimeout = zamanAsimi };
            // Null values are sent as DBNull.Value, which is SQL NULL, because ADO.NET treats a
            // parameter whose value is null as not supplied.
            foreach (var item in argumanlar)
                komut.Parameters.AddWithValue(item.ParametreAdi, item.Parametre ?? DBNull.Value);
            // The connection is opened last, after binding. The caller's using block around the
            // connection closes it.
            baglanti.Open();
            return komut;
        }

        /// <summary>
        /// Sorgunun sonucunu DataTable olarak döndürür. Hata olursa boş tablo döner.
        /// </summary>
        public DataTable ExecuteReader(string baglanti, string sorgu, CommandType tipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] argumanlar)
        {
            DataTable dt = new DataTable();
            exp = null;
            try
            {
                using (var con = new SqlConnection(baglanti))
                using (var reader = KomutOlustur(con, sorgu, tipi, zamanAsimi, argumanlar).ExecuteReader())
                    dt.Load(reader);
            }
            catch (Exception ex)
            {
                exp = ex;
                // A fresh table drops any rows that were loaded before the failure.
                dt = new DataTable();
            }
            return dt;
        }

        /// <summary>
        /// Etkilenen satır sayısını döndürür. Hata olursa -1 döner.
        /// </summary>
        public int ExecuteNonQuery(string baglanti, string sorgu, CommandType tipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] argumanlar)
        {
            exp = null;
            try
            {
                using (var con = new SqlConnection(baglanti))
                    return KomutOlustur(con, sorgu, tipi, zamanAsimi, argumanlar).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                exp = ex;
                return -1;
            }
        }

        /// <summary>
        /// İlk satırın ilk kolonunu int olarak döndürür. Satır yoksa, değer NULL ise ya da hata olursa 0 döner.
        /// </summary>
        public int ExecuteScalar_Int(string baglanti, string sorgu, CommandType tipi, int zamanAsimi, out Exception exp, params KomutArgumanlari[] argumanlar)
        {
            exp = null;
            try
            {
                // No row, a NULL value or a non-numeric value gives 0 here, just as an error does,
                // so only exp tells them apart.
                using (var con = new SqlConnection(baglanti))
                    return KomutOlustur(con, sorgu, tipi, zamanAsimi, argumanlar).ExecuteScalar()._ToIntegerR();
            }
            catch (Exception ex)
            {
                exp = ex;
                return 0;
            }
        }

        /// <summary>
        /// Bağlantıyı açıp kapatır; açılabildiyse true döner.
        /// </summary>
        public bool ConnectionControl(string baglanti, out Exception exp)
        {
            exp = null;
            try
            {
                using (var con = new SqlConnection(baglanti))
                    con.Open();
                return true;
            }
            catch (Exception ex)
            {
                exp = ex;
                return false;
            }
        }
    }
}
