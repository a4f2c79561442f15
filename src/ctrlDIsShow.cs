using System.Collections.Generic;

namespace XIOCard
{
    /// <summary>
    /// 输入点列表显示，与 ctrlDOsShow 相同，点来自 inputDIs
    /// </summary>
    public class ctrlDIsShow : ctrlDOsShow
    {
        public List<XDIDO> inputDIs
        {
            get { return inputDOs; }
            set { inputDOs = value; }
        }
    }
}
