namespace ProtectionRuntime {
    internal partial class RuntimeHelper {
        private static void DJovZqnAaKN0soQtYbO(RuntimeHelper helper) {
            initialized = true;
        }
    }
}
