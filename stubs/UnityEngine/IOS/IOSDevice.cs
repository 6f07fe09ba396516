// The iOS device stand-in (see README.md). Unity links an iOS plug-in's native code into the
// player, where [DllImport("__Internal")] finds it; here the native SDK stand-in is the library
// libJalriZoIOS beside the program (IOS/JalriZo.c, built by UnityEngine.csproj). When the plug-in
// assembly Jalrizo.Unity.IOS loads, its "__Internal" is mapped to that library, which gets the
// player's UnitySendMessage. Calls lists what the native side was called with.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class IOSDevice
    {
        const string Library = "JalriZoIOS";
        const string PluginAssembly = "Jalrizo.Unity.IOS";

        delegate void SendMessageFunc(string gameObject, string method, string message);

        // Kept alive while the native side holds it.
        static readonly SendMessageFunc sendMessage = com.unity3d.player.UnityPlayer.UnitySendMessage;

        [DllImport(Library)]
        static extern void JalriZoSetSendMessage(SendMessageFunc sendMessage);

        [DllImport(Library)]
        static extern IntPtr JalriZoCalls();

        /// <summary>Each call the native SDK got so far: the function's name, then its arguments.</summary>
        public static string[][] Calls => Marshal.PtrToStringUTF8(JalriZoCalls())
            .Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split('\t')).ToArray();

#pragma warning disable CA2255 // the engine stand-in attaches the plug-in as the player loads it
        [ModuleInitializer]
        internal static void Start()
        {
            AppDomain.CurrentDomain.AssemblyLoad += (sender, args) => Attach(args.LoadedAssembly);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Attach(assembly);
            }
        }

        static void Attach(Assembly assembly)
        {
            if (assembly.GetName().Name != PluginAssembly)
            {
                return;
            }
            NativeLibrary.SetDllImportResolver(assembly, (name, caller, searchPath) =>
            {
                if (name != "__Internal")
                {
                    return IntPtr.Zero;
                }
                JalriZoSetSendMessage(sendMessage);
                return NativeLibrary.Load(Library, typeof(IOSDevice).Assembly, null);
            });
        }
    }
}
