/*
 * Page that lets the user pick the active-month day tile colour from the list returned by
 * ColorExtensions.AccentColors, with the current setting preselected. Saving writes the chosen
 * item's text into the shared settings on App, calls CalSettings.SaveCalendarSettings, then goes
 * back. Cancelling goes back without touching the settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using ColorfulCalendar.Models;
using ColorfulCalendar.Models.CalendarSettings;

namespace ColorfulCalendar
{
    public partial class ChooseThemeColors : PhoneApplicationPage
    {
        public ChooseThemeColors()
        {
            InitializeComponent();

            this.DataContext = ColorExtensions.AccentColors();

            listPicker1.SelectedItem = (App.Current as App).MyCalendarSettings.MonthCalendarSettings.ActiveMonthDayTileBackColor;
        }

        private void listPicker1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void AppBtnSave_Click(object sender, EventArgs e)
        {
            string themeColor = listPicker1.SelectedItem.ToString();
            (App.Current as App).MyCalendarSettings.MonthCalendarSettings.ActiveMonthDayTileBackColor = themeColor;

            CalSettings.SaveCalendarSettings();

            this.NavigationService.GoBack();
        }

        private void AppBtnCancel_Click(object sender, EventArgs e)
        {
            this.NavigationService.GoBack();
        }
    }
}
