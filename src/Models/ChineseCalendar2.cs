using System;

namespace ColorfulCalendar.Models
{
    /// <summary>
    /// The Chinese lunisolar date of a Gregorian date: lunar month and day, the year's stem-branch
    /// name and animal, and the solar term that falls on the day. Works from tables, since the
    /// phone's class library has no ChineseLunisolarCalendar.
    /// </summary>
    public class ChineseCalendar2
    {
        private const int FirstYear = 1901;

        /// <summary>
        /// The first day of lunar year 1901, which is where LunarYearInfo starts counting.
        /// </summary>
        private static readonly DateTime MinDate = new DateTime(1901, 2, 19);
        private static readonly DateTime MaxDate = new DateTime(2100, 12, 31);

        /// <summary>
        /// One entry per lunar year from 1901 to 2100. Bit i (0 to 12) is set when the year's
        /// (i+1)th month has 30 days rather than 29; bits 13 to 16 give the month that the leap
        /// month follows, 0 when the year has none. Made with .NET's ChineseLunisolarCalendar.
        /// </summary>
        private static readonly int[] LunarYearInfo = new int[]
        {
            0x00752, 0x00EA5, 0x0B64A, 0x0064B, 0x00A9B, 0x09556, 0x0056A, 0x00B59, 0x05752, 0x00752, // 1901-1910
            0x0DB25, 0x00B25, 0x00A4B, 0x0B4AB, 0x002AD, 0x0056B, 0x04B69, 0x00DA9, 0x0FD92, 0x00E92, // 1911-1920
            0x00D25, 0x0BA4D, 0x00A56, 0x002B6, 0x095B5, 0x006D4, 0x00EA9, 0x05E92, 0x00E92, 0x0CD26, // 1921-1930
            0x0052B, 0x00A57, 0x0B2B6, 0x00B5A, 0x006D4, 0x06EC9, 0x00749, 0x0F693, 0x00A93, 0x0052B, // 1931-1940
            0x0CA5B, 0x00AAD, 0x0056A, 0x09B55, 0x00BA4, 0x00B49, 0x05A93, 0x00A95, 0x0F52D, 0x00536, // 1941-1950
            0x00AAD, 0x0B5AA, 0x005B2, 0x00DA5, 0x07D4A, 0x00D4A, 0x10A95, 0x00A97, 0x00556, 0x0CAB5, // 1951-1960
            0x00AD5, 0x006D2, 0x08EA5, 0x00EA5, 0x0064A, 0x06C97, 0x00A9B, 0x0F55A, 0x0056A, 0x00B69, // 1961-1970
            0x0B752, 0x00B52, 0x00B25, 0x0964B, 0x00A4B, 0x114AB, 0x002AD, 0x0056D, 0x0CB69, 0x00DA9, // 1971-1980
            0x00D92, 0x09D25, 0x00D25, 0x15A4D, 0x00A56, 0x002B6, 0x0C5B5, 0x006D5, 0x00EA9, 0x0BE92, // 1981-1990
            0x00E92, 0x00D26, 0x06A56, 0x00A57, 0x114D6, 0x0035A, 0x006D5, 0x0B6C9, 0x00749, 0x00693, // 1991-2000
            0x0952B, 0x0052B, 0x00A5B, 0x0555A, 0x0056A, 0x0FB55, 0x00BA4, 0x00B49, 0x0BA93, 0x00A95, // 2001-2010
            0x0052D, 0x08AAD, 0x00AB5, 0x135AA, 0x005D2, 0x00DA5, 0x0DD4A, 0x00D4A, 0x00C95, 0x0952E, // 2011-2020
            0x00556, 0x00AB5, 0x055B2, 0x006D2, 0x0CEA5, 0x00725, 0x0064B, 0x0AC97, 0x00CAB, 0x0055A, // 2021-2030
            0x06AD6, 0x00B69, 0x17752, 0x00B52, 0x00B25, 0x0DA4B, 0x00A4B, 0x004AB, 0x0A55B, 0x005AD, // 2031-2040
            0x00B6A, 0x05B52, 0x00D92, 0x0FD25, 0x00D25, 0x00A55, 0x0B4AD, 0x004B6, 0x005B5, 0x06DAA, // 2041-2050
            0x00EC9, 0x11E92, 0x00E92, 0x00D26, 0x0CA56, 0x00A57, 0x004D6, 0x086D5, 0x00755, 0x00749, // 2051-2060
            0x06E93, 0x00693, 0x0F52B, 0x0052B, 0x00A5B, 0x0B55A, 0x0056A, 0x00B65, 0x0974A, 0x00B4A, // 2061-2070
            0x11A95, 0x00A95, 0x0052D, 0x0CAAD, 0x00AB5, 0x005AA, 0x08BA5, 0x00DA5, 0x00D4A, 0x07C95, // 2071-2080
            0x00C96, 0x0F94E, 0x00556, 0x00AB5, 0x0B5B2, 0x006D2, 0x00EA5, 0x08E4A, 0x0068B, 0x10C97, // 2081-2090
            0x004AB, 0x0055B, 0x0CAD6, 0x00B6A, 0x00752, 0x09725, 0x00B45, 0x00A8B, 0x0549B, 0x004AB  // 2091-2100
        };

        /// <summary>
        /// One entry per Gregorian year from 1901 to 2100. Term k (0 is 小寒, 23 is 冬至) takes bits
        /// 2k and 2k+1: the day of the month on which it falls in China time (UTC+8), less
        /// TermBaseDays[k]. A term begins when the sun's apparent longitude reaches a multiple of
        /// 15 degrees; the moments were worked out with the astronomy-engine ephemeris, and every
        /// day agrees with the lunar-javascript library's terms.
        /// </summary>
        private static readonly long[] SolarTermInfo = new long[]
        {
            0x6AAAA6AA9A5A, 0xAAAAAABAAA6A, 0xAAABBABBAFAA, 0x5AA665A65AAB, 0x6AAAA6AA9A5A, // 1901-1905
            0xAAAAAAAAAA6A, 0xAAABBABBAFAA, 0x5AA665A65AAB, 0x6AAAA6AA9A5A, 0xAAAAAAAAAA6A, // 1906-1910
            0xAAABBABBAFAA, 0x56A665A65AAB, 0x6AA6A6AA9A56, 0xAAAAAAAA9A5A, 0xAAABAABAAEAA, // 1911-1915
            0x569665A65AAA, 0x6AA6A6A69A56, 0x6AAAAAAA9A5A, 0xAAABAABAAEAA, 0x569665A65AAA, // 1916-1920
            0x5AA6A6A65A56, 0x6AAAAAAA9A5A, 0xAAABAABAAA6A, 0x569665A65AAA, 0x5AA6A6A65A56, // 1921-1925
            0x6AAAA6AA9A5A, 0xAAABAABAAA6A, 0x555665A65AAA, 0x5AA665A65A56, 0x6AAAA6AA9A5A, // 1926-1930
            0xAAAAAABAAA6A, 0x555665665AAA, 0x5AA665A65A56, 0x6AAAA6AA9A5A, 0xAAAAAAAAAA6A, // 1931-1935
            0x555665665AAA, 0x5AA665A65A56, 0x6AAAA6AA9A5A, 0xAAAAAAAAAA6A, 0x555665665AAA, // 1936-1940
            0x5AA665A65A56, 0x6AAAA6AA9A5A, 0xAAAAAAAAAA6A, 0x555665655AAA, 0x569665A65A56, // 1941-1945
            0x6AA6A6AA9A56, 0xAAAAAAAA9A5A, 0x5556556559AA, 0x569665A65A55, 0x6AA6A6A65A56, // 1946-1950
            0xAAAAAAAA9A5A, 0x5556556559AA, 0x569665A65A55, 0x5AA6A6A65A56, 0x6AAAA6AA9A5A, // 1951-1955
            0x5556556555AA, 0x569665A65A55, 0x5AA665A65A56, 0x6AAAA6AA9A5A, 0x55555565556A, // 1956-1960
            0x555665665A55, 0x5AA665A65A56, 0x6AAAA6AA9A5A, 0x55555565556A, 0x555665665A55, // 1961-1965
            0x5AA665A65A56, 0x6AAAA6AA9A5A, 0x55555555556A, 0x555665665A55, 0x5AA665A65A56, // 1966-1970
            0x6AAAA6AA9A5A, 0x55555555556A, 0x555665655A55, 0x5AA665A65A56, 0x6AA6A6AA9A5A, // 1971-1975
            0x55555555456A, 0x555655655A55, 0x5A9665A65A56, 0x6AA6A6A69A56, 0x55555555456A, // 1976-1980
            0x555655655A55, 0x569665A65A56, 0x6AA6A6A65A56, 0x55555155455A, 0x555655655955, // 1981-1985
            0x569665A65A55, 0x5AA6A5A65A56, 0x15555155455A, 0x555555655555, 0x569665665A55, // 1986-1990
            0x5AA665A65A56, 0x15555155455A, 0x555555655515, 0x555665665A55, 0x5AA665A65A56, // 1991-1995
            0x15555155455A, 0x555555555515, 0x555665665A55, 0x5AA665A65A56, 0x15555155455A, // 1996-2000
            0x555555555515, 0x555665665A55, 0x5AA665A65A56, 0x15555155455A, 0x555555555515, // 2001-2005
            0x555655655A55, 0x5AA665A65A56, 0x15515155455A, 0x555555554515, 0x555655655A55, // 2006-2010
            0x5A9665A65A56, 0x15515151455A, 0x555551554515, 0x555655655A55, 0x569665A65A56, // 2011-2015
            0x155151510556, 0x555551554505, 0x555655655955, 0x569665665A55, 0x155110510556, // 2016-2020
            0x155551554505, 0x555555655555, 0x569665665A55, 0x055110510556, 0x155551554505, // 2021-2025
            0x555555555515, 0x555665665A55, 0x055110510556, 0x155551554505, 0x555555555515, // 2026-2030
            0x555665665A55, 0x055110510556, 0x155551554505, 0x555555555515, 0x555655655A55, // 2031-2035
            0x055110510556, 0x155551554505, 0x555555555515, 0x555655655A55, 0x055110510556, // 2036-2040
            0x155151514505, 0x555555554515, 0x555655655A55, 0x054110510556, 0x155151510505, // 2041-2045
            0x555551554515, 0x555655655A55, 0x014110110556, 0x155110510501, 0x555551554505, // 2046-2050
            0x555555655555, 0x014110110555, 0x155110510501, 0x555551554505, 0x555555555555, // 2051-2055
            0x014110110555, 0x055110510501, 0x155551554505, 0x555555555555, 0x000110110555, // 2056-2060
            0x055110510501, 0x155551554505, 0x555555555515, 0x000110110555, 0x055110510501, // 2061-2065
            0x155551554505, 0x555555555515, 0x000100100555, 0x055110510501, 0x155151514505, // 2066-2070
            0x555555555515, 0x000100100555, 0x054110510501, 0x155151514505, 0x555551554515, // 2071-2075
            0x000100100555, 0x054110510501, 0x155150510505, 0x555551554515, 0x000100100555, // 2076-2080
            0x014110110501, 0x155110510505, 0x555551554505, 0x000000100055, 0x014110110500, // 2081-2085
            0x155110510501, 0x555551554505, 0x000000000055, 0x014110110500, 0x055110510501, // 2086-2090
            0x155551554505, 0x000000000055, 0x000110110500, 0x055110510501, 0x155551554505, // 2091-2095
            0x000000000015, 0x000100110500, 0x055110510501, 0x155551554505, 0x555555555515  // 2096-2100
        };

        private static readonly int[] TermBaseDays = { 4, 19, 3, 18, 4, 19, 4, 19, 4, 20, 4, 20, 6, 22, 6, 22, 6, 22, 7, 22, 6, 21, 6, 21 };

        private static readonly string[] TermNames = { "小寒", "大寒", "立春", "雨水", "惊蛰", "春分", "清明", "谷雨", "立夏", "小满", "芒种", "夏至", "小暑", "大暑", "立秋", "处暑", "白露", "秋分", "寒露", "霜降", "立冬", "小雪", "大雪", "冬至" };
        private static readonly string[] MonthNames = { "正月", "二月", "三月", "四月", "五月", "六月", "七月", "八月", "九月", "十月", "冬月", "腊月" };
        private static readonly string[] DayPrefixes = { "初", "十", "廿" };
        private static readonly string[] Numbers = { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };
        private const string Stems = "甲乙丙丁戊己庚辛壬癸";
        private const string Branches = "子丑寅卯辰巳午未申酉戌亥";
        private const string Animals = "鼠牛虎兔龙蛇马羊猴鸡狗猪";

        private readonly DateTime date;
        private readonly int lunarYear;
        private readonly int lunarMonth;
        private readonly bool isLeapMonth;
        private readonly int lunarDay;

        /// <summary>
        /// Only the date part is used. A date outside 1901-02-19 to 2100-12-31 throws
        /// ChineseCalendarException.
        /// </summary>
        public ChineseCalendar2(DateTime date)
        {
            this.date = date.Date;
            if (this.date < MinDate || this.date > MaxDate)
            {
                throw new ChineseCalendarException(string.Format("The date must be from {0} to {1}.",
                    MinDate.ToString("yyyy-MM-dd"), MaxDate.ToString("yyyy-MM-dd")));
            }

            // Whole lunar years, then whole months, are taken off the days since MinDate.
            int offset = (this.date - MinDate).Days;
            int year = FirstYear;
            int info = LunarYearInfo[0];
            int daysInYear = GetDaysInLunarYear(info);
            while (offset >= daysInYear)
            {
                offset -= daysInYear;
                year++;
                info = LunarYearInfo[year - FirstYear];
                daysInYear = GetDaysInLunarYear(info);
            }

            int leapMonth = (info >> 13) & 0xF;
            int index = 0;
            while (offset >= GetDaysInMonth(info, index))
            {
                offset -= GetDaysInMonth(info, index);
                index++;
            }

            // Counting from 0, the month at index leapMonth is the leap month, and every month
            // after it carries the number of the month before.
            this.lunarYear = year;
            this.isLeapMonth = leapMonth > 0 && index == leapMonth;
            this.lunarMonth = (leapMonth > 0 && index >= leapMonth) ? index : index + 1;
            this.lunarDay = offset + 1;
        }

        /// <summary>
        /// 农历月份，如 "正月"、"冬月"、"腊月"；闰月前加 "闰"
        /// </summary>
        public string ChineseMonthString
        {
            get { return (isLeapMonth ? "闰" : "") + MonthNames[lunarMonth - 1]; }
        }

        /// <summary>
        /// 农历日期，"初一" 至 "三十"
        /// </summary>
        public string ChineseDayString
        {
            get
            {
                if (lunarDay == 20)
                {
                    return "二十";
                }
                if (lunarDay == 30)
                {
                    return "三十";
                }
                return DayPrefixes[(lunarDay - 1) / 10] + Numbers[(lunarDay - 1) % 10];
            }
        }

        /// <summary>
        /// 农历年的干支，如 "甲辰". The cycle of 60 starts at 甲子 in year 4, as in 1984.
        /// </summary>
        public string GanZhiYearString
        {
            get { return Stems[(lunarYear - 4) % 10].ToString() + Branches[(lunarYear - 4) % 12]; }
        }

        /// <summary>
        /// 农历年的生肖, which follows the year's branch.
        /// </summary>
        public string AnimalString
        {
            get { return Animals[(lunarYear - 4) % 12].ToString(); }
        }

        /// <summary>
        /// 当天的节气名称，不是节气的日子为 ""
        /// </summary>
        public string ChineseTwentyFourDay
        {
            get
            {
                long info = SolarTermInfo[date.Year - FirstYear];
                // Each month holds two terms, the first early in the month and the second late.
                for (int k = (date.Month - 1) * 2; k < date.Month * 2; k++)
                {
                    if (date.Day == TermBaseDays[k] + (int)((info >> (2 * k)) & 3))
                    {
                        return TermNames[k];
                    }
                }
                return "";
            }
        }

        private static int GetDaysInMonth(int info, int index)
        {
            return 29 + ((info >> index) & 1);
        }

        private static int GetDaysInLunarYear(int info)
        {
            int days = 0;
            int months = ((info >> 13) & 0xF) > 0 ? 13 : 12;
            for (int i = 0; i < months; i++)
            {
                days += GetDaysInMonth(info, i);
            }
            return days;
        }
    }
}
