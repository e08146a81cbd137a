/*
 * Checks ChineseCalendar2 four ways: against .NET's ChineseLunisolarCalendar on every day of its
 * range, against known names for sample dates, against the 2024 solar-term days in China time, and
 * at the edges of its range. The reference calendar's month numbers are turned into the month
 * names the class gives before comparing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ColorfulCalendar.Models;
using Xunit;

namespace ColorfulCalendar.Tests
{
    public class ChineseCalendar2Tests
    {
        private static readonly string[] MonthNames = { "正月", "二月", "三月", "四月", "五月", "六月", "七月", "八月", "九月", "十月", "冬月", "腊月" };
        private static readonly string[] DayNames =
        {
            "初一", "初二", "初三", "初四", "初五", "初六", "初七", "初八", "初九", "初十",
            "十一", "十二", "十三", "十四", "十五", "十六", "十七", "十八", "十九", "二十",
            "廿一", "廿二", "廿三", "廿四", "廿五", "廿六", "廿七", "廿八", "廿九", "三十",
        };

        [Fact]
        public void EveryDayMatchesChineseLunisolarCalendar()
        {
            var reference = new ChineseLunisolarCalendar();
            for (var date = new DateTime(1901, 2, 19); date <= new DateTime(2100, 12, 31); date = date.AddDays(1))
            {
                int year = reference.GetYear(date);
                int month = reference.GetMonth(date);
                int leapMonth = reference.GetLeapMonth(year);
                // ChineseLunisolarCalendar counts the leap month as a month of its own, so from it
                // on each number is one above the name's. In 2023 GetLeapMonth gives 3, so month 3
                // becomes 闰二月 and month 4 becomes 三月.
                string expectedMonth = leapMonth > 0 && month >= leapMonth
                    ? (month == leapMonth ? "闰" : "") + MonthNames[month - 2]
                    : MonthNames[month - 1];
                int sexagenary = reference.GetSexagenaryYear(date);
                // The stem and branch numbers count from 1, hence the minus one.
                string expectedYear = "甲乙丙丁戊己庚辛壬癸".Substring(reference.GetCelestialStem(sexagenary) - 1, 1)
                    + "子丑寅卯辰巳午未申酉戌亥".Substring(reference.GetTerrestrialBranch(sexagenary) - 1, 1);

                var chinese = new ChineseCalendar2(date);

                // Assert.True with a message makes a failure among tens of thousands of days name
                // the date and the value given.
                Assert.True(expectedMonth == chinese.ChineseMonthString, date.ToString("yyyy-MM-dd") + " month " + chinese.ChineseMonthString);
                // GetDayOfMonth runs from 1 to 30, indexing DayNames from 0.
                Assert.True(DayNames[reference.GetDayOfMonth(date) - 1] == chinese.ChineseDayString, date.ToString("yyyy-MM-dd") + " day " + chinese.ChineseDayString);
                Assert.True(expectedYear == chinese.GanZhiYearString, date.ToString("yyyy-MM-dd") + " year " + chinese.GanZhiYearString);
            }
        }

        /// <summary>
        /// The cases cover a leap second month and a leap eleventh month. They also cover the
        /// thirtieth of a 30-day 腊月 and the next day, on which the month, stem-branch and animal
        /// all turn over.
        /// </summary>
        [Theory]
        [InlineData("2023-03-22", "癸卯", "兔", "闰二月", "初一")]
        [InlineData("2033-12-22", "癸丑", "牛", "闰冬月", "初一")]
        [InlineData("2024-02-09", "癸卯", "兔", "腊月", "三十")]
        [InlineData("2024-02-10", "甲辰", "龙", "正月", "初一")]
        [InlineData("2026-12-13", "丙午", "马", "冬月", "初五")]
        public void NamesTheYearMonthAndDay(string date, string ganZhi, string animal, string month, string day)
        {
            // Adding 23 hours checks that the time of day is dropped and the same lunar date
            // results.
            var chinese = new ChineseCalendar2(DateTime.Parse(date, CultureInfo.InvariantCulture).AddHours(23));

            Assert.Equal(ganZhi, chinese.GanZhiYearString);
            Assert.Equal(animal, chinese.AnimalString);
            Assert.Equal(month, chinese.ChineseMonthString);
            Assert.Equal(day, chinese.ChineseDayString);
        }

        [Fact]
        public void SolarTermsOf2024FallOnTheirDaysInChinaTime()
        {
            var terms = new Dictionary<string, string>
            {
                { "01-06", "小寒" }, { "01-20", "大寒" }, { "02-04", "立春" }, { "02-19", "雨水" },
                { "03-05", "惊蛰" }, { "03-20", "春分" }, { "04-04", "清明" }, { "04-19", "谷雨" },
                { "05-05", "立夏" }, { "05-20", "小满" }, { "06-05", "芒种" }, { "06-21", "夏至" },
                { "07-06", "小暑" }, { "07-22", "大暑" }, { "08-07", "立秋" }, { "08-22", "处暑" },
                { "09-07", "白露" }, { "09-22", "秋分" }, { "10-08", "寒露" }, { "10-23", "霜降" },
                { "11-07", "立冬" }, { "11-22", "小雪" }, { "12-06", "大雪" }, { "12-21", "冬至" },
            };
            // 2024 is a leap year, so the loop runs all 366 days, and days with no term expect an
            // empty string.
            for (var date = new DateTime(2024, 1, 1); date.Year == 2024; date = date.AddDays(1))
            {
                string expected;
                if (!terms.TryGetValue(date.ToString("MM-dd"), out expected))
                {
                    expected = "";
                }
                Assert.True(expected == new ChineseCalendar2(date).ChineseTwentyFourDay, date.ToString("yyyy-MM-dd"));
            }
        }

        [Fact]
        public void DatesOutsideTheTablesThrowAndTheLastDayDoesNot()
        {
            // 1901-02-18 is the day before the first lunar year, and the message must name both
            // ends of the range.
            var before = Assert.Throws<ChineseCalendarException>(() => new ChineseCalendar2(new DateTime(1901, 2, 18)));
            Assert.Contains("1901-02-19", before.Message);
            Assert.Contains("2100-12-31", before.Message);
            Assert.Throws<ChineseCalendarException>(() => new ChineseCalendar2(new DateTime(2101, 1, 1)));

            // A time late on the last allowed day must not throw, since only the date is compared.
            Assert.Equal("腊月", new ChineseCalendar2(new DateTime(2100, 12, 31, 23, 59, 0)).ChineseMonthString);
        }
    }
}
