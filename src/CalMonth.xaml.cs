/*
 * Month view page that shows a grid of day tiles for one month, padded with days from the
 * neighbouring months to fill whole Sunday-to-Saturday weeks. The shown month is kept as its first
 * date in curMonthFirstDate. Page load, buttons and horizontal swipes each change that date and
 * then call RefreshCalendar, which rebuilds the tiles and the headings. Tapping a tile opens the
 * main page for that date, and menu items navigate to other pages.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using ColorfulCalendar.UserControls;
using ColorfulCalendar.Models;
using System.Windows.Media.Imaging;

namespace ColorfulCalendar
{
    public partial class CalMonth : PhoneApplicationPage
    {
        /// <summary>
        /// Always day 1 of the shown month, so AddMonths never has to clip the day and the value
        /// stays on the first.
        /// </summary>
        DateTime curMonthFirstDate;
        public CalMonth()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(CalMonth_Loaded);
        }

        void CalMonth_Loaded(object sender, RoutedEventArgs e)
        {
            // load settings
            string imgpath = (App.Current as App).MyCalendarSettings.CalendarBackgroundImagePath;

            // The background path comes from the shared settings and is resolved as a relative
            // URI.
            imgBackImage.ImageSource = new BitmapImage(new Uri(imgpath, UriKind.Relative));

            // load calendar
            int year, month;

            // Year and month default to today's and are overridden by query string values. A
            // non-numeric value makes Convert.ToInt32 throw, and a month outside 1 to 12 makes the
            // DateTime constructor throw.
            year = DateTime.Now.Year;
            if (NavigationContext.QueryString.ContainsKey("year") && NavigationContext.QueryString["year"] != null)
            {
                year = Convert.ToInt32(NavigationContext.QueryString["year"]);
            }

            month = DateTime.Now.Month;
            if (NavigationContext.QueryString.ContainsKey("month") && NavigationContext.QueryString["month"] != null)
            {
                month = Convert.ToInt32(NavigationContext.QueryString["month"]);
            }

            this.curMonthFirstDate = new DateTime(year, month, 1);

            this.RefreshCalendar();
        }

        private void LoadDayTiles(int year, int month)
        {
            // add the dates of previsous months and next months, to fill the calendar view
            List<DateTime> dateList = new List<DateTime>();

            int curMonthDays = System.DateTime.DaysInMonth(year, month);
            System.DateTime firstDayOfMonth = new DateTime(year, month, 1);

            // previous month
            if (firstDayOfMonth.DayOfWeek > DayOfWeek.Sunday)
            {
                // Leading days: DayOfWeek counts from Sunday as 0, so a month starting on
                // Wednesday (3) gets the previous 3 days. They are added oldest first, so the list
                // stays in date order.
                for (int i = (int)firstDayOfMonth.DayOfWeek; i > 0; i--)
                {
                    dateList.Add(firstDayOfMonth.AddDays(-i));
                }
            }

            // cur month
            for (int i = 1; i <= curMonthDays; i++)
            {
                dateList.Add(new DateTime(year, month, i));
            }

            // next month
            System.DateTime lastDayOfMonth = new DateTime(year, month, curMonthDays);
            if (lastDayOfMonth.DayOfWeek < DayOfWeek.Saturday)
            {
                // Trailing days run up to the next Saturday, so a month ending on Thursday (4)
                // gets 6 - 4 = 2 days. The list length is therefore always a multiple of 7, giving
                // 4 to 6 rows.
                for (int i = 1; i <= DayOfWeek.Saturday - lastDayOfMonth.DayOfWeek; i++)
                {
                    dateList.Add(lastDayOfMonth.AddDays(i));
                }
            }

            // Old tiles are removed first, so each refresh replaces the grid rather than adding to
            // it.
            cvDayTiles.Children.Clear();
            for (int i = 0; i < dateList.Count; i++)
            {
                int tileWidth = 55;
                int tileHeight = 55;

                // Tiles are 55 pixels with a 5 pixel gap, so each step is 60: index 9 lands in row
                // 1, column 2, at x = 120, y = 60.
                int row = i / 7;
                int col = i % 7;

                double y = row * tileHeight + 5 * row;
                double x = col * tileWidth + 5 * col;

                // The tile is created by reflection from this page's namespace plus
                // .UserControls.DayTile and then cast to DayTile.
                DayTile dayTile = this.GetType().Assembly.CreateInstance(this.GetType().Namespace + ".UserControls.DayTile") as DayTile;
                dayTile.SetValue(Canvas.LeftProperty, x);
                dayTile.SetValue(Canvas.TopProperty, y);

                dayTile.Date = dateList[i];

                // Dates from the padding months are flagged so the tile can tell them apart from
                // the shown month.
                if (dateList[i].Month == month) // date in selected month
                {
                    dayTile.IsCurSelectMonth = true;
                }
                else
                {
                    dayTile.IsCurSelectMonth = false; // date in prev month or next month
                }

                // Compares date parts only, so the time of day does not matter.
                if (dateList[i].Date == DateTime.Now.Date)
                {
                    dayTile.IsToday = true;
                }
                else
                {
                    dayTile.IsToday = false;
                }

                dayTile.FlipIn();

                dayTile.MouseLeftButtonUp += new MouseButtonEventHandler(dayTile_MouseLeftButtonUp);

                cvDayTiles.Children.Add(dayTile);
            }
        }

        /// <summary>
        /// Opens the main page with the tapped tile's year, month and day in the query string. A
        /// tile without a date does nothing.
        /// </summary>
        void dayTile_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var dayTile = sender as DayTile;

            string navigationUriString; 

            if (dayTile.Date != null)
            {
                navigationUriString = string.Format("/MainPage.xaml?year={0}&month={1}&day={2}", dayTile.Date.Value.Year, dayTile.Date.Value.Month, dayTile.Date.Value.Day);
                this.NavigationService.Navigate(new Uri(navigationUriString, UriKind.Relative));
            }
        }

        private void btnGoToCurMonth_Click(object sender, RoutedEventArgs e)
        {
            // back to current month
            this.curMonthFirstDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            this.RefreshCalendar();
        }

        private void RefreshCalendar()
        {
            // Tiles are rebuilt before the headings are updated and their animations restarted.
            LoadDayTiles(this.curMonthFirstDate.Year, this.curMonthFirstDate.Month);

            this.TxtCurYear.Text = this.curMonthFirstDate.Year + "年";
            // The month heading combines the number, the 月 character and the name from
            // Calendar.GetMonthEnglishName.
            this.TxtCurMonth.Text = this.curMonthFirstDate.Month + "月 " + Calendar.GetMonthEnglishName(this.curMonthFirstDate.Month);

            this.FlipInTxtCurMonth2.Begin();
            this.FlipInTxtCurMonth3.Begin();

            this.FlipInTxtCurYear2.Begin();
            this.FlipInTxtCurYear3.Begin();
        }

        private void AppBtnMonth_Click(object sender, EventArgs e)
        {
            this.curMonthFirstDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            this.RefreshCalendar();
        }

        private void GestureListener_DragStarted(object sender, DragStartedGestureEventArgs e)
        {

        }

        private void GestureListener_DragCompleted(object sender, DragCompletedGestureEventArgs e)
        {
            // Only horizontal drags change the month. A rightward drag (positive change) goes back
            // one month and a leftward one goes forward; a zero change still redraws the same
            // month.
            if (e.Direction == System.Windows.Controls.Orientation.Horizontal)
            {
                if (e.HorizontalChange > 0)
                {
                    this.curMonthFirstDate = this.curMonthFirstDate.AddMonths(-1);
                }

                if (e.HorizontalChange < 0)
                {
                    this.curMonthFirstDate = this.curMonthFirstDate.AddMonths(1);
                }

                this.RefreshCalendar();
            }
        }

        private void AppBtnToday_Click(object sender, EventArgs e)
        {
            // Opens the main page without a date in the query string.
            this.NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void miCustomTheme_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/ChooseThemeColors.xaml", UriKind.Relative));
        }

        private void miChangeBackgroundImage_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/ChangeBackgroundImage.xaml", UriKind.Relative));
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        }

        private void miHelp_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/HelpPage.xaml", UriKind.Relative));
        }

        private void AppBtnPrevMonth_Click(object sender, EventArgs e)
        {
            this.curMonthFirstDate = this.curMonthFirstDate.AddMonths(-1);

            this.RefreshCalendar();
        }

        private void AppBtnNextMonth_Click(object sender, EventArgs e)
        {
            this.curMonthFirstDate = this.curMonthFirstDate.AddMonths(1);

            this.RefreshCalendar();
        }
    }
}
