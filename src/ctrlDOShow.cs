/*
 * Shows one IO point as a row with its name and a lamp, plus a checkbox, hidden unless
 * IsShowSelect is set, that reports ticking and unticking through OnAddToList and
 * OndeleteFromList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XIOCard
{
    /// <summary>
    /// 单个IO点显示：名称、当前值指示灯，可选的勾选框
    /// </summary>
    public partial class ctrlDOShow : UserControl
    {
        XDIDO _diShow;
        public event Action<XDIDO> OnAddToList;
        public event Action<XDIDO> OndeleteFromList;
        public int RowIndex { get; set; }
        public ctrlDOShow(XDIDO xdido)
        {
            InitializeComponent();
            // Comes after InitializeComponent because the setter writes into the labels.
            diShow = xdido;
        }
        /// <summary>
        /// Setting the point refreshes its name and its lamp, which is lit when Value is 1.
        /// </summary>
        public XDIDO diShow
        {
            get { return _diShow; }
            set
            {
                _diShow = value;
                lblName.Text = value.Name;
                // Only 1 lights the lamp; 0 or any other value shows gray.
                lblValue.BackColor = value.Value == 1 ? Color.Lime : Color.Gray;
            }
        }
        public bool IsShowSelect
        {
            get { return chkSelect.Visible; }
            set { chkSelect.Visible = value; }
        }
        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking reports the same point back so a listener can take it out of its list.
            if (chkSelect.Checked)
                OnAddToList?.Invoke(diShow);
            else
                OndeleteFromList?.Invoke(diShow);
        }
    }
}
