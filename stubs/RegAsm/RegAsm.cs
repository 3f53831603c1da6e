// Stand-in for the .NET Framework's RegAsm.exe, for the setup wizard under Mono: records the GUID of
// each public class of the assembly named on the command line under HKEY_CLASSES_ROOT\<class>\CLSID
// in Mono's registry, and prints what it registered.
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace RegAsm
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: RegAsm assembly.dll");
                return 1;
            }
            Assembly assembly = Assembly.LoadFrom(args[0]);
            foreach (Type type in assembly.GetExportedTypes())
            {
                if (!type.IsClass) continue;
                Guid guid = type.GUID;
                // Mono gives no GUID to a class without GuidAttribute: one is made from its name, as on Windows.
                if (guid == Guid.Empty)
                    using (MD5 md5 = MD5.Create())
                        guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(type.FullName + ", " + assembly.GetName().Name)));
                string clsid = guid.ToString("B").ToUpper();
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(type.FullName + "\\CLSID"))
                    key.SetValue("", clsid);
                Console.WriteLine("Registered " + type.FullName + " " + clsid);
            }
            return 0;
        }
    }
}
