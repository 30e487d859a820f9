using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IomLegacyRCW.Tests
{
    // Mono has no [ComEventInterface] support, so the tests take the runtime's step: the event
    // provider named by the attribute on the coclass's _Event interface, made with the server's
    // own object.
    internal static class ComEvents
    {
        public static object Provider(Type coclass, object serverObject)
        {
            Type provider = coclass.GetInterfaces()
                .Select(i => i.GetCustomAttribute<ComEventInterfaceAttribute>())
                .Single(a => a != null).EventProvider;
            return Activator.CreateInstance(provider, serverObject);
        }
    }
}
