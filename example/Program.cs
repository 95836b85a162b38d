// Does installutil's part here: Example.exe [/u] [/NAME=VALUE ...] ASSEMBLY
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            bool uninstall = false;
            InstallContext context = new InstallContext();
            for (int i = 0; i < args.Length - 1; i++)
            {
                string[] pair = args[i].Substring(1).Split(new char[] { '=' }, 2);
                if (pair.Length == 2)
                {
                    context.Parameters[pair[0]] = pair[1];
                }
                else
                {
                    uninstall |= pair[0] == "u";
                }
            }
            foreach (Type type in Assembly.LoadFrom(args[args.Length - 1]).GetTypes())
            {
                RunInstallerAttribute attribute = type.GetCustomAttribute<RunInstallerAttribute>();
                if (attribute != null && attribute.RunInstaller)
                {
                    Installer installer = (Installer)Activator.CreateInstance(type);
                    installer.Context = context;
                    if (uninstall)
                    {
                        installer.Uninstall(null);
                    }
                    else
                    {
                        installer.Install(new Hashtable());
                    }
                }
            }
        }
    }
}
