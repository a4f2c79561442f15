// Stand-in for the host program's framework (namespace Entity), which hands these base types to
// the plug-in. Only the members that src/ calls; the configuration is kept as an XML file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Entity
{
    /// <summary>An item the host keeps; a new one gets a new unique ID.</summary>
    [Serializable]
    public class IEntity
    {
        [XmlAttribute]
        public string ID { get; set; } = Guid.NewGuid().ToString();

        [XmlAttribute]
        public string Name { get; set; }

        public virtual bool Reset()
        {
            return true;
        }
    }

    /// <summary>The host's signed-in user.</summary>
    public class IUser
    {
    }

    /// <summary>A parameter object whose point properties MatchParamByName fills.</summary>
    public interface IParamIn
    {
    }

    public static class IDebug
    {
        public static void ErrorOut(string source, string message)
        {
            Console.Error.WriteLine(source + ": " + message);
        }
    }

    /// <summary>The class the host looks for in a plug-in assembly.</summary>
    public abstract class IDeviceFinder
    {
        public string Version { get; set; }

        public abstract object GetManager();

        public abstract string GetDescription();
    }

    /// <summary>
    /// Keeps the items of one kind and saves them to Config\{T}.xml under the startup folder.
    /// </summary>
    public abstract class IEntityMgr<T> where T : IEntity
    {
        public static IEntityMgr<T> Instance { get; set; }

        public string Name { get; set; }
        public List<T> Items { get; set; } = new List<T>();
        public bool IsInit { get; set; }
        public bool IsLoad { get; set; }

        protected Form form;
        protected IUser user;

        string ConfigFile
        {
            get { return Path.Combine(Application.StartupPath, "Config", typeof(T).Name + ".xml"); }
        }

        public abstract Form ShowManager();

        public abstract bool MatchObject(ref object mathSoure);

        public virtual void SetUser(IUser user)
        {
            this.user = user;
        }

        /// <summary>No file: no items and true. A file that can't be read: logged and false.</summary>
        public virtual bool LoadConfig()
        {
            if (!File.Exists(ConfigFile)) return true;
            try
            {
                using (var stream = File.OpenRead(ConfigFile))
                {
                    Items = (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
                }
                return true;
            }
            catch (Exception ex)
            {
                IDebug.ErrorOut(GetType() + ".LoadConfig", ex.ToString());
                return false;
            }
        }

        /// <summary>Puts the item in place of the one with its ID, or adds it, and saves.</summary>
        public void Update(T item)
        {
            int index = Items.FindIndex(a => a.ID == item.ID);
            if (index < 0)
                Items.Add(item);
            else
                Items[index] = item;
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            using (var stream = File.Create(ConfigFile))
            {
                new XmlSerializer(typeof(List<T>)).Serialize(stream, Items);
            }
        }

        public virtual bool Init()
        {
            return true;
        }

        public virtual bool Reset()
        {
            bool ret = true;
            foreach (var item in Items)
            {
                ret &= item.Reset();
            }
            return ret;
        }
    }
}
