/*
 * One digital input or output point: its logical address IO, terminal pin AxisPort, current level
 * Value and a description, plus the ID and Name it inherits from IEntity. It adds field-by-field
 * comparison and copy. The properties serialize as XML attributes and carry property-grid
 * attributes.
 */
using Entity;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace XIOCard
{
    /// <summary>
    /// 开入开出业务实现
    /// □ <see cref="IO"/> 地址
    /// □ <see cref="AxisPort"/> 轴上端口
    /// 
    /// </summary>
    [Serializable()]
    public class XDIDO:IEntity
    {
        /// <summary>
        /// Axis的某个 Port 号
        /// 表示连接到接线端子上的管脚号码
        ///</summary> 
        [Category("属性")]
        [DisplayName("Pin")]
        [Description("连接到接线端子上的管脚号码")]
        [System.Xml.Serialization.XmlAttribute]
        public int AxisPort { get; set; }
        /// <summary>
        /// 当前值
        ///</summary> 
        [Category("属性")]
        [DisplayName("当前值")]
        [Description("当前的状态 1 表示高电平 0 表示低电平")]
        [System.Xml.Serialization.XmlAttribute]
        public int Value { get; set; }




        /// <summary>
        /// 描述
        ///</summary> 
        [Category("属性")]
        [DisplayName("描述")]
        [Description("IO的功能或者简单使用说明")]
        [System.Xml.Serialization.XmlAttribute]
        public string Description { get; set; }

        /// <summary>
        /// 逻辑地址，变更该值，IO对应管脚会发生变化，一定要确认清楚
        ///</summary> 
        [Category("属性")]
        [DisplayName("逻辑地址")]
        [Description("逻辑地址，变更该值，IO对应管脚会发生变化，一定要确认清楚")]
        [System.Xml.Serialization.XmlAttribute]
        public int IO { get; set; }

        /// <summary>
        /// 初始化 XDIDO 类
        ///</summary> 
        public XDIDO() { }


        /// <summary>
        /// 相等比较器
        /// </summary>
        /// <param name="p2"></param>
        /// <returns></returns>
        public bool Equals(XDIDO p2)
        {
            // This is an overload taking XDIDO; == and calls with an object argument do not reach
            // it.
            if (this == null || p2 == null)
            {
                return false;
            }
            else
            {
                // All six fields must match, and &= evaluates every comparison; for example, two
                // points that differ only in Value give false.
                bool Isequals = true;
                Isequals &= (this.ID == p2.ID);
                Isequals &= (this.Description == p2.Description);
                Isequals &= (this.Value == p2.Value);
                Isequals &= (this.Name == p2.Name);
                Isequals &= (this.IO == p2.IO);
                Isequals &= (this.AxisPort == p2.AxisPort);
                return Isequals;

            }

        }
        public XDIDO Clone()
        {

            // A new point with the same six field values; changing a field of the copy leaves this
            // point as it was.
            XDIDO ts = new XDIDO();
            ts.ID = this.ID;
            ts.Description = this.Description;
            ts.Value = this.Value;
            ts.Name = this.Name;
            ts.IO = this.IO;
            ts.AxisPort = this.AxisPort;
            return ts;
        }
    }
}
