/*
 * Lets the user pick one digital output. The constructor shows the current point's name, and on
 * load the form at once opens the manager's output picker through GetSelect and keeps the first
 * picked point in ObjectOut. The 重新选择 button repeats the same pick. ObjectOut is null when nothing
 * was picked, and DOTypeEditor reads that as no change.
 */
using System;
using System.Windows.Forms;
using Sunny.UI;
using Entity;

namespace XIOCard
{
    public partial class DODialog : UIEditForm
    {
        public DODialog(object value)
        {
            InitializeComponent();
            if (value == null)
            {
                this.uiTextBox1.Text = "";
                ObjectIn = null;

            }
            else
            {
                ObjectIn = value as XDIDO;
                this.uiTextBox1.Text = ObjectIn.Name.ToString();
            }
        }
        public XDIDO ObjectOut { set; get; }
        public XDIDO ObjectIn { get; set; }

        private void DODialog_Load(object sender, EventArgs e)
        {
            // The cast yields the XIOCardMgr that stored itself in Instance; when several points
            // are picked, only the first is kept.
            var item = GetSelect(IEntityMgr<XIOCard>.Instance as XIOCardMgr);
            if (item.Count != 0)
            {
                ObjectOut = item[0];
                this.uiTextBox1.Text = item[0].Name;
            }
            else
            {
                ObjectOut = null;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            var item = GetSelect(IEntityMgr<XIOCard>.Instance as XIOCardMgr);
            if (item.Count != 0)
            {
                ObjectOut = item[0];
                this.uiTextBox1.Text = item[0].Name;
            }
            else
            {
                ObjectOut = null;
            }
        }

        /// <summary>
        /// 打开选择界面；DIDialog 改为选择输入点
        /// </summary>
        protected virtual System.Collections.Generic.List<XDIDO> GetSelect(XIOCardMgr mgr)
        {
            return mgr.GetSelectDO();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }
    }
}
