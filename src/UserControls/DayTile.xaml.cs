/*
 * One day cell of the month view. Setting Date fills in the day number and a second line from
 * ChineseCalendar2, while IsCurSelectMonth and IsToday repaint the background from the app-wide
 * month settings. The constructor paints the accent colour first and the flags paint over it, so
 * the last repaint wins. FlipIn and FlipOut start the flip storyboards defined in the markup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ColorfulCalendar.UserControls
{
    public partial class DayTile : UserControl
    {        
        private DateTime? date;
        private bool isCurSelectMonth;
        private bool isToday;

        public DateTime? Date
        {
            get { return date; }
            set
            {
                date = value;
                if (date != null)
                {
                    this.TxtDay.Text = date.Value.Day.ToString();
                    // The second line shows ChineseTwentyFourDay when it has visible text and
                    // falls back to ChineseDayString otherwise.
                    var cc = new Models.ChineseCalendar2(date.Value);

                    if (string.IsNullOrWhiteSpace(cc.ChineseTwentyFourDay))
                    {
                        this.TxtLunarDay.Text = cc.ChineseDayString;
                    }
                    else
                    {
                        this.TxtLunarDay.Text = cc.ChineseTwentyFourDay;
                    }
                }
                else
                {
                    // Null clears both lines, leaving a blank cell that keeps its background
                    // colour.
                    this.TxtDay.Text = "";
                    this.TxtLunarDay.Text = "";
                }
            }
        }

        public bool IsCurSelectMonth
        {
            get { return isCurSelectMonth; }
            set
            {
                isCurSelectMonth = value;
                // Only false repaints; setting true later leaves the current colour in place.
                // Colours follow set order: a today tile marked inactive after IsToday shows the
                // inactive colour, and the reverse order shows the today colour.
                if (!isCurSelectMonth)                
                {
                    this.LayoutRoot.Background = new SolidColorBrush(Models.ColorReflector.GetColor((App.Current as App).MyCalendarSettings.MonthCalendarSettings.InactiveMonthDayTileBackColor));
                }
            }
        }
        public bool IsToday
        {
            get { return isToday; }
            set
            {
                isToday = value;
                // Only true repaints; false keeps whatever background is already there.
                if (isToday)
                {
                    this.LayoutRoot.Background = new SolidColorBrush(Models.ColorReflector.GetColor((App.Current as App).MyCalendarSettings.MonthCalendarSettings.TodayTileBackColor));
                }
            }
        }

        public Models.CalendarSettings.CalendarSettingsObject CalendarSettings;


        public DayTile()
        {
            InitializeComponent();

            // Every tile starts in the theme colour, before CalMonth sets IsCurSelectMonth and
            // IsToday, so the inactive-month and today colours paint over it.
            this.LayoutRoot.Background = new SolidColorBrush(Models.ColorExtensions.ToAccentColor((App.Current as App).MyCalendarSettings.MonthCalendarSettings.ActiveMonthDayTileBackColor));

            this.Loaded += DayTile_Loaded;
        }

        void DayTile_Loaded(object sender, RoutedEventArgs e)
        {
            // Bindings in the tile's markup resolve against the app-wide settings object once the
            // tile has loaded.
            this.DataContext = (App.Current as App).MyCalendarSettings;
        }

        public void FlipIn()
        {
            this.FlipInStoryboard.Begin();
        }

        public void FlipOut()
        {
            this.FlipOutStoryboard.Begin();
        }
    }
}
