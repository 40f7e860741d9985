/*
 * Converts between Gregorian DateTime values and the Persian solar calendar through
 * PersianCalendar, producing slash-separated, compact and text forms with Persian month and
 * weekday names, and parsing year/month/day strings back. The text forms call ToPersianDate and
 * split its output, and the year-month helpers slice the same format by character position. Most
 * methods catch every exception and return null, an empty string, 0 or false instead of throwing.
 */
using System;
using System.Globalization;

namespace Rose.Common.Utils
{
    public class DateUtil
    {
        /// <summary>
        /// تاریخ به صورت شمسی سال/ماه/روز 1393/01/05
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ToPersianDate(DateTime dt)
        {
            try
            {
                // Month and day are padded to two digits but the year is not, so the result is
                // year/MM/dd. Values outside PersianCalendar's supported range throw inside the
                // try and give null.
                PersianCalendar pc = new PersianCalendar();
                string day = pc.GetDayOfMonth(dt).ToString().PadLeft(2, '0');
                string month = pc.GetMonth(dt).ToString().PadLeft(2, '0');
                string year = pc.GetYear(dt).ToString();
                return year + "/" + month + "/" + day;
            }
            catch
            {
                return null;
            }


        }

        public static string ToPersianDateTime(DateTime dt)
        {
            try
            {
                var pc = new PersianCalendar();
                var day = pc.GetDayOfMonth(dt).ToString().PadLeft(2, '0');
                var month = pc.GetMonth(dt).ToString().PadLeft(2, '0');
                var year = pc.GetYear(dt).ToString();

                // Hours come from the 24-hour clock. Seconds are left out, and two spaces separate
                // the date from the time, as in yyyy/MM/dd  HH:mm.
                var hour = dt.Hour.ToString();
                var minute = dt.Minute.ToString();
                // Testing the length of the text works the same as testing the number:
                // single-digit values get a leading zero, so minute 5 becomes "05".
                if (dt.Minute.ToString().Length == 1) minute = "0" + dt.Minute;
                if (dt.Hour.ToString().Length == 1) hour = "0" + dt.Hour;
                
                return year + "/" + month + "/" + day + "  " + hour + ":" + minute;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// تاریخ به صورت شمسی با فرمت سالماهروز بدون اسلش /
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ToPersianDateNoSign(DateTime dt)
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                string day = pc.GetDayOfMonth(dt).ToString().PadLeft(2, '0');
                string month = pc.GetMonth(dt).ToString().PadLeft(2, '0');
                string year = pc.GetYear(dt).ToString();
                // Same parts as ToPersianDate with no separators, so a four-digit year gives eight
                // characters in the form yyyyMMdd.
                return year + month + day;
            }
            catch
            {
                return null;
            }


        }

        public static string ToPersianDateTimeNoSign(DateTime dt)
        {
            try
            {
                var pc = new PersianCalendar();
                var day = pc.GetDayOfMonth(dt).ToString().PadLeft(2, '0');
                var month = pc.GetMonth(dt).ToString().PadLeft(2, '0');
                var year = pc.GetYear(dt).ToString();
                var hour = dt.Hour.ToString();
                var minute = dt.Minute.ToString();
                var second = dt.Second.ToString();
                if (dt.Minute.ToString().Length == 1) minute = "0" + dt.Minute;
                if (dt.Second.ToString().Length == 1) second = "0" + dt.Second;
                if (dt.Hour.ToString().Length == 1) hour = "0" + dt.Hour;

                // A four-digit year gives fourteen fixed-width characters, yyyyMMddHHmmss, so
                // values of this form sort in time order when compared as plain strings.
                return year + month + day + hour + minute + second;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// تاریخ به صورت متنی فارسی
        /// ورودی به صورت 1393/01/05
        /// </summary>
        /// <param name="dt">1393/01/05</param>
        /// <returns>جمعه 5 فروردین 1393</returns>
        public static string ToPersianDateTextMonth(DateTime dt)
        {
            try
            {
                // The month is read back from ToPersianDate's text, so this depends on its
                // two-digit padding. If that call returns null, Split throws and the catch returns
                // null.
                var pd = ToPersianDate(dt);
                var arr = pd.Split('/');
                var month = arr[1];
                var day = GetPersianDay(dt);
                var monthStr = "";
                // PersianCalendar months run from 1 to 12, so one of these cases always matches
                // the padded month.
                switch (month)
                {
                    case "01":
                        monthStr = "فروردین";
                        break;
                    case "02":
                        monthStr = "اردیبهشت";
                        break;
                    case "03":
                        monthStr = "خرداد";
                        break;
                    case "04":
                        monthStr = "تیر";
                        break;
                    case "05":
                        monthStr = "مرداد";
                        break;
                    case "06":
                        monthStr = "شهریور";
                        break;
                    case "07":
                        monthStr = "مهر";
                        break;
                    case "08":
                        monthStr = "آبان";
                        break;
                    case "09":
                        monthStr = "آذر";
                        break;
                    case "10":
                        monthStr = "دی";
                        break;
                    case "11":
                        monthStr = "بهمن";
                        break;
                    case "12":
                        monthStr = "اسفند";
                        break;
                }
                // The order is weekday name, day number, month name, then year. Convert.ToInt32
                // drops the padding, so day "05" appears as 5.
                return day + " " + Convert.ToInt32(arr[2]) + " " + monthStr + " " +
                       arr[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// تاریخ به صورت متتی شامل ماه و سال
        /// ورودی به صورت 1393/01/05
        /// </summary>
        /// <param name="dt">1393/01/05</param>
        /// <returns>فروردین 1393</returns>
        public static string ToPersianDateTextMonthYear(DateTime dt)
        {
            try
            {
                // Reuses ToPersianDate and the same month table, returning only the month name, a
                // space and the year.
                var pd = ToPersianDate(dt);
                var arr = pd.Split('/');
                var month = arr[1];
                var monthStr = "";
                switch (month)
                {
                    case "01":
                        monthStr = "فروردین";
                        break;
                    case "02":
                        monthStr = "اردیبهشت";
                        break;
                    case "03":
                        monthStr = "خرداد";
                        break;
                    case "04":
                        monthStr = "تیر";
                        break;
                    case "05":
                        monthStr = "مرداد";
                        break;
                    case "06":
                        monthStr = "شهریور";
                        break;
                    case "07":
                        monthStr = "مهر";
                        break;
                    case "08":
                        monthStr = "آبان";
                        break;
                    case "09":
                        monthStr = "آذر";
                        break;
                    case "10":
                        monthStr = "دی";
                        break;
                    case "11":
                        monthStr = "بهمن";
                        break;
                    case "12":
                        monthStr = "اسفند";
                        break;
                }
                return monthStr + " " + arr[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// روز هفته به صورت متنی
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>"یکشنبه" یا "دوشنبه" یا "سه شنبه" یا "چهارشنبه" یا "پنج شنبه" یا "جمعه" یا "شنبه"</returns>
        public static string GetPersianDay(DateTime dt)
        {
            try
            {
                var day = dt.DayOfWeek;
                var dayName = "";
                // The switch covers all seven DayOfWeek values, so dayName is never left empty.
                switch (day)
                {
                    case DayOfWeek.Sunday:
                        dayName = "یکشنبه";
                        break;
                    case DayOfWeek.Monday:
                        dayName = "دوشنبه";
                        break;
                    case DayOfWeek.Tuesday:
                        dayName = "سه شنبه";
                        break;
                    case DayOfWeek.Wednesday:
                        dayName = "چهارشنبه";
                        break;
                    case DayOfWeek.Thursday:
                        dayName = "پنج شنبه";
                        break;
                    case DayOfWeek.Friday:
                        dayName = "جمعه";
                        break;
                    case DayOfWeek.Saturday:
                        dayName = "شنبه";
                        break;
                }
                return dayName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// ایندکس روز هفته 1 شنبه - 2 یکشنبه - 3 دوشنبه- 4 سه شنبه - 5 چهارشنبه - 6 پنج شنبه- 7 جمعه
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetPersianDayOfWeek(DateTime dt)
        {
            try
            {
                var day = dt.DayOfWeek;
                var dayInd = 0;
                // Numbers the week from Saturday as 1 through Friday as 7, so Sunday is 2 and
                // Thursday is 6; DayOfWeek itself has Sunday as 0.
                switch (day)
                {
                    case DayOfWeek.Sunday:
                        dayInd = 2;
                        break;
                    case DayOfWeek.Monday:
                        dayInd = 3;
                        break;
                    case DayOfWeek.Tuesday:
                        dayInd = 4;
                        break;
                    case DayOfWeek.Wednesday:
                        dayInd = 5;
                        break;
                    case DayOfWeek.Thursday:
                        dayInd = 6;
                        break;
                    case DayOfWeek.Friday:
                        dayInd = 7;
                        break;
                    case DayOfWeek.Saturday:
                        dayInd = 1;
                        break;
                }
                return dayInd;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// تاریخ شمسی به DateTime میلادی تبدیل می شود<br />
        /// به فرم  «سال/ماه/روز»  دقت لازم بعمل آید که تاریخ صحیح وارد شود
        /// </summary>
        /// <param name="persianDateTime">تاریخ شمسی جهت تبدیل به میلادی</param>
        /// <returns></returns>
        public static DateTime? ToDateTime(String persianDateTime)
        {
            // Persian digits are turned into ASCII digits first, so input typed with Persian
            // numerals parses. Null becomes an empty string, which splits into one part and
            // returns null.
            persianDateTime = changePersianNumbersToEnglish(persianDateTime);
            try
            {
                string[] perscianDates = persianDateTime.Split('/');
                if (perscianDates.Length != 3) return null;
                // int.Parse rejects non-numeric parts and PersianCalendar.ToDateTime rejects
                // out-of-range values such as month 13. Both throw into the catch and give null.
                int[] arrDate = { int.Parse(perscianDates[0]), int.Parse(perscianDates[1]), int.Parse(perscianDates[2]) };
                var pc = new PersianCalendar();
                // The time part of the result is always midnight.
                return pc.ToDateTime(arrDate[0], arrDate[1], arrDate[2], 0, 0, 0, 0);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same parsing as the nullable overload but without the Persian-digit step, so only ASCII
        /// digits parse. When false is returned, dt is left as new DateTime().
        /// </summary>
        public static bool ToDateTime(String persianDateTime, out DateTime dt)
        {
            dt = new DateTime();
            try
            {
                string[] perscianDates = persianDateTime.Split('/');
                if (perscianDates.Length != 3) return false;
                int[] arrDate = { int.Parse(perscianDates[0]), int.Parse(perscianDates[1]), int.Parse(perscianDates[2]) };
                var pc = new PersianCalendar();
                dt = pc.ToDateTime(arrDate[0], arrDate[1], arrDate[2], 0, 0, 0, 0);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the Persian year, month and day as numbers and returns null for any combination
        /// PersianCalendar rejects, such as month 0 or day 32.
        /// </summary>
        public static DateTime? ToDateTime(int y, int m, int d)
        {
            var pc = new PersianCalendar();
            try
            {
                return pc.ToDateTime(y, m, d, 0, 0, 0, 0);
            }
            catch
            {
                return null;
            }
        }

        public static string GetPersianYM(DateTime dt)
        {
            try
            {
                // Formats the value with ToPersianDate and passes the text to the string overload,
                // which slices it by position.
                var persianDate = ToPersianDate(dt);
                return GetPersianYM(persianDate);
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetPersianYM(string pdate)
        {
            try
            {
                // Expects yyyy/MM text: characters 0 to 3 are the year and 5 to 6 the month,
                // joined as yyyyMM. Text too short for either slice throws and gives an empty
                // string.
                return string.Format("{0}{1}", pdate.Substring(0, 4), pdate.Substring(5, 2));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the local clock through DateTime.Now.
        /// </summary>
        public static string GetCurrentTimeString()
        {
            return ToTimeString(DateTime.Now);
        }
        /// <summary>
        /// Each part is padded to two digits on the 24-hour clock, so hour 9, minute 5 and second 3
        /// give "09:05:03".
        /// </summary>
        public static string ToTimeString(DateTime Date)
        {
            var hour = Date.Hour.ToString();
            var minute = Date.Minute.ToString();
            var second = Date.Second.ToString();
            if (Date.Minute.ToString().Length == 1) minute = "0" + Date.Minute.ToString();
            if (Date.Second.ToString().Length == 1) second = "0" + Date.Second.ToString();
            if (Date.Hour.ToString().Length == 1) hour = "0" + Date.Hour.ToString();
            return hour + ":" + minute + ":" + second;
        }



        /// <summary>
        /// Maps the ten Persian digit characters to ASCII digits one by one and leaves every other
        /// character as it is. Null or empty input returns an empty string.
        /// </summary>
        private static string changePersianNumbersToEnglish(string date)
        {
            if (string.IsNullOrEmpty(date)) return "";
            return date.Replace("۰", "0").Replace("۱", "1").Replace("۲", "2").Replace("۳", "3").Replace("۴", "4").
                Replace("۵", "5").Replace("۶", "6").Replace("۷", "7").Replace("۸", "8").Replace("۹", "9");
        }
    }
}
