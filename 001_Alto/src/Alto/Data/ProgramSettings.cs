/*
 * Keeps Alto's user settings in memory and saves them to, and loads them from, the current user's
 * registry hive. The constructor and field initializers set the defaults, and most folder paths
 * start as the user's Documents folder. Write stores the paths, license key and editing flags
 * under one settings key, and the window and session state under a separate last-session key. Read
 * overlays whatever it finds in those keys onto the current values, so calling it after
 * construction leaves the defaults in place for any missing or stale entry.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Data
{
    public class ProgramSettings
    {
        /// <summary>
        /// Sets the defaults that Read falls back to when a value is absent. AudioBotPath,
        /// AudioFiles, LicenseKey and LastPosition are not set here and keep their field
        /// initializers.
        /// </summary>
        public ProgramSettings()
        {
            // Init default vales
            m_AltoProjectsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_AltoReportPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_ADX2ProjectsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_FMODProjectsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_WwiseProjectsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_FabricXMLsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_UnityProjectsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_faceFXActors = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_soundEditorPath = string.Empty;
            m_lastProjectPath = string.Empty;
            m_bReloadLastProject = true;
            m_bBypassLauncher = false;
            m_hasLastPosition = false;
            m_wasMinimized = false;
            m_wasMaximized = false;
            m_bLicenseKeySent = false;
            // The splitter position defaults to 400, the same value Read uses when none is stored.
            m_lastSplitterPosition = 400;
        }
        public string AltoProjectsPath
        {
            get { return m_AltoProjectsPath; }
            set { m_AltoProjectsPath = value; }
        }
        public string AltoReportPath
        {
            get { return m_AltoReportPath; }
            set { m_AltoReportPath = value; }
        }
        public string WwiseProjectsPath
        {
            get { return m_WwiseProjectsPath; }
            set { m_WwiseProjectsPath = value; }
        }
        public string FMODProjectsPath
        {
            get { return m_FMODProjectsPath; }
            set { m_FMODProjectsPath = value; }
        }
        public string ADX2ProjectsPath
        {
            get { return m_ADX2ProjectsPath; }
            set { m_ADX2ProjectsPath = value; }
        }
        public string SoundEditorPath
        {
            get { return m_soundEditorPath; }
            set { m_soundEditorPath = value; }
        }
        public string FabricXMLsPath
        {
            get { return m_FabricXMLsPath; }
            set { m_FabricXMLsPath = value; }
        }
        public string UnityProjectsPath
        {
            get { return m_UnityProjectsPath; }
            set { m_UnityProjectsPath = value; }
        }
        public string AudioBotPath
        {
            get { return m_AudioBotPath; }
            set { m_AudioBotPath = value; }
        }
        public string AudioFiles
        {
            get { return m_AudioFiles; }
            set { m_AudioFiles = value; }
        }
        public string FaceFXActors
        {
            get { return m_faceFXActors; }
            set { m_faceFXActors = value; }
        }
        public string LastProjectPath
        {
            get { return m_lastProjectPath; }
            set { m_lastProjectPath = value; }
        }
        public bool ReloadLastProject
        {
            get { return m_bReloadLastProject; }
            set { m_bReloadLastProject = value; }
        }
        public bool HasLastPosition
        {
            get { return m_hasLastPosition; }
            set { m_hasLastPosition = value; }
        }
        /// <summary>
        /// Only meaningful when HasLastPosition is true; otherwise it holds Rectangle.Empty or
        /// whatever was last assigned.
        /// </summary>
        public System.Drawing.Rectangle LastPosition
        {
            get { return m_lastPosition; }
            set { m_lastPosition = value;}
        }
        public bool WasMinimized
        {
            get { return m_wasMinimized; }
            set { m_wasMinimized = value; }
        }
        public bool WasMaximized
        {
            get { return m_wasMaximized; }
            set { m_wasMaximized = value; }
        }
        public string LicenseKey
        {
            get { return m_licenseKey; }
            set { m_licenseKey = value; }
        }
        public bool LicenseKeySent
        {
            get { return m_bLicenseKeySent; }
            set { m_bLicenseKeySent = value; }
        }
        /// <summary>
        /// Read only restores this when a LastPosition value also exists in the registry.
        /// </summary>
        public int LastSplitterPosition
        {
            get { return m_lastSplitterPosition; }
            set { m_lastSplitterPosition = value; }
        }
        public bool BypassLauncher
        {
            get { return m_bBypassLauncher; }
            set { m_bBypassLauncher = value; }
        }
        
        /// <summary>
        /// Persists every setting under HKEY_CURRENT_USER. CreateSubKey opens the key if it exists
        /// and creates it otherwise, so the first save on a machine needs no separate setup step.
        /// </summary>
        public void Write()
        {
            RegistryKey rootKey = Registry.CurrentUser.CreateSubKey(m_settingsKey);

            if (rootKey != null)
            {
                // The license key sits directly on the settings key, beside the Paths and Editing
                // subkeys.
                rootKey.SetValue("LicenseKey", m_licenseKey);
                RegistryKey pathKey = rootKey.CreateSubKey("Paths");

                pathKey.SetValue("AltoProjectsPath", m_AltoProjectsPath);
                pathKey.SetValue("AltoReportPath", m_AltoReportPath);
                pathKey.SetValue("ADX2ProjectsPath", m_ADX2ProjectsPath);
                pathKey.SetValue("FMODProjectsPath", m_FMODProjectsPath);
                pathKey.SetValue("WwiseProjectsPath", m_WwiseProjectsPath);
                pathKey.SetValue("FabricXMLsPath", m_FabricXMLsPath);
                pathKey.SetValue("UnityProjectsPath", m_UnityProjectsPath);
                pathKey.SetValue("SoundEditorPath", m_soundEditorPath);
                // Each path is written as stored, even if it no longer exists on disk; Read is
                // where stale paths get rejected.
                pathKey.SetValue("LastProjectPath", m_lastProjectPath);
                pathKey.SetValue("AudioBotPath", m_AudioBotPath);
                pathKey.SetValue("AudioFiles", m_AudioFiles);
                pathKey.SetValue("FaceFXActors", m_faceFXActors);

                pathKey.Close();

                RegistryKey editorKey = rootKey.CreateSubKey("Editing");
                // Booleans are stored as the strings "True" or "False", which Convert.ToBoolean in
                // Read parses back.
                editorKey.SetValue("ReloadLastProject", m_bReloadLastProject.ToString());
                editorKey.SetValue("BypassLauncher", m_bBypassLauncher.ToString());
                editorKey.Close();

                rootKey.Close();
            }

            RegistryKey lastSessionKey = Registry.CurrentUser.CreateSubKey(m_lastSessionKey);

            if (lastSessionKey != null)
            {
                RectangleConverter converter = new RectangleConverter();
                // The rectangle is formatted with the invariant culture so the stored text does
                // not depend on the user's list separator.
                lastSessionKey.SetValue("LastPosition", converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, m_lastPosition));
                lastSessionKey.SetValue("WasMinimized", m_wasMinimized.ToString());
                lastSessionKey.SetValue("WasMaximized", m_wasMaximized.ToString());
                lastSessionKey.SetValue("LastSplitterPosition", m_lastSplitterPosition.ToString());
                // The license-sent flag is saved under the value name "TopWindow", and Read looks
                // it up under that same name, so the two must stay in step.
                lastSessionKey.SetValue("TopWindow", m_bLicenseKeySent.ToString());
                lastSessionKey.Close();
            }
 
        }

        /// <summary>
        /// Loads the settings saved by Write. A missing key or subkey skips its whole block and
        /// leaves the current values untouched. Each lookup passes the current field value as its
        /// default, so an absent entry keeps what the constructor set.
        /// </summary>
        public void Read()
        {
            RegistryKey rootKey = Registry.CurrentUser.OpenSubKey(m_settingsKey);
             if (rootKey != null)
            {
                m_licenseKey = (string)rootKey.GetValue("LicenseKey", "");
                RegistryKey pathKey = rootKey.OpenSubKey("Paths");

                if (pathKey != null)
                {
                    // Folder paths are only accepted if the directory still exists. For example,
                    // if a stored project folder has been deleted, the Documents default is kept
                    // instead.
                    m_AltoProjectsPath = GetValidFolderPath(pathKey, "AltoProjectsPath", m_AltoProjectsPath);
                    m_AltoReportPath = GetValidFolderPath(pathKey, "AltoReportPath", m_AltoReportPath);
                    m_ADX2ProjectsPath = GetValidFolderPath(pathKey, "ADX2ProjectsPath", m_ADX2ProjectsPath);
                    m_FMODProjectsPath = GetValidFolderPath(pathKey, "FMODProjectsPath", m_FMODProjectsPath);
                    m_WwiseProjectsPath = GetValidFolderPath(pathKey, "WwiseProjectsPath", m_WwiseProjectsPath);
                    m_FabricXMLsPath = GetValidFolderPath(pathKey, "FabricXMLsPath", m_FabricXMLsPath);
                    m_UnityProjectsPath = GetValidFolderPath(pathKey, "UnityProjectsPath", m_UnityProjectsPath);
                    m_AudioFiles = GetValidFolderPath(pathKey, "AudioFiles", m_AudioFiles);
                    m_faceFXActors = GetValidFolderPath(pathKey, "FaceFXActors", m_faceFXActors);

                    // These three entries point at files rather than folders, so they are checked
                    // with File.Exists.
                    m_soundEditorPath = GetValidFilePath(pathKey, "SoundEditorPath", m_soundEditorPath);
                    m_lastProjectPath = GetValidFilePath(pathKey, "LastProjectPath", m_lastProjectPath);
                    m_AudioBotPath = GetValidFilePath(pathKey, "AudioBotPath", m_AudioBotPath);

                    pathKey.Close();
                }

                pathKey = rootKey.OpenSubKey("Editing");
                if (pathKey != null)
                {
                    // The default here is a bool, while a saved value is the string "True" or
                    // "False"; Convert.ToBoolean accepts both.
                    m_bReloadLastProject = Convert.ToBoolean(pathKey.GetValue("ReloadLastProject", m_bReloadLastProject));
                    m_bBypassLauncher = Convert.ToBoolean(pathKey.GetValue("BypassLauncher", m_bBypassLauncher));
                    pathKey.Close();
                }

                rootKey.Close();
            }

            RegistryKey lastSessionKey = Registry.CurrentUser.OpenSubKey(m_lastSessionKey);

            if (lastSessionKey != null)
            {
                m_wasMinimized = Convert.ToBoolean(lastSessionKey.GetValue("WasMinimized", false));
                m_wasMaximized = Convert.ToBoolean(lastSessionKey.GetValue("WasMaximized", false));

                // The splitter position is only restored together with the window rectangle.
                // Without a stored rectangle, HasLastPosition becomes false and the splitter keeps
                // its current value.
                if (lastSessionKey.GetValue("LastPosition") != null)
                {
                    RectangleConverter converter = new RectangleConverter();
                    string value = (string)lastSessionKey.GetValue("LastPosition");
                    try
                    {
                        // The invariant-culture parse matches the format Write produces.
                        m_lastPosition = (Rectangle)converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, value);
                    }
                    catch
                    {
                        // This retries with the current culture, for values that were not written
                        // in the invariant format. If this retry also fails, the exception
                        // propagates out of Read.
                        m_lastPosition = (Rectangle)converter.ConvertFromString(value);
                    }
                    
                    m_hasLastPosition = true;
                    // The stored string, for example "400", is parsed by Convert.ToInt32. A
                    // missing value falls back to the boxed integer 400.
                    m_lastSplitterPosition = Convert.ToInt32(lastSessionKey.GetValue("LastSplitterPosition", 400));
                }
                else
                {
                    m_hasLastPosition = false;
                }

                m_bLicenseKeySent = Convert.ToBoolean(lastSessionKey.GetValue("TopWindow", m_bLicenseKeySent));

                lastSessionKey.Close();
            }
        }

        /// <summary>
        /// Returns the registry value if it names an existing directory, and otherwise returns
        /// defaultValue. A missing value yields defaultValue, which then goes through the same
        /// existence check before being returned unchanged.
        /// </summary>
        private string GetValidFolderPath(RegistryKey key, string name, string defaultValue)
        {
            string returnValue = defaultValue;

            string pathValue = (string)key.GetValue(name, defaultValue);
            if (System.IO.Directory.Exists(pathValue))
            {
                returnValue = pathValue;
            }

            return returnValue;
        }

        /// <summary>
        /// Same as GetValidFolderPath, but the value must name an existing file.
        /// </summary>
        private string GetValidFilePath(RegistryKey key, string name, string defaultValue)
        {
            string returnValue = defaultValue;

            string pathValue = (string)key.GetValue(name, defaultValue);
            if (System.IO.File.Exists(pathValue))
            {
                returnValue = pathValue;
            }

            return returnValue;
        }

        private string m_AltoProjectsPath = "";
        private string m_AltoReportPath = "";
        private string m_ADX2ProjectsPath = "";
        private string m_FMODProjectsPath = "";
        private string m_WwiseProjectsPath = "";
        private string m_soundEditorPath = "";
        private string m_lastProjectPath = "";
        private string m_FabricXMLsPath = "";
        private string m_UnityProjectsPath = "";
        /// <summary>
        /// This default is not set by the constructor, so it survives until Read finds an existing
        /// file under AudioBotPath.
        /// </summary>
        private string m_AudioBotPath = @"C:\Program Files (x86)\Tsugi\AudioBot\AudioBot.exe";
        private string m_AudioFiles = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private string m_faceFXActors = "";
        

        private bool m_bReloadLastProject = true;
        /// <summary>
        /// Settings and session state live in two sibling registry keys, which Write and Read must
        /// address identically.
        /// </summary>
        private string m_settingsKey = @"SOFTWARE\Cylerel\Alto\Settings";
        private string m_lastSessionKey = @"SOFTWARE\Cylerel\Alto\LastSession";
        private bool m_bBypassLauncher = false;
        private string m_licenseKey = "";

        // III - LAST SESSION
        private bool m_hasLastPosition = false;
        private System.Drawing.Rectangle m_lastPosition = Rectangle.Empty;
        private bool m_wasMinimized = false;
        private bool m_wasMaximized = false;
        private int m_lastSplitterPosition = 400;
        private bool m_bLicenseKeySent = false;
    }
}
