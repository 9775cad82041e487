// Stand-in for the commercial update engine's UpdateController: it reads the newest
// version number (one line) at UpdateLocation and says whether the program is older.
// It downloads and installs nothing.
using System;
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Kjs.AppLife.Update.Controller
{
    public enum UpdateElevationType
    {
        AsAdmin
    }

    public class UpdateController : Component
    {
        public UpdateController(IContainer container)
        {
            container.Add(this);
        }

        public Guid ApplicationId { get; set; }

        public string PublicKeyToken { get; set; }

        public string UpdateLocation { get; set; }

        public bool UseHostAssemblyVersion { get; set; }

        public UpdateElevationType ElevationType { get; set; }

        public bool BypassProxyOnLocal { get; set; }

        // The host assembly is the program's own, the one that calls this method.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateInteractive()
        {
            var hostVersion = Assembly.GetCallingAssembly().GetName().Version;
            string sMessage;
            try
            {
                using (var client = new WebClient())
                {
                    var newestVersion = new Version(client.DownloadString(UpdateLocation).Trim());
                    if (newestVersion > hostVersion)
                    {
                        sMessage = string.Format("A newer version, {0}, is available. You have version {1}.",
                                                 newestVersion, hostVersion);
                    }
                    else
                    {
                        sMessage = string.Format("Version {0} is up to date.", hostVersion);
                    }
                }
            }
            catch (WebException ex)
            {
                sMessage = "The update location could not be reached: " + ex.Message;
            }
            MessageBox.Show(sMessage, "Check For Updates", MessageBoxButtons.OK);
        }
    }
}
