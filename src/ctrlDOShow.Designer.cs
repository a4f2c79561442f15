namespace XIOCard
{
    partial class ctrlDOShow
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
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkSelect
            // 
            this.chkSelect.Location = new System.Drawing.Point(5, 8);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(18, 18);
            this.chkSelect.Visible = false;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // lblValue
            // 
            this.lblValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblValue.Location = new System.Drawing.Point(28, 8);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(18, 18);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(52, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(143, 26);
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctrlDOShow
            // 
            this.Controls.Add(this.chkSelect);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblName);
            this.Name = "ctrlDOShow";
            this.Size = new System.Drawing.Size(200, 34);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chkSelect;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblName;
    }
}
