/*
 * Page that only loads its markup, with no logic of its own.
 */
using Microsoft.Phone.Controls;

namespace duanxinzhufu
{
    public partial class AboutUs : PhoneApplicationPage
    {
        public AboutUs()
        {
            InitializeComponent();
        }
    }
}
