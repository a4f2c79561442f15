/*
 * Modal picker over digital outputs: on load it places a ctrlDOsShow in selection mode over
 * InputItems, and OK hands back that control's outSelect list.
 */
using Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XIOCard
{
    public partial class frmDOShow : Sunny.UI.UIEditForm
    {
        public bool SelectEnable { get; set; }
        public List<XDIDO> InputItems { get; set; } = new List<XDIDO>();
        public List<XDIDO> selectItems { get; set; } = new List<XDIDO>();
        ctrlDOsShow ctrlDOs = null;
        public frmDOShow()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // selectItems becomes the control's own list, not a copy; without OK it stays the
            // empty list set at construction.
            selectItems = ctrlDOs.outSelect;
            this.DialogResult = DialogResult.OK;
        }

        private void frmDOShow_Load(object sender, EventArgs e)
        {
            ctrlDOs = new ctrlDOsShow();
            ctrlDOs.IsShowSelect = true;
            ctrlDOs.inputDOs = InputItems;
            ctrlDOs.Dock = DockStyle.Fill;
            this.uiPanel1.Controls.Add(ctrlDOs);
        }
    }

}
