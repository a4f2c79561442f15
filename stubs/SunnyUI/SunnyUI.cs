// Stand-in for the SunnyUI control library (namespace Sunny.UI): plain WinForms controls with
// only the members that src/ uses.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>A dialog with a bottom panel whose buttons close it with OK and with Cancel.</summary>
    public class UIEditForm : Form
    {
        protected Panel pnlBtm;
        protected Button btnOK;
        protected Button btnCancel;

        public Rectangle ZoomScaleRect { get; set; }

        public UIEditForm()
        {
            Font = new Font("微软雅黑", 12F);
            pnlBtm = new Panel { Dock = DockStyle.Bottom, Height = 55 };
            btnOK = new Button { Name = "btnOK", Text = "确定", DialogResult = DialogResult.OK, Size = new Size(92, 34) };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(92, 34) };
            pnlBtm.Controls.Add(btnOK);
            pnlBtm.Controls.Add(btnCancel);
            Controls.Add(pnlBtm);
        }
    }

    public class UIPanel : Panel
    {
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }
}
