using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.ComponentModel;

namespace ManifestInstaller
{
    [RunInstaller(true)]
    public partial class ManifestInstaller : Installer
    {
        public ManifestInstaller()
        {
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            installManifest(true);
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            installManifest(false);
        }

        private void installManifest(bool install)
        {
            //https://msdn.microsoft.com/en-us/library/Aa363652
            //https://msdn.microsoft.com/en-us/library/Aa363646
            using (Process wevtutil = new Process())
            {
                wevtutil.StartInfo.FileName = "wevtutil.exe";
                // Quotes are stripped so the path stays one quoted argument; a missing "manifest"
                // parameter gives an empty path. "im" installs the manifest, "um" removes it.
                wevtutil.StartInfo.Arguments = (install ? "im" : "um") + @" """ + (Context.Parameters["manifest"] ?? string.Empty).Replace("\"", string.Empty) + @"""";
                wevtutil.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                wevtutil.StartInfo.CreateNoWindow = true;
                // CreateNoWindow only takes effect without the shell.
                wevtutil.StartInfo.UseShellExecute = false;
                wevtutil.Start();
                // Setup waits here until wevtutil exits.
                wevtutil.WaitForExit();
                if (wevtutil.ExitCode != 0)
                {
                    throw new InstallException("wevtutil.exe exited with code " + wevtutil.ExitCode);
                }
            }
        }
    }
}
