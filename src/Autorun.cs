using System.IO;
using System.Windows.Forms;

namespace BackUpAnyWhere
{
    class Autorun
    {
        /// <summary>
        /// The file always sits at the root of the drive holding the running executable.
        /// </summary>
        private static string AutorunFileName = Path.GetPathRoot(Application.ExecutablePath) + "autorun.inf";

        public static bool isAutorunExist()
        {
            return IniFileHandle.isFileExist(AutorunFileName);
        }

        public static void AutorunCreate()
        {
            IniFileHandle.FileCreate(AutorunFileName);
            AutorunPopulate();
        }

        private static void AutorunPopulate()
        {
            // Drops the first three characters, a root like "E:\", so autorun.inf gets a path
            // relative to the drive root, e.g. "E:\Tools\App.exe" becomes "Tools\App.exe".
            string StarterPath = Application.ExecutablePath.Substring(3);
            IniFileHandle.addKey("AutoRun", "action", Application.ProductName, AutorunFileName);
            IniFileHandle.addKey("AutoRun", "open", StarterPath, AutorunFileName);
            // The ",0" suffix picks the first icon in the executable.
            IniFileHandle.addKey("AutoRun", "icon", StarterPath + ",0", AutorunFileName);
        }
    }
}
