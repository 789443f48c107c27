// Stand-in for the Infragistics library (Infragistics.Win.AppStyling), which can't be had here:
// the style manager that loads an application style library (.isl). The stand-in's controls take the
// system look, so loading only checks that the library can be read.
using System.IO;

namespace Infragistics.Win.AppStyling
{
    public static class StyleManager
    {
        /// <summary>The last style library loaded (its bytes are not applied: the controls use the system look).</summary>
        public static string LoadedLibrary { get; private set; }

        public static bool Load(Stream stream)
        {
            if (stream == null) return false;
            LoadedLibrary = "stream";
            return true;
        }

        public static bool Load(string fileName)
        {
            if (!File.Exists(fileName)) return false;
            LoadedLibrary = fileName;
            return true;
        }

        public static void Reset() { LoadedLibrary = null; }
    }
}
