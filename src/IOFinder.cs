/*
 * Plugin entry point for the IO module: it records the assembly version and hands out the
 * XIOCardMgr held in the shared Instance.
 */
using Entity;
using System;
using System.Reflection;

namespace XIOCard
{
    /// <summary>
    /// IO查找类
    /// </summary>
    class IOFinder : IDeviceFinder
    {
        /// <summary>
        /// 这个是插件模块一定要实现的接口
        /// </summary>
        public IOFinder()
        {
            Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        object Manager = null;
        public override object GetManager()
        {
            // A new XIOCardMgr stores itself in Instance from its constructor, so later calls
            // return that same manager.
            if (IEntityMgr<XIOCard>.Instance == null)
            {
                Manager = new XIOCardMgr();
            }
            else
            {
                Manager = IEntityMgr<XIOCard>.Instance;
            }
            return Manager;
        }

        public override string GetDescription()
        {
            return "这个是IO模块，功能实现集成IO的操作，方便开发使用，使用参考  XDIDO 类";
        }
    }
}
