/*
 * Code-behind for a XAML user control; its constructor only builds the content defined in markup.
 */
using System.Windows.Controls;

namespace WPFControls.Controls.Background
{
    /// <summary>
    /// GameStorePanelBackground.xaml 的交互逻辑
    /// </summary>
    public partial class GameStorePanelBackground : UserControl
    {
        public GameStorePanelBackground()
        {
            InitializeComponent();
        }

     
    }
}
