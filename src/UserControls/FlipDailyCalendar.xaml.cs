/*
 * Shows a single day as a calendar page. Setting Date is the only path that fills the page: it
 * writes the day number, year and month, weekday names and a lunar line into text elements
 * declared in the XAML. InitializeComponent must run before Date is set, because the setter writes
 * to those elements directly.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using ColorfulCalendar.Models;

namespace ColorfulCalendar.UserControls
{
    public partial class FlipDailyCalendar : UserControl
    {
        private DateTime date;
        private int day;
        private bool isWeekend;
        private string dayInWeekLongText;
        private string dayInWeekShortText;
        private int month;
        private int year;
        private string lunarDay;

        public DateTime Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
                day = date.Day;
                this.TxtDay.Text = day.ToString();
                month = date.Month;
                year = date.Year;
                // Month is not zero-padded, so month 3 shows as 3 before 月.
                this.TxtMonth.Text = String.Format("{0}年{1}月", year, month);
                // Only Saturday and Sunday turn the day number orange. Every other day sets it
                // back to white, so reusing the control drops the previous colour.
                if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
                {
                    isWeekend = true;
                    this.TxtDay.Foreground = new SolidColorBrush(Colors.Orange);
                }
                else
                {
                    isWeekend = false;
                    this.TxtDay.Foreground = new SolidColorBrush(Colors.White);
                }
                // The long weekday text is joined by a space to the enum name, so a Monday ends
                // with " Monday".
                dayInWeekLongText = Calendar.GetDayOfWeekLongText(date.DayOfWeek) + " " + date.DayOfWeek;
                TxtDayInWeek.Text = dayInWeekLongText;
                dayInWeekShortText = Calendar.GetDayOfWeekShortText(date.DayOfWeek);
                // The lunar line uses five properties of ChineseCalendar2, each computed for this
                // same date.
                ChineseCalendar2 chinese = new ChineseCalendar2(date);
                this.lunarDay = String.Format("农历{0}({1})年 {2}{3} {4}",
                chinese.GanZhiYearString, chinese.AnimalString, chinese.ChineseMonthString,
                chinese.ChineseDayString, chinese.ChineseTwentyFourDay);
                TxtLunar.Text = this.lunarDay;
            }
        }

        public FlipDailyCalendar()
        {
            InitializeComponent();
        }
    }
}
