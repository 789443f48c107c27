/*
 * Wrapper classes, each holding one list of version entries.
 */
using System.Collections.Generic;

namespace System
{
    public class UpdateApp
    {
        public List<VersionApp> item;

    }
    public class UpdateAppLocal
    {
        public List<VersionAppLocal> item;

    }
}
