/*
 * Fills the static fields of a type in this module with delegates to methods found by metadata
 * token, using the module that the static constructor captures.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ProxyRuntime
{
    internal class DelegateProxyLoader
    {
        internal delegate void ObjectCallback(object o);

        internal static object manifestModule;

        internal static void InitializeDelegates(int typemdt)
        {
            Module module = (Module)manifestModule;
            // 33554432 is 0x02000000, the TypeDef table tag, so typemdt 5 gives token 0x02000005.
            Type proxyType = module.ResolveType(33554432 + typemdt);
            foreach (var field in proxyType.GetFields())
            {
                // Adding 0x06000000 turns field token 0x04000003 into MemberRef token 0x0A000003,
                // keeping the row.
                var method = (MethodInfo)module.ResolveMethod(field.MetadataToken + 100663296);
                // proxyType must be a delegate type matching each method's signature.
                field.SetValue(null, Delegate.CreateDelegate(proxyType, method));
            }
        }

        public DelegateProxyLoader()
        {
        }

        static DelegateProxyLoader()
        {
            manifestModule = typeof(DelegateProxyLoader).Assembly.ManifestModule;
        }
    }
}
