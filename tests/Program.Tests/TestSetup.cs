using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    /// <summary>net48 lacks it; the compiler needs only the name to run a module initializer.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Com.TELMEBEX.Tests
{
    /// <summary>Shared setup of every test: the culture that Program.Main sets (zh-CN).</summary>
    internal static class TestSetup
    {
        [ModuleInitializer]
        internal static void Culture()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
        }
    }
}
