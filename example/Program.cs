/*
 * Loads the XIOCard.dll plug-in from the startup folder, creates its first IDeviceFinder type, and
 * prints the finder's description and version. It then gives the finder's manager a user,
 * initializes it, and runs the manager's window as the main form.
 */
using Entity;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var plugin = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "XIOCard.dll"));
            var finderType = plugin.GetTypes().First(t => typeof(IDeviceFinder).IsAssignableFrom(t));
            var finder = (IDeviceFinder)Activator.CreateInstance(finderType);
            Console.WriteLine(finder.GetDescription());
            Console.WriteLine("Version " + finder.Version);
            // The manager is dynamic, so SetUser, Init and ShowManager are bound by name at run
            // time.
            dynamic manager = finder.GetManager();
            manager.SetUser(new IUser());
            // A card whose driver DLL can't be loaded gives false; the window still opens to mend it.
            Console.WriteLine("Init: " + manager.Init());
            Application.Run((Form)manager.ShowManager());
        }
    }
}
