using VAkos;

namespace MiniOS7_Utility
{
    /// <summary>
    /// An XML project reader/writer built on the Xmlconfig library
    /// </summary>
    public class XMLProject
    {
        #region Private
        /// <summary>
        /// An instance of the Xml Library, used to call xml functions
        /// </summary>
        private Xmlconfig xcfgProject = new Xmlconfig();
        /// <summary>
        /// The file path of the project, used for every function in the library
        /// </summary>
        private string sProjectFilePath = "";
        #endregion

        #region Public
        /// <summary>
        /// The file path of the project; setting it loads the project from that location
        /// </summary>
        public string ProjectFilePath
        {
            get { return sProjectFilePath; }
            set 
            {
                // A new Xmlconfig replaces the old one before the path is stored, so any
                // uncommitted changes on the previous instance are dropped.
                xcfgProject = new Xmlconfig(value, true); //true = location, we supply a value
                sProjectFilePath = value;
            }
        }

        /// <summary>
        /// Gets a user setting from the mos7pkg[tags](user)
        /// </summary>
        public string GetUserSetting(string property)
        {
            return xcfgProject.Settings["User"][property].Value;
        }

        /// <summary>
        /// Sets a user setting from the mos7pkg[tags](user) and saves it to disk
        /// </summary>
        public void SetUserSetting(string property, string value)
        {
            // Unlike SetSystem and SetValue, this commits right away, which also writes any other
            // pending changes to disk.
            xcfgProject.Settings["User"][property].Value = value;
            xcfgProject.Commit();
        }

        /// <summary>
        /// Gets a system setting from the path of any project attribute
        /// </summary>
        public string GetSystem(string property)
        {
            return xcfgProject.Settings[property].Value;
        }

        /// <summary>
        /// Sets a system setting from the path of any project attribute
        /// </summary>
        public void SetSystem(string property, string value)
        {
            // Changes here stay in memory until Save or SetUserSetting commits them.
            xcfgProject.Settings[property].Value = value;
        }

        /// <summary>
        /// Returns a value in the xml
        /// </summary>
        public string GetValue(string type, string property)
        {
            return xcfgProject.Settings[type][property].Value;
        }

        /// <summary>
        /// Sets a value in the xml
        /// </summary>
        public void SetValue(string type, string property, string value)
        {
            xcfgProject.Settings[type][property].Value = value;
        }

        /// <summary>
        /// Removes a value in the xml
        /// </summary>
        public void RemoveValue(string type, string property)
        {
            // The removal is not written to disk until Save or SetUserSetting commits.
            xcfgProject.Settings[type][property].Remove();
        }

        /// <summary>
        /// Saves whats been done to this instance to disk
        /// </summary>
        public void Save()
        {
            // Until ProjectFilePath is set, this commits the default Xmlconfig created with no
            // path.
            xcfgProject.Commit();
        }
        #endregion
    }
}
