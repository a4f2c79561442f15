/*
 * Shows a grid of ctrlDOShow tiles for the points in inputDOs and collects the points the user
 * ticks in outSelect. A timer polls the list: when its length differs from the tile count, the
 * tiles are rebuilt. On every tick, each tile is rebound by index to the current points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace XIOCard
{
    public partial class ctrlDOsShow : UserControl
    {
        public List<XDIDO> inputDOs { get; set; }
        public List<XDIDO> outSelect { get; set; }
        public bool IsShowSelect { get; set; }
        public List<ctrlDOShow> ctrls { get; set; }
        public ctrlDOsShow()
        {
            InitializeComponent();
            ctrls = new List<ctrlDOShow>();
            outSelect = new List<XDIDO>();
            timer1.Enabled = true;
        }
        private void AddDIs()
        {
            // Clearing Controls first keeps Controls[i] below pointing at ctrls[i].
            this.Controls.Clear();
            ctrls.ForEach(a => a.Dispose());
            ctrls.Clear();
            if (inputDOs != null)
            {
                foreach (var item in inputDOs)
                {

                    ctrlDOShow di = new ctrlDOShow(item);
                    di.IsShowSelect = this.IsShowSelect;
                    di.OnAddToList += AddSelect;
                    di.OndeleteFromList += DeleteSelect;
                    ctrls.Add(di);
                }
                if (ctrls.Count <= 0)
                {
                    return;
                }
                // The column count is the control width divided by the first tile's width, at
                // least 1. With Width 657 and tiles 200 wide there are 3 columns, and the tile at
                // column 2, row 1 goes to x = 200*2 + 5*3 = 415, y = 5 + tile height.
                int num = this.Width / ctrls[0].Width;
                if (num < 1)
                {
                    num = 1;
                }
                int c = 0;
                int r = 0;
                int off = 5;
                for (int i = 0; i < ctrls.Count; i++)
                {
                    ctrls[i].RowIndex = r;
                    this.Controls.Add(ctrls[i]);
                    this.Controls[i].Location = new Point(ctrls[i].Width * c + off * (c + 1), off + r * (ctrls[i].Height));
                    c++;
                    if (c == num)
                    {
                        c = 0;
                        r++;
                    }
                }
            }
        }
        public void Updata()
        {
            var item = inputDOs.ToArray();
            int Num = 0;
            foreach (var xc in ctrls)
            {
                // This relies on the tile count matching inputDOs, which the timer tick ensures by
                // rebuilding first.
                xc.diShow = item[Num];
                xc.IsShowSelect = IsShowSelect;
                xc.Name = item[Num].Name;
                Num++;
            }
        }
        public void AddSelect(XDIDO xdi)
        {
            // Duplicates are detected by ID, so ticking the same point twice keeps one entry.
            var find = outSelect.Find(a => a.ID == xdi.ID);
            if (find == null)
            {
                outSelect.Add(xdi);
            }
        }

        public void DeleteSelect(XDIDO xDIDO)
        {
            var find = outSelect.Find(a => a.ID == xDIDO.ID);
            if (find != null)
            {
                outSelect.Remove(find);
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (inputDOs != null)
            {
                if (inputDOs.Count != ctrls.Count)
                {
                    AddDIs();
                }
                Updata();

            }
        }
    }
}
