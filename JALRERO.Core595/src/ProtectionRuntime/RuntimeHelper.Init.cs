/*
 * Sets the shared static initialized flag whenever a RuntimeHelper instance is constructed.
 */
namespace ProtectionRuntime {
    internal partial class RuntimeHelper {
        private static void InitializeInstance(RuntimeHelper helper) {
            initialized = true;
        }
    }
}
