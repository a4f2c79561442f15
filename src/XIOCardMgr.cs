/*
 * Manages every IO card and its input and output points. Construction makes the manager the shared
 * Instance, and Init runs LoadConfig once to attach a driver object to each card, then initializes
 * each card. Lookups search the DIList and DOList of every card, while the add, update and delete
 * methods act on one card and then call Update for it. MatchObject and MatchParamByName rebind
 * XDIDO properties of other objects to the points held here, by ID or by property name, and
 * GetSelectDI and GetSelectDO open modal pickers over all points.
 */
using Entity;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace XIOCard
{
    /// <summary>
    /// 本组件是集成管理 IO 操作功能组件
    /// </summary>
    public class XIOCardMgr : IEntityMgr<XIOCard>
    {
        public XIOCardMgr()
        {
            //初始变量 
            Name = "DIDO管理";
            // Each new manager replaces the shared Instance, which the dialogs and IOFinder read,
            // so they see the manager constructed last.
            IEntityMgr<XIOCard>.Instance = this;
            Items = new List<XIOCard>();
            IsInit = false;
        }



        public override Form ShowManager()
        {
            // The form is created once and reused; its user and manager are set again on every
            // call, so the form always gets this manager's current user.
            if (form == null)
            {
                form = new DIDOManagerFrm();
            }
            (form as DIDOManagerFrm).user = this.user;
            (form as DIDOManagerFrm).Instance = this;
            return form;
        }
        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="user"></param>
        public override void SetUser(IUser user)
        {
            // Besides the base handling, a form that already exists receives the new user
            // directly.
            base.SetUser(user);
            //更新组件参数界面的操作权限
            if (form != null)
            {
                (form as DIDOManagerFrm).user = user;
            }

        }


        /// <summary>
        /// Runs once: after a successful load IsLoad is set and later calls return at once. Each
        /// card gets its driver loaded from CardInstanceDll, and the driver receives the card's
        /// settings. A card whose driver can't be loaded is logged and skipped, the other cards
        /// still get theirs, and the result is false, so the next call loads again.
        /// </summary>
        public override bool LoadConfig()
        {
            if (IsLoad) return true;
            // The base result is the starting result; a failing card below can only lower it to
            // false.
            bool load = base.LoadConfig();
            foreach (var item in Items)
            {
                try
                {
                    // LoadInstance gets the driver named by CardInstanceDll; any exception from it
                    // or from the steps below skips the rest of this card.
                    var o = item.LoadInstance(item.CardInstanceDll);
                    // The loaded object must be an XIOCard, or the cast throws and the card is skipped.
                    item.CardInstance = (XIOCard)o;
                    // The driver is given the card's own DIList and DOList objects, not copies, so
                    // it works on the same points that the lookups below return.
                    item.CardInstance.DIList = item.DIList;
                    item.CardInstance.DOList = item.DOList;
                    item.CardInstance.DeviceNO = item.DeviceNO;
                    item.CardInstance.Port = item.Port;
                    item.CardInstance.DINumt = item.DINumt;
                    item.CardInstance.DONumt = item.DONumt;
                    item.CardInstance.CardType = item.CardType;
                    // The supported types are read back from the driver only after it has received
                    // its settings.
                    item.CardTypes = item.CardInstance.GetSupportType();
                    item.CardInstance.GetVersion();
                }
                catch (Exception ex)
                {
                    IDebug.ErrorOut(GetType().ToString() + ".LoadConfig", ex.ToString());
                    load = false;
                }
            }
            IsLoad = load;
            return IsLoad;
        }

        /// <summary>
        /// Fills the XDIDO properties of param, and of each class-typed property of param one level
        /// down, with the managed point whose Name equals the property's own name. For example, a
        /// property declared as XDIDO StartBtn gets the DI named StartBtn, or the DO of that name
        /// if no DI has it. With no match the property keeps its value. Returns false for a null
        /// param or on a logged exception, otherwise true.
        /// </summary>
        public bool MatchParamByName<T>(ref T param) where T : IParamIn
        {

            try
            {
                if (param == null) return false;
                var Params = param.GetType().GetProperties();
                foreach (var item in Params)
                {
                    if (null == item) continue;
                    if (item.PropertyType == typeof(XDIDO))
                    {
                        // This reads Name from the PropertyInfo itself, so itemName is the
                        // declared property name, not the Name of the point it holds.
                        PropertyInfo namePropertyInfo = item.GetType().GetProperty("Name");
                        if (null == namePropertyInfo) continue;
                        string itemName = namePropertyInfo.GetValue(item).ToString();//获取项 项名
                        XDIDO iXDIDO = GetDIByName(itemName);
                        if (iXDIDO == null)
                        {
                            iXDIDO = GetDOByName(itemName);
                            if (iXDIDO != null)
                                item.SetValue(param, iXDIDO);
                        }
                        else
                        {
                            item.SetValue(param, iXDIDO);
                        }
                    }
                    else//如果是引用对象类型
                    {
                        // Null values and value types are not searched; strings pass the IsClass
                        // test but have no XDIDO properties.
                        var iItemValue = item.GetValue(param);
                        if (iItemValue == null) continue;
                        if (iItemValue.GetType().IsClass)
                        {
                            foreach (var item2 in iItemValue.GetType().GetProperties())
                            {
                                if (item2.PropertyType == typeof(XDIDO))
                                {
                                    PropertyInfo namePropertyInfo = item2.GetType().GetProperty("Name");
                                    if (null == namePropertyInfo) continue;
                                    string itemName = namePropertyInfo.GetValue(item2).ToString();
                                    XDIDO iXDIDO = GetDIByName(itemName);
                                    if (iXDIDO == null)
                                    {
                                        iXDIDO = GetDOByName(itemName);
                                        if (iXDIDO != null)
                                            item2.SetValue(iItemValue, iXDIDO);
                                    }
                                    else
                                    {
                                        item2.SetValue(iItemValue, iXDIDO);
                                    }
                                }
                            }

                        }
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                IDebug.ErrorOut(GetType().ToString() + ".MatchParamByName", ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Replaces each XDIDO property of mathSoure with the managed point that has the same ID,
        /// searching inputs before outputs. A stored point whose ID matches neither becomes null,
        /// and a null stays null. Only top-level properties are handled. A thrown exception, such
        /// as one from a null mathSoure or a read-only property, is logged and gives false.
        /// </summary>
        public override bool MatchObject(ref object mathSoure)
        {
            try
            {
                //迭代操作目标对象，查找类型为 XDIDO 的属性，按ID替换为管理器中的对象
                foreach (var targetProperty in mathSoure.GetType().GetProperties())
                {
                    if (null == targetProperty) continue;
                    if (targetProperty.PropertyType == typeof(XDIDO))
                    {
                        var val = targetProperty.GetValue(mathSoure);
                        if (val == null)
                        {
                            targetProperty.SetValue(mathSoure, null);
                        }
                        else
                        {
                            string id = (val as XDIDO).ID;
                            XDIDO point = GetDI(id);
                            if (point == null)
                            {
                                point = GetDO(id);
                            }
                            targetProperty.SetValue(mathSoure, point);
                        }
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                IDebug.ErrorOut("IEntityMgr,MatchObject", ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Skips only after a success; a false result leaves IsInit false, so the next call retries
        /// everything.
        /// </summary>
        public override bool Init()
        {
            if (IsInit)
                return true;
            IsInit = LoadConfig();
            foreach (var item in Items)
            {
                // &= does not short-circuit, so every card's Init runs even after LoadConfig or an
                // earlier card failed.
                IsInit &= item.Init();
            }
            IsInit &= base.Init();
            return IsInit;
        }

        /// <summary>
        /// Only the in-memory Value of each output is set to 0 here; then the base reset runs and
        /// gives the result.
        /// </summary>
        public override bool Reset()
        {
            //关闭所有的 输出点
            foreach (var item in Items)
            {
                foreach (var item1 in item.DOList)
                {
                    item1.Value = 0;
                }
            }

            return base.Reset();
        }
        /// <summary>
        /// Shows a modal picker over all outputs. OK returns the picker's selected list, and any
        /// other result gives a new empty list.
        /// </summary>
        public List<XDIDO> GetSelectDO()
        {
            using (var frm = new frmDOShow())
            {
                frm.InputItems = GetAllDO();
                if (DialogResult.OK == frm.ShowDialog())
                {
                    return frm.selectItems;

                }
            }
            return new List<XDIDO>();

        }

        /// <summary>
        /// Same as GetSelectDO, for inputs.
        /// </summary>
        public List<XDIDO> GetSelectDI()
        {
            using (var frm = new frmDIShow())
            {
                frm.InputItems = GetAllDI();
                if (DialogResult.OK == frm.ShowDialog())
                {
                    return frm.selectItems;

                }
            }
            return new List<XDIDO>();
        }


        #region 组件方法
        /// <summary>
        /// When card.AddDO returns null, Update is skipped and null is returned. On success the
        /// point is fetched again by ID across all cards, so the result is the instance held in a
        /// card's list; if several cards hold that ID, the last one scanned wins.
        /// </summary>
        public XDIDO AddDO(XIOCard card, XDIDO add)
        {
            XDIDO item = card.AddDO(add);
            if (item != null)
            {
                //更新配置
                Update(card);
                item = GetDO(add.ID);
            }

            return item;

        }

        /// <summary>
        /// Works like AddDO: Update runs only after a non-null result, followed by a fresh lookup
        /// by the ID of Up.
        /// </summary>
        public XDIDO UpdataDO(XIOCard card, XDIDO Up)
        {
            XDIDO item = card.UpdataDO(Up);
            if (item != null)
            {
                //更新配置
                Update(card);
                item = GetDO(Up.ID);
            }

            return item;

        }
        /// <summary>
        /// Update runs whether or not a point with that ID was removed.
        /// </summary>
        public void DeleteDO(XIOCard card, string Id)
        {
            card.DeleteDO(Id);
            Update(card);
        }

        public XDIDO AddDI(XIOCard card, XDIDO add)
        {
            XDIDO item = card.AddDI(add);
            if (item != null)
            {
                //更新配置
                Update(card);
                item = GetDI(add.ID);
            }

            return item;

        }

        public XDIDO UpdataDI(XIOCard card, XDIDO Up)
        {
            XDIDO item = card.UpdataDI(Up);
            if (item != null)
            {
                //更新配置
                Update(card);
                item = GetDI(Up.ID);
            }

            return item;

        }
        public void DeleteDI(XIOCard card, string Id)
        {
            card.DeleteDI(Id);
            Update(card);
        }

        /// <summary>
        /// Searches only the given card, unlike GetDI(string), which scans all cards.
        /// </summary>
        public XDIDO GetDI(XIOCard card, string Id)
        {
            return card.GetDI(Id);
        }
        public XDIDO GetDO(XIOCard card, string Id)
        {
            return card.GetDO(Id);
        }
        #endregion

        #region 模块方法
        /// <summary>
        ///  获取所有的输入点
        /// </summary>
        /// <returns></returns>
        public List<XDIDO> GetAllDI()
        {
            // Cards are concatenated in Items order; the list is new, but its elements are the
            // cards' own points, so changing one changes the card's point.
            List<XDIDO> lists = new List<XDIDO>();
            foreach (var item in Items)
            {
                foreach (var item1 in item.DIList)
                {
                    lists.Add(item1);
                }
            }
            return lists;
        }
        /// <summary>
        ///  获取所有的输出点
        /// </summary>
        /// <returns></returns>
        public List<XDIDO> GetAllDO()
        {
            List<XDIDO> lists = new List<XDIDO>();
            foreach (var item in Items)
            {
                foreach (var item1 in item.DOList)
                {
                    lists.Add(item1);
                }
            }
            return lists;
        }
        /// <summary>
        /// 获取指定ID的输入点
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public XDIDO GetDI(string id)
        {
            // The scan has no early exit, so with a duplicate ID it returns the match in the last
            // card, or the later position within one list; it returns null when nothing matches.
            XDIDO iO = null;
            foreach (var item in Items)
            {
                foreach (var item1 in item.DIList)
                {
                    if (item1.ID == id)
                    {
                        iO = item1;
                    }
                }
            }
            return iO;
        }
        /// <summary>
        ///  获取指定ID的输出点
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public XDIDO GetDO(string id)
        {
            XDIDO iO = null;
            foreach (var item in Items)
            {
                foreach (var item1 in item.DOList)
                {
                    if (item1.ID == id)
                    {
                        iO = item1;
                    }
                }
            }
            return iO;
        }
        public XDIDO GetDIByName(string name)
        {
            // Name must match exactly, case included; as with GetDI, the last match wins and null
            // means no point has that name.
            XDIDO iO = null;
            foreach (var item in Items)
            {
                foreach (var item1 in item.DIList)
                {
                    if (item1.Name == name)
                    {
                        iO = item1;
                    }
                }
            }
            return iO;
        }
        public XDIDO GetDOByName(string name)
        {
            XDIDO iO = null;
            foreach (var item in Items)
            {
                foreach (var item1 in item.DOList)
                {
                    if (item1.Name == name)
                    {
                        iO = item1;
                    }
                }
            }
            return iO;
        }
        #endregion

    }
}
