/*
 * Extension helpers that turn loosely typed values, such as database results, into int or string
 * with a default in place of an exception, plus small string and date helpers.
 */
using System;

namespace MyLibrary
{
    public static class MyExtension
    {
        /// <summary>
        /// Sayıya çevrilemeyen değerler (null, DBNull, boş ya da sayı olmayan metin) 0 döner.
        /// </summary>
        public static int _ToIntegerR(this object deger)
        {
            try
            {
                // Overflow also gives 0, as with "3000000000". Doubles round to even, so 2.5 gives
                // 2 and 3.5 gives 4.
                return Convert.ToInt32(deger);
            }
            catch
            {
                return 0;
            }
        }

        public static string _ToString(this object deger)
        {
            return deger == null || deger == DBNull.Value ? "" : deger.ToString();
        }

        public static bool _ToStringIsEmpty(this string deger)
        {
            return string.IsNullOrWhiteSpace(deger);
        }

        public static DateTime _ToDateTimeOnly(this DateTime deger)
        {
            return deger.Date;
        }
    }
}
