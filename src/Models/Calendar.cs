/*
 * Static lookups that turn dates into display text: Chinese weekday names in a long and a short
 * form, and English month names. Each is a plain switch, and any value that matches no case yields
 * an empty string instead of an exception.
 */
using System;

namespace ColorfulCalendar.Models
{
    public class Calendar
    {
        /// <summary>
        /// 获得完整的星期名称
        /// </summary>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        public static string GetDayOfWeekLongText(DayOfWeek dayOfWeek)
        {
            // The long form is 星期 followed by the day's character. A DayOfWeek cast from a number
            // outside 0–6 falls through every case and returns this empty starting value.
            string weekName = "";
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    weekName = "星期一";
                    break;
                case DayOfWeek.Tuesday:
                    weekName = "星期二";
                    break;
                case DayOfWeek.Wednesday:
                    weekName = "星期三";
                    break;
                case DayOfWeek.Thursday:
                    weekName = "星期四";
                    break;
                case DayOfWeek.Friday:
                    weekName = "星期五";
                    break;
                case DayOfWeek.Saturday:
                    weekName = "星期六";
                    break;
                case DayOfWeek.Sunday:
                    weekName = "星期日";
                    break;
            }
            return weekName;
        }

        /// <summary>
        /// 获得简短的星期名称
        /// </summary>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        public static string GetDayOfWeekShortText(DayOfWeek dayOfWeek)
        {
            // Returns only the single trailing character of the long form, so Sunday gives 日 here
            // and 星期日 in the long form.
            string weekName = "";
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    weekName = "一";
                    break;
                case DayOfWeek.Tuesday:
                    weekName = "二";
                    break;
                case DayOfWeek.Wednesday:
                    weekName = "三";
                    break;
                case DayOfWeek.Thursday:
                    weekName = "四";
                    break;
                case DayOfWeek.Friday:
                    weekName = "五";
                    break;
                case DayOfWeek.Saturday:
                    weekName = "六";
                    break;
                case DayOfWeek.Sunday:
                    weekName = "日";
                    break;
            }
            return weekName;
        }
        public static string GetMonthEnglishName(int month)
        {            
            // Months are 1-based: 3 returns March, while 0, 13 or a negative number falls through
            // to the empty-string return below.
            switch (month)
            {
                case 1:return "January";
                case 2:return "February";
                case 3: return "March";
                case 4: return "April";
                case 5: return "May";
                case 6: return "June";
                case 7: return "July";
                case 8: return "August";
                case 9: return "September";
                case 10: return "October";
                case 11: return "November";
                case 12: return "December";
            }
            return "";
        }
    }
}
