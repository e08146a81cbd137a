/*
 * Lets the user pick a calendar background. The list is bound to BackgroundImages' list, and
 * choosing an entry stores its text as the background path in the app-wide settings, saves all
 * settings through CalSettings, then returns to the previous page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using ColorfulCalendar.Models;

namespace ColorfulCalendar
{
    public partial class ChangeBackgroundImage : PhoneApplicationPage
    {
        public ChangeBackgroundImage()
        {
            InitializeComponent();
            
            this.DataContext = BackgroundImages.GetBackgroundImageList();
        }

        private void listBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also fires with index -1 when the selection is cleared, so only a
            // real pick is stored.
            if (this.listBox1.SelectedIndex >= 0)
            {
                var imagePath = this.listBox1.SelectedItem.ToString();
                (App.Current as App).MyCalendarSettings.CalendarBackgroundImagePath = imagePath;
                Models.CalendarSettings.CalSettings.SaveCalendarSettings();

                NavigationService.GoBack();
            }
        }

        private void listBox1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
