/*
 * Windows Installer custom actions that prepare network adapters. CheckIfUninstalled looks for a
 * driver file in the system Drivers folder and, if another handle holds it open, requests an
 * immediate reboot and skips the remaining actions. On Windows 10 build 10240 or later,
 * RenameNetworkAdapter finds WMI adapters whose driver name contains baslergevk.sys and sets each
 * one's FriendlyName registry value through an external process. EnableJumboFramesForAll turns on
 * ReportJumboFrames for adapter class entries whose DriverDesc contains Basler, and if anything
 * changed it disables and re-enables the matching adapters. The actions share only the two static
 * fields and the session log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Management;
using Microsoft.Deployment.WindowsInstaller;
using System.Security.AccessControl;
using Microsoft.Win32;
namespace GigEPerformanceCustomActions
{
    public class CustomActions
    {
        /// <summary>
        /// Compared with the &gt;= operator on Version, so any version from 10.0.10240.0 upward
        /// takes the rename path.
        /// </summary>
        private static Version win10RtmVersion = new Version(10, 0, 10240, 0);
        private static String adapterName = "Basler GigE Vision Adapter";

        // Use this to determine if the network interface driver is in use.
        private static bool IsFileLocked(FileInfo file, Session session)
        {
            bool ret = false;
            FileStream stream = null;

            // FileShare.None makes the open fail while any other handle is open on the file. Only
            // IOException counts as locked; other exceptions, such as UnauthorizedAccessException,
            // propagate to the caller.
            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException ex)
            {
                session.Log("File {0} is locked. Details: {1}", file.Name, ex.Message);
                ret = true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return ret;
        }

        [CustomAction]
        public static ActionResult CheckIfUninstalled(Session session)
        { 
            session.Log("Begin CheckIfUninstalled");
            var path = System.Environment.SystemDirectory+@"\Drivers\pynwagnt.sys";
            FileInfo glFile = new FileInfo(path);
            if (!glFile.Exists)
            {
                return ActionResult.Success;
            }

            if (IsFileLocked (glFile, session))
            {
                // RebootNow together with SkipRemainingActions stops the sequence here, so no
                // later custom action runs in this pass.
                session.SetMode(InstallRunMode.RebootNow, true);
                return ActionResult.SkipRemainingActions;
            }
            return ActionResult.Success;
        }
 
        [CustomAction]
        public static ActionResult RenameNetworkAdapter (Session session)
        {
            if (System.Environment.OSVersion.Version >= win10RtmVersion) {
                session.Log ("Windows 10 RTM is present. Searching for installed Basler GigE Adapters.");
                string nicQuery = "MSFT_NetAdapter";
                var WMIPath = @"\\.\ROOT\StandardCimv2" + ":" + nicQuery;
                ManagementClass managementClass = new ManagementClass(WMIPath);
                System.Collections.Generic.List<ManagementObject > baslerAdapterList = new System.Collections.Generic.List<ManagementObject>();
                foreach (ManagementObject objInstance in managementClass.GetInstances())
                {
                    // A null DriverName is treated as empty, so adapters without a driver name are
                    // skipped rather than throwing.
                    if (((string)objInstance ["DriverName"] ?? string.Empty).Contains("baslergevk.sys"))
                    {
                        baslerAdapterList.Add(objInstance);
                    }
                }
                int counter = 0;
                foreach (ManagementObject baslerAdapter in baslerAdapterList)
                {
                    string pnpId = (string)baslerAdapter ["PnPDeviceID"];
                    // The first match gets the plain name, and later ones get a numeric suffix:
                    // three adapters become the base name, then "#1", then "#2".
                    string name = adapterName + (counter > 0 ? " #" + counter : "");
                    // Quotes are stripped from the PnP ID so that it fits inside the quoted key
                    // path, giving "HKLM\SYSTEM\CurrentControlSet\Enum\<id>".
                    string param = @"""HKLM\SYSTEM\CurrentControlSet\Enum\" + pnpId.Replace("\"", string.Empty) + "\"";
                    string regCmd = @"REG add "+param+@" /v FriendlyName /t REG_SZ /d """+name+@""" /f";
                    session.Log ("Found adapter " + baslerAdapter["InterfaceDescription"] + ", try rename it to " + name + ".");
                    Process p = new Process();
                    // The REG command is not run directly. The executable and its leading
                    // arguments come from CustomActionData, and the REG command is appended after
                    // a space.
                    p.StartInfo.FileName = session.CustomActionData["P_Executable"];
                    p.StartInfo.Arguments = session.CustomActionData["P_Arguments"]+" "+regCmd;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    try {
                        session.Log (string.Format("Starting '{0}' with arguments '{1}'", p.StartInfo.FileName, p.StartInfo.Arguments));
                        p.Start();
                        p.WaitForExit();
                        // Output is read only after the process exits, and then it is written to
                        // the install log.
                        session.Log (p.StandardOutput.ReadToEnd());
                    } catch (Exception ex)
                    {
                        session.Log (string.Format("Could not start process. Error = '{0}'", ex.Message));
                        // A start failure ends the loop, so later adapters are left unrenamed and
                        // the action returns Failure.
                        return ActionResult.Failure;
                    } finally
                    {
                        p.Dispose();
                    }
                    counter++;
                }
            } else {
                session.Log ("Windows 10 RTM is not present. Exiting.");
            }

            return ActionResult.Success;
        }

        [CustomAction]
        public static ActionResult EnableJumboFramesForAll(Session session)
        {
            bool assumeReboot = false;
            try {
                RegistryKey subkeys;
                // If this key is missing, subkeys is null and GetSubKeyNames throws. The outer
                // catch turns that into Failure.
                subkeys = Registry.LocalMachine.OpenSubKey (@"System\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002bE10318}", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
                using (subkeys)
                foreach (var subkey in subkeys.GetSubKeyNames ()) {
                    try 
                    {
                        // Each subkey is opened writable. A SecurityException there fails the
                        // whole action; other exceptions reach the outer catch instead.
                        using (var rk = subkeys.OpenSubKey (subkey, true)) {
                        var driverDesc = (string) rk.GetValue ("DriverDesc", "");
                        foreach (var name in rk.GetValueNames())
                        {
                            // Only an existing ReportJumboFrames value is changed; an absent one
                            // is never created. A value that is not stored as a string makes the
                            // cast throw, which ends in Failure.
                            if (name == "ReportJumboFrames" && driverDesc.Contains("Basler") 
                                && (string)rk.GetValue (name, "0") == "0") 
                            {               
                                rk.SetValue (name, "1");
                                // This records that at least one value changed, so the adapters
                                // are cycled below.
                                assumeReboot = true;
                            } 
                        }
                        }
                    } catch (System.Security.SecurityException ex)
                    {
                        session.Log (string.Format("Could not work on sub-item. Error = '{0}'", ex.Message));
                        return ActionResult.Failure;
                    }
                }
            } catch (Exception ex)
            {
                session.Log (string.Format("Could not work on registry. Error = '{0}'", ex.Message));
                return ActionResult.Failure;
            }

            if (assumeReboot) {
                try {
                    // This cycles every adapter whose WMI Name contains Basler, not only the
                    // entries that changed, pausing one second between Disable and Enable. A null
                    // Name throws and the action returns Failure.
                    ManagementObjectSearcher networkAdapterConfigurationSearcher = new ManagementObjectSearcher("root\\CIMV2", "select * from Win32_NetworkAdapter");
                    foreach (ManagementObject networkAdapter in networkAdapterConfigurationSearcher.Get ()) {
                        if (networkAdapter.Properties ["Name"].Value.ToString ().Contains ("Basler")) {
                            networkAdapter.InvokeMethod ("Disable", null);
                            System.Threading.Thread.Sleep (1000);
                            networkAdapter.InvokeMethod ("Enable", null);
                        }
                    }
                } catch (Exception ex) {
                    session.Log (string.Format("Could not reset network adapter. Error = '{0}'", ex.Message));
                    return ActionResult.Failure;
                }
            }
            return ActionResult.Success;
        }
    }
}
