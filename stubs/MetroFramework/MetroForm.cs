// Stand-in for the MetroFramework control library: the window the program's form derives from.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public MetroForm()
        {
            // Leaves the top strip free for the controls placed above the content.
            Padding = new Padding(20, 60, 20, 20);
        }
    }
}
