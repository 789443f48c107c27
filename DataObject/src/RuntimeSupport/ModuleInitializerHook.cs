namespace RuntimeSupport
{
    // Start-up hook the obfuscator left behind; it does nothing in this build.
    internal partial class ModuleInitializer
    {
        private static void InitializeInstance(object instance)
        {
        }
    }
}
