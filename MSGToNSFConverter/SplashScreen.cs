/*
 * Borderless, centered, topmost window showing the splash background image.
 */
using System.Windows.Forms;

namespace MSGToNSFConverter
{
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}
