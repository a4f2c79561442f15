namespace XIOCard
{
    partial class DIDOManagerFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddCard = new System.Windows.Forms.Button();
            this.btnAddDI = new System.Windows.Forms.Button();
            this.btnAddDO = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnAddCard);
            this.pnlTop.Controls.Add(this.btnAddDI);
            this.pnlTop.Controls.Add(this.btnAddDO);
            this.pnlTop.Controls.Add(this.btnDelete);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 36);
            // 
            // btnAddCard
            // 
            this.btnAddCard.Name = "btnAddCard";
            this.btnAddCard.Size = new System.Drawing.Size(90, 28);
            this.btnAddCard.Text = "添加IO卡";
            this.btnAddCard.Click += new System.EventHandler(this.btnAddCard_Click);
            // 
            // btnAddDI
            // 
            this.btnAddDI.Name = "btnAddDI";
            this.btnAddDI.Size = new System.Drawing.Size(90, 28);
            this.btnAddDI.Text = "添加DI";
            this.btnAddDI.Click += new System.EventHandler(this.btnAddDI_Click);
            // 
            // btnAddDO
            // 
            this.btnAddDO.Name = "btnAddDO";
            this.btnAddDO.Size = new System.Drawing.Size(90, 28);
            this.btnAddDO.Text = "添加DO";
            this.btnAddDO.Click += new System.EventHandler(this.btnAddDO_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.Text = "删除IO点";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(260, 514);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // DIDOManagerFrm
            // 
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.pnlTop);
            this.Name = "DIDOManagerFrm";
            this.Text = "DIDO管理";
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private System.Windows.Forms.Button btnAddCard;
        private System.Windows.Forms.Button btnAddDI;
        private System.Windows.Forms.Button btnAddDO;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
    }
}
