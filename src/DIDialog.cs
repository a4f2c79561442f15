using System.Collections.Generic;

namespace XIOCard
{
    /// <summary>
    /// 选择输入点的对话框，与 DODialog 相同，用 GetSelectDI 选择
    /// </summary>
    public class DIDialog : DODialog
    {
        public DIDialog(object value) : base(value)
        {
        }
        protected override List<XDIDO> GetSelect(XIOCardMgr mgr)
        {
            return mgr.GetSelectDI();
        }
    }
}
