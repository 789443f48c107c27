/*
 * Plain data classes with public fields: each wrapper holds a list of version entries, and the
 * non-local entry adds a link and file names where the local entry adds a boolean flag.
 */
using System.Collections.Generic;

namespace AutoUpdateJALRERO
{
    #region kết cấu update
    public class UpdateApp
    {
        /// <summary>
        /// Has no initializer, so it stays null until it is assigned.
        /// </summary>
        public List<VersionApp> item;
    }

    public class UpdateAppLocal
    {
        public List<VersionAppLocal> item;
    }

    public class VersionApp
    {
        public double number;
        public string linkUrl;
        public List<string> fileName;
        public string dateModified;
        public string changes;
    }

    public class VersionAppLocal
    {
        public double number;
        public string dateModified;
        public string changes;
        public bool runFirstAfterUpdate;
    }
    #endregion
}
