/*
 * A Windows Forms window whose constructor only calls InitializeComponent.
 */
using System.Windows.Forms;

namespace RP60PCTool
{
    public partial class NetworkSelect : Form
    {
        public NetworkSelect()
        {
            InitializeComponent();
        }
    }
}
