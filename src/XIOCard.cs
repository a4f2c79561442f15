/*
 * Describes one IO card's settings and its input (DI) and output (DO) signal lists, which can be
 * saved to and loaded from XML. It also acts as a proxy for a card-specific class loaded from a
 * DLL. Init loads that DLL through LoadInstance, copies the settings into the loaded instance and
 * hands it the same two list objects, then calls the instance's own Init. Close and Reset pass
 * straight through to that instance. The Add, Updata, Delete and Get methods look up signals in
 * DIList and DOList by ID.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using Entity;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.ComponentModel;
namespace XIOCard
{
    /// <summary>
    /// Serves both as the saved configuration and as the base class that card DLLs derive from.
    /// XmlInclude lets XmlSerializer handle the XDIDO items in the two lists.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(XDIDO))]
    public class XIOCard : IEntity
    {
        #region 组态参数
        /// <summary>
        /// 端口号，识别号
        /// </summary>
        [Category("属性")]
        [DisplayName("端口号")]
        [Description("识别号")]
        [XmlAttribute]
        public int DeviceNO { get; set; }

        /// <summary>
        /// 总线型IO卡  卡号节点 16进制
        /// </summary>
        [Category("属性")]
        [DisplayName("节点地址 ")]
        [Description("针对总线型IO卡,卡号节点,16进制")]
        [XmlAttribute]
        public string Port { get; set; }


        /// <summary>
        /// DI数量
        /// </summary>
        [Category("属性")]
        [DisplayName("DI数量")]
        [Description("DI数量")]
        [XmlAttribute]
        public int DINumt { get; set; }
        /// <summary>
        /// DO数量
        /// </summary>
        [Category("属性")]
        [DisplayName("DO数量")]
        [Description("DO数量")]
        [XmlAttribute]
        public int DONumt { get; set; }

        /// <summary>
        /// IO卡实例DLL文件名称
        /// </summary>
        [Category("属性")]
        [DisplayName("IO卡实例DLL文件名称")]
        [Description("IO卡实例DLL文件名称，保存在运行根目录下 才能找到")]
        [XmlAttribute]
        public string CardInstanceDll { get; set; }

        [Category("属性")]
        [DisplayName("DLL版本")]
        [Description("DLL版本")]
        [XmlAttribute]
        public string Version { get; set; }


        [Category("属性")]
        [DisplayName("卡类型")]
        [Description("卡类型")]
        [XmlAttribute]
        public string CardType { get; set; }

        /// <summary>
        /// 输出信号
        /// </summary>
        [XmlElement("DOList")]
        public List<XDIDO> DOList { get; set; }
        /// <summary>
        /// 输入信号
        /// </summary>
        [XmlElement("DIList")]
        public List<XDIDO> DIList { get; set; }

        #endregion


        #region 公共属性
        /// <summary>
        /// Starts as a one-element array holding an empty string, the same value the base
        /// GetSupportType returns.
        /// </summary>
        [Category("属性")]
        [DisplayName("支持的卡类型")]
        [Description("支持的卡类型")]
        [XmlAttribute]
        public string[] CardTypes { get; set; } = new string[1] { "" };

        /// <summary>
        /// 卡库
        /// </summary>
        [XmlIgnore]
        public XIOCard CardInstance
        {
            // Stays null until Init loads a DLL. Close and Reset check for null before delegating.
            get; set;
        }

        /// <summary>
        /// 是否已经初始化
        /// </summary>
        [XmlIgnore]
        public bool IsInit { get; set; }


        [Category("属性")]
        [DisplayName("轴序号")]
        [Description("轴序号兼容MotionLib参数")]
        [XmlAttribute]
        public int AxisIndex { get; set; } = 0;

        #endregion
        /// <summary>
        /// Empty lists are created here so that Find and Add work on a newly constructed card.
        /// </summary>
        public XIOCard()
        {


            DOList = new List<XDIDO>();
            DIList = new List<XDIDO>();
        }
        /// <summary>
        /// 关掉线程用
        /// </summary>
        [XmlIgnore]
        public bool Stop = false;
        [XmlIgnore]
        Thread DoWork = null;

        [XmlIgnore]
        public bool ThreadStop = false;


        #region 卡功能

        /// <summary>
        /// GetExecutingAssembly returns the assembly that defines this method. A derived card that
        /// does not override it reports this base assembly's version. Init counts a null or empty
        /// result as failure.
        /// </summary>
        public virtual string GetVersion()
        {
            //获取版本号
            var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return version;
        }


        /// <summary>
        /// 获取支持的卡类型
        /// </summary>
        /// <returns></returns>
        public virtual string[] GetSupportType()
        { return new string[1] { "" }; }

        /// <summary>
        /// 读线程
        /// </summary>
        [XmlIgnore]
        public Thread _DoWorkDI = null;
        /// <summary>
        /// 写线程
        /// </summary>
        [XmlIgnore]
        public Thread _DoWorkDO = null;


        /// <summary>
        /// 闭塞式加载
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public object LoadInstance(string path)
        {
            // The path is a bare file name with no extension. For example, CardInstanceDll "CardA"
            // resolves to StartupPath\CardA.DLL.
            var dllPath = System.Windows.Forms.Application.StartupPath + "\\" + path + ".DLL";
            object obj = null;
            Assembly assembly = Assembly.LoadFrom(dllPath);
            // Only types whose direct base type is this class match, compared by full name, and
            // the first match is created. If none match, the result is null. A missing file
            // throws, and Init's catch turns that into false.
            foreach (Type type in assembly.GetTypes())
            {
                if (null == type.BaseType) continue;
                var name = type.BaseType.ToString();
                if (string.IsNullOrEmpty(name)) continue;
                if (name == typeof(XIOCard).ToString())
                {
                    obj = Activator.CreateInstance(type);
                    break;
                }
            }
            return obj;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public virtual bool Init()
        {
            try
            {
                // Calling Init again after it succeeds returns true without reloading the DLL.
                if (IsInit) return true;
                var ret = LoadInstance(CardInstanceDll);
                // If no matching type was found, the cast yields null and the next line throws.
                // The catch below then returns false.
                CardInstance = (XIOCard)ret;



                // The lists are shared by reference, not copied. Signals added or removed through
                // this object are therefore seen by the loaded card.
                CardInstance.DIList = DIList;
                CardInstance.DOList = DOList;



                CardInstance.DeviceNO = DeviceNO;
                CardInstance.Port = Port;
                CardInstance.DINumt = DINumt;
                CardInstance.DONumt = DONumt;
                CardInstance.CardType = CardType;
                // IsInit becomes true only if the version is non-empty. The &= then also requires
                // the loaded card's Init to succeed. Because & does not short-circuit, the card's
                // Init runs even when the version is empty.
                string version = CardInstance.GetVersion();
                if (!string.IsNullOrEmpty(version))
                    IsInit = true;
                if (CardInstance != null)
                    IsInit &= CardInstance.Init();
                return IsInit;
            }
            catch (Exception)
            {
                // Any exception during loading, casting or initialization is reported as false.
                return false;
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <returns></returns>
        public virtual void Close()
        {
            if (CardInstance != null)
                CardInstance.Close();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        /// <returns>true 正常 false 异常表示连接不成功</returns>
        public override bool Reset()
        {
            // An uninitialized card reports false, which the return documentation describes as a
            // failed connection.
            if (CardInstance != null)
                return CardInstance.Reset();
            return false;
        }
        /// <summary>
        /// 增加DO
        /// </summary>
        /// <param name="add"></param>
        /// <returns></returns>
        public XDIDO AddDO(XDIDO add)
        {
            if (add == null)
                return null;
            // An existing ID wins. If DOList already holds an item with ID "DO1", adding another
            // "DO1" leaves the list unchanged and returns the existing item.
            var tempT = this.DOList.Find(a => a.ID == add.ID);
            if (tempT == null)
            {
                DOList.Add(add);
                tempT = this.DOList.Find(a => a.ID == add.ID);
            }
            return tempT;
        }
        public XDIDO UpdataDO(XDIDO Up)
        {
            if (Up == null)
                return null;
            var tempT = this.DOList.Find(a => a.ID == Up.ID);
            if (tempT != null)
            {
                // The replacement goes in at the old index, so list order is kept. An unknown ID
                // is not added, and null is returned.
                int index = DOList.IndexOf(tempT);
                DOList.Remove(tempT);
                DOList.Insert(index, Up);
                tempT = this.DOList.Find(a => a.ID == Up.ID);
            }
            return tempT;
        }
        /// <summary>
        /// 删除DO
        /// </summary>
        /// <param name="Id"></param>
        public void DeleteDO(string Id)
        {

            // Only the first item with this ID is removed. No error occurs if none exists.
            var tempT = this.DOList.Find(a => a.ID == Id);
            if (tempT != null)
            {
                DOList.Remove(tempT);
            }
        }
        /// <summary>
        /// 增加DI
        /// </summary>
        /// <param name="add"></param>
        /// <returns></returns>
        public XDIDO AddDI(XDIDO add)
        {
            if (add == null)
                return null;
            // Same rule as AddDO: an item whose ID is already in DIList is not added, and the
            // existing item is returned instead.
            var tempT = this.DIList.Find(a => a.ID == add.ID);
            if (tempT == null)
            {
                DIList.Add(add);
                tempT = this.DIList.Find(a => a.ID == add.ID);
            }
            return tempT;
        }
        public XDIDO UpdataDI(XDIDO Up)
        {
            if (Up == null)
                return null;
            // Same replace-at-index rule as UpdataDO. An ID not found in DIList returns null and
            // leaves the list unchanged.
            var tempT = this.DIList.Find(a => a.ID == Up.ID);
            if (tempT != null)
            {
                int index = DIList.IndexOf(tempT);
                DIList.Remove(tempT);
                DIList.Insert(index, Up);
                tempT = this.DIList.Find(a => a.ID == Up.ID);
            }
            return tempT;
        }
        /// <summary>
        /// 删除DI
        /// </summary>
        /// <param name="Id"></param>
        public void DeleteDI(string Id)
        {

            var tempT = this.DIList.Find(a => a.ID == Id);
            if (tempT != null)
            {
                DIList.Remove(tempT);
            }
        }

        /// <summary>
        /// Returns the first DI with this ID, or null if none matches.
        /// </summary>
        public XDIDO GetDI(string Id)
        {
            return this.DIList.Find(a => a.ID == Id);
        }
        public XDIDO GetDO(string Id)
        {
            return this.DOList.Find(a => a.ID == Id);
        }
        #endregion

    }
}
