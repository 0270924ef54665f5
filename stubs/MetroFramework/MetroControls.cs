// Stand-in for the MetroFramework control library: its controls, each the plain Windows Forms one.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroLabelSize
    {
        Medium,
        Tall
    }
}

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
    }

    public class MetroLabel : Label
    {
        private MetroLabelSize fontSize = MetroLabelSize.Medium;

        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                Font = new Font(Font.FontFamily, value == MetroLabelSize.Tall ? 14f : 10f);
            }
        }
    }

    public class MetroTextBox : TextBox
    {
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }

    public class MetroButton : Button
    {
    }

    public class MetroProgressSpinner : Control
    {
        private int value;
        private int maximum = 100;

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        /// <summary>
        /// Spinning and EnsureVisible are only stored here and the arc shows just Value over
        /// Maximum; in MetroFramework, Spinning makes the arc turn by itself.
        /// </summary>
        public bool Spinning { get; set; }
        public bool EnsureVisible { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.SteelBlue, 4))
                e.Graphics.DrawArc(pen, 4, 4, Width - 9, Height - 9, -90, 360f * value / maximum);
        }
    }
}
