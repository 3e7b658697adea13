using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BackUpAnyWhere
{
    /// <summary>
    /// Sections are keyed by machine name, so one file can hold settings for several computers.
    /// </summary>
    class IniFileHandle
    {

        // Declare Inifile dll files
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
                                                          System.Text.StringBuilder lpReturnedString, int nSize,
                                                          string lpFileName);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString,
                                                             string lpFileName);

        //Variables
        static string serverName = System.Environment.MachineName;
        /// <summary>
        /// The file sits beside the executable and is named after the product, so each build name
        /// gets its own settings file.
        /// </summary>
        static String iniFileName = Application.StartupPath + "\\" +
                                           Application.ProductName + ".ini";

        // Check if Ini file exists in folder
        public static bool isIniExist()
        {
            return isFileExist(iniFileName);
        }

        //Check if File Exist
        public static bool isFileExist(string FileName){

            if (!System.IO.File.Exists(FileName))
                return false;
            return true;
        }

        //Create a new ini file
        public static void iniFileCreate()
        {
            FileCreate(iniFileName);
        }

        //Create new File
        public static void FileCreate(string FileName)
        {
            // Create leaves the file open, so it is closed at once to let the profile API write to
            // it.
            System.IO.File.Create(FileName).Close();
        }

        //Add the default keys in the section named after this server/machine
        public static void addNewServer()
        {
            // Path is written empty, so isServerExist stays false until a destination is saved.
            addKey("Path", "");
            addKey("Automation", "false");
        }

        //Used to write new key
        public static bool addKey(string KeyName, string KeyValue)
        {
            return addKey(serverName, KeyName, KeyValue, iniFileName);
        }

        //Write new Key in a Section with Filename
        public static bool addKey(string SectionName, string KeyName, string KeyValue, string FileName)
        {
            return WritePrivateProfileString(SectionName, KeyName, KeyValue, FileName);
        }

        //Read a key from this server's section of the ini file
        public static string readKey(string KeyName) {

            // Longer values are cut to fit the 256-character buffer, which includes the
            // terminating null.
            int bufferSize = 256;
            StringBuilder Buffer = new StringBuilder(bufferSize);

            // Returns the number of characters copied, so both a missing key and a key stored as
            // an empty string give 0 and come back as null.
            int charsRead = GetPrivateProfileString(serverName, KeyName, "", Buffer, bufferSize, iniFileName);
            if (charsRead!=0)
                return Buffer.ToString();
            return null;
        }

        //Check if Value is empty or not
        public static bool isServerExist() {
            if (readKey("Path")!=null && readKey("Path").Length>0)
                return true;
            return false;
        }

        //Check if Automation is set to True
        public static bool isAutomated()
        {
            // Compare is case-sensitive, so the default "false" and a value like "true" both count
            // as not automated.
            if (String.Compare(readKey("Automation"), "True")==0)
                return true;
            return false;
        }

        
        public static bool isPathAvailable() {
            // Directory.Exists returns false for a null path, so an unset Path reads as
            // unavailable.
            if (Directory.Exists(readKey("Path")))
                return true;
            return false;
        }
    }

}
