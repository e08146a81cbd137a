/*
 * Phone page whose constructor only loads the page's XAML content.
 */
using Microsoft.Phone.Controls;

namespace ColorfulCalendar
{
    public partial class HelpPage : PhoneApplicationPage
    {
        // 构造函数
        public HelpPage()
        {
            InitializeComponent();
        }
    }
}
