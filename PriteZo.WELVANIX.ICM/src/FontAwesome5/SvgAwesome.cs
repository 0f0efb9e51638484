// Stand-in for FontAwesome5's SvgAwesome (the FontAwesome5 package is not served here):
// the spinner ucWizard.xaml shows while it loads; compile-only, it draws nothing.
namespace FontAwesome5
{
    public class SvgAwesome : System.Windows.Controls.Control
    {
        public string Icon { get; set; }
        public bool Spin { get; set; }
    }
}
