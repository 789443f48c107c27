/*
 * Keeps a process-wide registry that maps a Type to an Appendix of option flags. The dictionary is
 * created lazily on first access to ToKhai, and GetAppendix reads from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using JALRERO.SignOffline.Properties;
using Infragistics.Shared;
using Infragistics.Win;

namespace JALRERO.SignOffline.Utils
{
    /// <summary>
    /// Holds option flags for a type. A default instance has every flag false except ReloadData,
    /// which is true, and has an empty FileTemplate.
    /// </summary>
    public class Appendix
    {
        public string FileTemplate { get; set; }
        public bool ContainGrid { get; set; }
        public bool CopyData { get; set; }
        public bool LoadData { get; set; }
        public bool ReloadData { get; set; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Appendix(bool containGrid = false, bool copyData = false, bool loadData = false, bool reloadData = true, string fileTemplate = "")
        {
            FileTemplate = fileTemplate;
            ContainGrid = containGrid;
            CopyData = copyData;
            LoadData = loadData;
            ReloadData = reloadData;
        }
    }

    public static class Utility
    {
        private static Dictionary<Type, Appendix> _map;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Appendix GetAppendix(this Type type)
        {
            // Returns null for an unregistered type, while a null type makes the dictionary lookup
            // throw ArgumentNullException.
            return ToKhai.ContainsKey(type) ? ToKhai[type] : null;
        }

        /// <summary>
        /// Hands out the live dictionary itself, so callers register or change entries by writing
        /// to it directly.
        /// </summary>
        public static Dictionary<Type, Appendix> ToKhai
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
            {
                _map = _map ?? new Dictionary<Type, Appendix>();
                return _map;
            }
        }
    }
}
