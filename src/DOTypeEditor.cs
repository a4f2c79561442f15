using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Entity;
using Sunny.UI;


namespace XIOCard
{
    //类型继承于UITypeEditor
    public class DOTypeEditor : UITypeEditor
    {
        //设定编辑器样式
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {

            // EditValue hands the current value to DODialog and returns its ObjectOut only when an
            // output was picked and OK closed the dialog; otherwise the property keeps its value.
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }

        //重写EditValue方法
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            //这里先获得一个编辑服务
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(
                 typeof(IWindowsFormsEditorService));
            //创建一个自己设计的编辑器，将编辑赋给它，其实就是创建这个编辑器要显示内容
            using (DODialog rse = new DODialog(value) { Text = "选择输入DO" })
            {
                //这里模拟对话框打开，要再模拟的格式输入以后，确定事提交自己编辑的值，取消是不修改内容
                if (service.ShowDialog(rse) == DialogResult.OK && rse.ObjectOut != null)
                    //将结果保留
                    value = rse.ObjectOut;
            }
            //返回值
            return value;
        }
    }
}
