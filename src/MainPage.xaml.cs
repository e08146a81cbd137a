/*
 * Shows one day at a time as FlipDailyCalendar controls placed on ContentPanel, with the day
 * before and the day after built in advance off to either side. curDate is the shared state.
 * InitCalendar rebuilds the panel around a given day, while MoveToCalendar, called from swipes and
 * the previous/next buttons, slides the current control out, shifts curDate by one day and slides
 * the neighbour in. Each control is found again by a name derived from its date, which is how the
 * storyboards are retargeted and how duplicates are avoided. Menu handlers navigate to other
 * pages.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

using ColorfulCalendar.UserControls;
using Microsoft.Phone.Shell;
using System.Windows.Media.Imaging;
using ColorfulCalendar.Models;

namespace ColorfulCalendar
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// The day currently on screen; every animation target name and the month-view query are
        /// derived from it.
        /// </summary>
        private DateTime curDate;
        
        // Constructor
        public MainPage()
        {
            InitializeComponent();

            this.Loaded += MainPage_Loaded;
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {            
            // The stored path must form a relative URI, and the image is loaded from it each time
            // Loaded runs.
            var backImageSource = (App.Current as App).MyCalendarSettings.CalendarBackgroundImagePath;
            this.imgBackImage.ImageSource = new BitmapImage(new Uri(backImageSource, UriKind.Relative));

            // Each part defaults to today's and is replaced only by a query-string value that is
            // present. Convert.ToInt32 throws FormatException on non-numeric text, and the
            // combined parts must form a real date or the DateTime constructor throws
            // ArgumentOutOfRangeException.
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;

            if (NavigationContext.QueryString.ContainsKey("year") && NavigationContext.QueryString["year"] != null)
            {
                year = Convert.ToInt32(NavigationContext.QueryString["year"]);
            }
            if (NavigationContext.QueryString.ContainsKey("month") && NavigationContext.QueryString["month"] != null)
            {
                month = Convert.ToInt32(NavigationContext.QueryString["month"]);
            }
            if (NavigationContext.QueryString.ContainsKey("day") && NavigationContext.QueryString["day"] != null)
            {
                day = Convert.ToInt32(NavigationContext.QueryString["day"]);
            }

            DateTime showDate = new DateTime(year, month, day);

            InitCalendar(showDate);            
        }

        private void btnGoToToday_Click(object sender, RoutedEventArgs e)
        {
            // Same effect as the app bar Today button: rebuilds the panel around today.
            InitCalendar(DateTime.Today);            
        }

        private void AppBtnMonth_Click(object sender, EventArgs e)
        {
            // The month view receives only the year and month of curDate; the day is not passed.
            NavigationService.Navigate(new Uri(string.Format("/CalMonth.xaml?year={0}&month={1}", curDate.Year, curDate.Month), UriKind.Relative));
        }

        #region 手势控制
        private void GestureListener_DragStarted(object sender, DragStartedGestureEventArgs e)
        {
        }
        private void GestureListener_DragDelta(object sender, DragDeltaGestureEventArgs e)
        {
        }
        private void GestureListener_DragCompleted(object sender, DragCompletedGestureEventArgs e)
        {
            // Only horizontal drags change the day. A rightward drag of at least 200, or a flick
            // of at least 1000 per second, goes back a day, and the mirrored negative values go
            // forward. Example: a 120 drag at 1500 to the right still goes back, because either
            // test is enough.
            if (e.Direction == System.Windows.Controls.Orientation.Horizontal)
            {                
                if (e.HorizontalChange >= 200 || e.HorizontalVelocity >= 1000)
                {
                    MoveToCalendar(-1);
                }
                else if (e.HorizontalChange <= -200 || e.HorizontalVelocity <= -1000)
                {
                    MoveToCalendar(1);
                }                
            }
        }
        #endregion

        private void InitCalendar(DateTime specificDate)
        {
            // Clearing drops every control built so far, so after this call exactly three remain:
            // the given day and its two neighbours.
            ContentPanel.Children.Clear();

            curDate = specificDate;                        
            string dayCalendarName = this.GetDayCalendarElementName(curDate);                        
            // The control has to be on the panel before the storyboard is pointed at its name. It
            // starts at Canvas.Left 490, the same spot as a pre-built next day.
            this.PreGenerateCalendar(curDate, 490);

            // Stop comes before SetTargetName because Silverlight throws if an active storyboard
            // is retargeted, which can happen on quick repeated taps or swipes.
            SlideRightInCalendar.Stop();
            Storyboard.SetTargetName(this.SlideRightInCalendar, dayCalendarName);
            SlideRightInCalendar.Begin();

            this.PreGeneratePreNextCalendars();
        }
        /// <summary>
        /// 按天跳转，只能是-1，1 {1:跳转至下1天 -1：跳转至上1天}
        /// </summary>
        /// <param name="addDay"></param>
        private void MoveToCalendar(int addDay)
        {            
            // The outgoing control is found by the old curDate's name and slides right when going
            // back, left otherwise. Any addDay other than -1 takes the forward branches.
            string dayCalendarName = this.GetDayCalendarElementName(curDate);                        
            if (addDay == -1)
            {
                SlideOutRightCalendar.Stop();
                Storyboard.SetTargetName(this.SlideOutRightCalendar, dayCalendarName);
                SlideOutRightCalendar.Begin();
            }
            else
            {                
                SlideOutLeftCalendar.Stop();
                Storyboard.SetTargetName(this.SlideOutLeftCalendar, dayCalendarName);
                SlideOutLeftCalendar.Begin();
            }

            // The incoming control already exists because the previous InitCalendar or move built
            // both neighbours. Going back brings in the one parked at -430, and going forward the
            // one at 490.
            curDate = curDate.AddDays(addDay);                        
            string nextDayCalendarName = this.GetDayCalendarElementName(curDate);            
            if (addDay == -1)
            {
                SlideLeftInCalendar.Stop();
                Storyboard.SetTargetName(this.SlideLeftInCalendar, nextDayCalendarName);
                SlideLeftInCalendar.Begin();
            }
            else
            {
                SlideRightInCalendar.Stop();
                Storyboard.SetTargetName(this.SlideRightInCalendar, nextDayCalendarName);
                SlideRightInCalendar.Begin();
            }

            // Controls left behind stay on the panel until InitCalendar clears it. Returning to a
            // day reuses its existing control, since PreGenerateCalendar finds the name and skips
            // creation.
            this.PreGeneratePreNextCalendars();
        }

        /// <summary>
        /// 取得某天的日历的元素名称
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private string GetDayCalendarElementName(DateTime date)
        {
            // yyyyMMdd gives a fixed eight-digit key per day, so each date maps to exactly one
            // element name.
            return "dayCalendar" + date.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 预先生成某天的日历控件
        /// </summary>
        /// <param name="date"></param>
        private void PreGenerateCalendar(DateTime date, double canvasLeft)
        {
            string dayCalendarName = this.GetDayCalendarElementName(date);
            // When a control with this name exists, the day is already built and stays wherever it
            // is, so canvasLeft is ignored in that case.
            if (this.ContentPanel.FindName(dayCalendarName) != null)
            {
                return;
            }

            // The control is created by reflection from its type name in this assembly's
            // namespace. The as cast yields null if the instance is not a FlipDailyCalendar.
            var flip = this.GetType().Assembly.CreateInstance(this.GetType().Namespace + ".UserControls.FlipDailyCalendar") as FlipDailyCalendar;
            flip.Name = dayCalendarName;
            flip.Width = 400;
            flip.Height = 482;
            flip.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            flip.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            flip.SetValue(Canvas.LeftProperty, canvasLeft);
            flip.Date = date;

            // Every generated control gets the page's drag handlers, so a swipe works on whichever
            // day control is under the finger.
            GestureListener gl = GestureService.GetGestureListener(flip);
            gl.DragStarted += new EventHandler<DragStartedGestureEventArgs>(GestureListener_DragStarted);
            gl.DragDelta += new EventHandler<DragDeltaGestureEventArgs>(GestureListener_DragDelta);
            gl.DragCompleted += new EventHandler<DragCompletedGestureEventArgs>(GestureListener_DragCompleted);

            this.ContentPanel.Children.Add(flip);
        }

        /// <summary>
        /// 预先生成前一天和后一天的日历控件
        /// </summary>
        private void PreGeneratePreNextCalendars()
        {
            // With a width of 400, the previous day at Canvas.Left -430 ends at -30, entirely left
            // of the origin, while the next day starts at 490 on the right.
            PreGenerateCalendar(curDate.AddDays(-1), -430);
            PreGenerateCalendar(curDate.AddDays(1), 490);
        }

        private void AppBtnToday_Click(object sender, EventArgs e)
        {
            InitCalendar(DateTime.Today);
        }

        private void miCustomTheme_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/ChooseThemeColors.xaml", UriKind.Relative));
        }

        private void miChangeBackgroundImage_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/ChangeBackgroundImage.xaml", UriKind.Relative));
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        }

        private void miHelp_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/HelpPage.xaml", UriKind.Relative));
        }

        private void AppBtnPrevDay_Click(object sender, EventArgs e)
        {
            MoveToCalendar(-1);
        }

        private void AppBtnNextDay_Click(object sender, EventArgs e)
        {
            MoveToCalendar(1);
        }
    }
}
