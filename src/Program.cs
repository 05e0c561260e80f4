/*
 * Starts the launcher. It quits silently if the game, or a second setup process, is already
 * running. It then hooks assembly resolution so a failed Direct3D load shows a message, requires a
 * non-null Steam user data path from the native library, and finally runs the main form.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace setup
{
    static class Program
    {
        //Return the users steam userdata path
        [DllImport("steam_w.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.LPStr)]
        public static extern string SteamUserDataPath();

        [STAThread]
        static void Main()
        {
            // For jsrsetup, a count of one is tolerated, so only two or more matching processes
            // stop startup.
            if (ProcessRunning("jetsetradio") > 0 || ProcessRunning("jsrsetup") > 1)
            {
                return;
            }
            AppDomain.CurrentDomain.AssemblyResolve += CheckDirectXLoadFailure;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // A null path is reported as the Steam client not running.
            if (SteamUserDataPath() == null)
            {
                MessageBox.Show("Steam client is not running", "Jet Set Radio", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Application.Exit();
                return;
            }
            Application.Run(new Form1());
        }
        private static int ProcessRunning(string name)
        {
            int count = 0;
            foreach (var item in System.Diagnostics.Process.GetProcesses())
            {
                // Equals here compares case-sensitively against the process name, which has no
                // extension.
                if (item.ProcessName.Equals(name))
                {
                    count++;
                }
            }
            return count;
        }

        // If Direct3D fails to load show an error message
        private static System.Reflection.Assembly CheckDirectXLoadFailure(object sender, ResolveEventArgs args)
        {
            // Only the simple name before the first comma is compared, so any version or culture
            // matches; returning null leaves the load failed.
            if (args.Name != null && args.Name.Split(',')[0].Trim() == "Microsoft.DirectX.Direct3D")
            {
                MessageBox.Show("Error loading DirectX. Please check DirectX is up to date");
                Application.Exit();
            }
            return null;
        }
    }
}
