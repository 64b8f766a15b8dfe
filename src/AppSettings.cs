/*
 * Persists a settings object to an XML file and reads it back. The constructor fixes the file
 * location once. A rooted name is used as given. A relative name is looked for beside the
 * executable. If it is not there, the file goes under the user's application-data folder, in
 * company and product subfolders taken from assembly attributes, and those folders are created if
 * absent. Save and Load both serialize whatever object the subclass exposes through SettingsObj,
 * so the subclass supplies the storage and this class supplies the path and file I/O. Neither
 * method throws; failures only reach the debug output.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace CacheStats
{
    public abstract class AppSettings
    {
        private string m_settingsPath;

        /// <summary>
        /// A relative name that already exists next to the executable wins over the per-user
        /// location, so a copy placed there overrides the application-data one.
        /// </summary>
        public AppSettings(string fileName)
        {
            if (Path.IsPathRooted(fileName))
            {
                // Settings path is specified
                m_settingsPath = fileName;
            }
            else
            {
                // Look for the local settings file
                m_settingsPath = Path.GetDirectoryName(Application.ExecutablePath)
                    + Path.DirectorySeparatorChar + fileName;

                // If we couldn't find the settings file, make sure the directory exists
                // if it doesn't already.  This is in a seperate path in the user's 
                // app data folder.
                if (!File.Exists(m_settingsPath))
                {
                    m_settingsPath = BuildSettingsPath();
                    if (!Directory.Exists(Path.GetDirectoryName(m_settingsPath)))
                        Directory.CreateDirectory(Path.GetDirectoryName(m_settingsPath));
                    // The directory from BuildSettingsPath ends with a separator only when a
                    // product attribute is present, and the file name is joined by plain
                    // concatenation.
                    m_settingsPath += fileName;
                }
            }
        }

        /// <summary>
        /// Builds the application-data folder, then the company folder, then the product folder,
        /// from the assembly that defines UserSettings. Each segment is skipped when its attribute
        /// is absent.
        /// </summary>
        private string BuildSettingsPath()
        {
            char dirSep = Path.DirectorySeparatorChar;
            string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            Assembly assy = typeof(UserSettings).Assembly;
            AssemblyCompanyAttribute[] companyAttrs =
                (AssemblyCompanyAttribute[])assy.GetCustomAttributes(
                    typeof(AssemblyCompanyAttribute), true);
            if (companyAttrs.Length > 0)
                settingsPath = settingsPath + dirSep + companyAttrs[0].Company;
            AssemblyProductAttribute[] productAttrs =
                (AssemblyProductAttribute[])assy.GetCustomAttributes(
                    typeof(AssemblyProductAttribute), true);
            if (productAttrs.Length > 0)
                settingsPath = settingsPath + dirSep + productAttrs[0].Product + dirSep;
            return settingsPath;
        }

        public string FilePath
        {
            get { return m_settingsPath; }
            set { m_settingsPath = value; }
        }

        #region Loading and Saving

        public virtual void Save()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(SettingsObj.GetType());
                // Passing an explicit namespace table replaces the default xsi/xsd declarations on
                // the root element with this single prefix.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("prisanor", "http://www.prisanor.com");
                using (FileStream fs = new FileStream(m_settingsPath, FileMode.Create))
                {
                    serializer.Serialize(fs, SettingsObj, ns);
                }
            }
            catch (Exception ex)
            {
                // Problem writing settings
                System.Diagnostics.Debug.WriteLine("Error saving settings: " + (ex.InnerException ?? ex).Message);
            }
        }

        public virtual bool Load()
        {
            bool loaded = false;

            // Load UserSettings
            try
            {
                if (File.Exists(m_settingsPath))
                {
                    XmlSerializer serializer = new XmlSerializer(SettingsObj.GetType());
                    using (FileStream fs = new FileStream(m_settingsPath, FileMode.Open, FileAccess.Read))
                    {
                        object settings = serializer.Deserialize(fs);
                        // A deserialized object replaces SettingsObj, so the subclass setter
                        // decides where it lands. A missing file or any exception keeps the
                        // current object, with its field defaults, and returns false.
                        if (settings != null)
                        {
                            SettingsObj = settings;
                            loaded = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Problem with settings file (probably corrupt or new version)
                if (ex.InnerException != null)
                    System.Diagnostics.Debug.WriteLine(ex.InnerException.Message);
            }

            return loaded;
        }

        #endregion Loading and Saving

        /// <summary>
        /// The runtime type of this object, not a declared type, decides the XML shape for both
        /// Save and Load.
        /// </summary>
        protected abstract object SettingsObj { get; set; }
    }
}
