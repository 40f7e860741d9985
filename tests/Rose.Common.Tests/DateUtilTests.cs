/*
 * Checks DateUtil's conversions between DateTime and Persian-calendar text against one known date.
 * It covers each output format, zero padding and weekday numbers counted from Saturday. It also
 * covers parsing of Persian and Latin digits, and the null, false or empty results for malformed
 * input.
 */
using Rose.Common.Utils;
using System;
using Xunit;

namespace Rose.Common.Tests
{
    public class DateUtilTests
    {
        // Tuesday 25 March 2014 is 5 Farvardin 1393.
        static readonly DateTime Known = new DateTime(2014, 3, 25, 14, 7, 9);

        [Fact]
        public void A_known_date_in_each_Persian_form()
        {
            Assert.Equal("1393/01/05", DateUtil.ToPersianDate(Known));
            // Two spaces separate the date from the time, and this form drops the seconds.
            Assert.Equal("1393/01/05  14:07", DateUtil.ToPersianDateTime(Known));
            Assert.Equal("13930105", DateUtil.ToPersianDateNoSign(Known));
            // Year, month, day, hour, minute and second are joined with no separators: 1393 01 05
            // 14 07 09.
            Assert.Equal("13930105140709", DateUtil.ToPersianDateTimeNoSign(Known));
            Assert.Equal("سه شنبه 5 فروردین 1393", DateUtil.ToPersianDateTextMonth(Known));
            Assert.Equal("فروردین 1393", DateUtil.ToPersianDateTextMonthYear(Known));
            Assert.Equal("سه شنبه", DateUtil.GetPersianDay(Known));
            Assert.Equal("14:07:09", DateUtil.ToTimeString(Known));
            // Only the shape is checked, since the current time changes between runs.
            Assert.Matches("^[0-2][0-9]:[0-5][0-9]:[0-5][0-9]$", DateUtil.GetCurrentTimeString());
        }

        [Fact]
        public void Single_digit_times_are_padded()
        {
            var early = new DateTime(2014, 3, 25, 4, 5, 6);
            Assert.Equal("1393/01/05  04:05", DateUtil.ToPersianDateTime(early));
            Assert.Equal("13930105040506", DateUtil.ToPersianDateTimeNoSign(early));
            Assert.Equal("04:05:06", DateUtil.ToTimeString(early));
        }

        [Fact]
        public void The_Persian_week_starts_on_Saturday()
        {
            // 22 March 2014 is the Saturday before Known, so it counts as 1; Tuesday counts as 4
            // and Friday the 28th as 7.
            Assert.Equal(1, DateUtil.GetPersianDayOfWeek(new DateTime(2014, 3, 22)));
            Assert.Equal(4, DateUtil.GetPersianDayOfWeek(Known));
            Assert.Equal(7, DateUtil.GetPersianDayOfWeek(new DateTime(2014, 3, 28)));
            Assert.Equal("جمعه", DateUtil.GetPersianDay(new DateTime(2014, 3, 28)));
        }

        [Fact]
        public void ToDateTime_reads_Persian_and_Latin_digits()
        {
            Assert.Equal(Known.Date, DateUtil.ToDateTime("۱۳۹۳/۰۱/۰۵"));
            // Unpadded month and day parse as well.
            Assert.Equal(Known.Date, DateUtil.ToDateTime("1393/1/5"));
            Assert.Equal(Known.Date, DateUtil.ToDateTime(1393, 1, 5));
            DateTime dt;
            Assert.True(DateUtil.ToDateTime("1393/01/05", out dt));
            Assert.Equal(Known.Date, dt);
        }

        [Fact]
        public void ToDateTime_gives_null_or_false_for_a_malformed_date()
        {
            // Two parts, month 13 and a null string all give null rather than throwing.
            Assert.Null(DateUtil.ToDateTime("1393/01"));
            Assert.Null(DateUtil.ToDateTime("1393/13/01"));
            Assert.Null(DateUtil.ToDateTime((string)null));
            Assert.Null(DateUtil.ToDateTime(1393, 13, 1));
            DateTime dt;
            // The out overload rejects the Persian digits that ToDateTime(string) accepts, and it
            // leaves dt at its default when it fails.
            Assert.False(DateUtil.ToDateTime("۱۳۹۳/۰۱/۰۵", out dt));
            Assert.False(DateUtil.ToDateTime("a/b/c", out dt));
            Assert.Equal(default(DateTime), dt);
        }

        [Fact]
        public void GetPersianYM_takes_year_and_month()
        {
            Assert.Equal("139301", DateUtil.GetPersianYM(Known));
            // Year and month are cut from the text; "1392" has no month and gives an empty string.
            Assert.Equal("139212", DateUtil.GetPersianYM("1392/12/29"));
            Assert.Equal("", DateUtil.GetPersianYM("1392"));
        }
    }
}
