/*
 * Windows Installer custom actions that stage driver files, run an external driver installer and
 * record whether a reboot is needed. ExtractFiles creates a uniquely named folder under the system
 * temp path and stores it in session properties. It then copies Binary table streams into that
 * folder through ExtractFile. Deferred actions later receive the folder through CustomActionData,
 * which is how Cleanup finds it. ExecDPInst and its rollback run the installer and turn its exit
 * code into a result, and a needed reboot is saved to a registry value that
 * ScheduleRebootFromRegistry later reads and removes. Other actions change the network filter
 * driver limit and pick which catalog file to keep based on the OS version.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

using Microsoft.Deployment.WindowsInstaller;

using Microsoft.Win32;
using System.Collections.Generic;

namespace ManagedCustomActions
{
    public class CustomActions
    {
        // V10.0.10240.0
        private static Version win10RtmVersion = new Version(10, 0, 10240, 0);

        /// <summary>
        /// Returns Failure instead of throwing, because every error below is caught and logged. A
        /// null extract list is one such case: Replace throws on it and the handler returns
        /// Failure.
        /// </summary>
        [CustomAction]
        public static ActionResult ExtractFiles(Session session)
        {
            try
            {
                session.Log("Begin ExtractFiles from binary table to temp dir");
                string tempFolderPath = createTempFolder(session);

                if (tempFolderPath == null)
                {
                    throw new Exception("Could not extract files because create temp dir failed.");
                }

                // ExtractFile reads this property to build each target path, so it must be set
                // before the extraction loop.
                session["CA_TempFolder"] = tempFolderPath;

                // Each CA_Cleanup_* property holds the folder in key=value form, matching how
                // CustomActionData is parsed. A deferred cleanup or rollback action therefore sees
                // the folder as CA_TempFolder.
                session["CA_Cleanup_Install"] = "CA_TempFolder=" + tempFolderPath;
                session["CA_Cleanup_Uninstall"] = "CA_TempFolder=" + tempFolderPath;
                session["CA_Cleanup_Install_Rollback"] = "CA_TempFolder=" + tempFolderPath;
                session["CA_Cleanup_Uninstall_Rollback"] = "CA_TempFolder=" + tempFolderPath;

                // 64 bit if we have the VersionNT64 variable set.
                bool is64Bit = session["VersionNT64"] != null ? session["VersionNT64"].Length > 0 : false;

                // default is extract all.
                string toExtract = session["P_ExtractFilesList"];

                // On 64-bit systems a non-empty x64 list replaces the default list. An empty or
                // missing x64 list keeps the default.
                if (is64Bit)
                {
                    string newToExtract = session["P_ExtractFilesList_x64"];
                    if (newToExtract != null && newToExtract.Length > 0)
                    {
                        toExtract = newToExtract;
                    }
                }

                // If we are on Win10 or later, keep the W10+ driver files
                // Otherwise overwrite with the win7 driver files (in the hope that these still work for the future)
                bool onWin7 = System.Environment.OSVersion.Version < win10RtmVersion ? true : false;

                session.Log(string.Format("Extracting key/files '{0}'.", toExtract));

                // Translate path and filenames.
                string[] keysFilesPairs = toExtract.Replace(" ", "").Split(';');

                // Extract the files.
                foreach (string keyFilePair in keysFilesPairs)
                {
                    // Each entry has the form BinaryName=relative file path. For example,
                    // 'drvInf=sub\a.inf;drvCat=sub\a.cat' yields two pairs once spaces are
                    // stripped. A trailing ';' yields an empty entry, which fails this check and
                    // aborts the action.
                    string[] split = keyFilePair.Split('=');
                    if (split.Length != 2)
                    {
                        throw new Exception(String.Format("Invalid entry '{0}'.", keyFilePair));
                    }

                    // Before Windows 10 only the Binary table key is redirected to the Win7
                    // variant, with an _x64 suffix on 64-bit systems. The output file name is
                    // unchanged, so later steps find the file at its usual path.
                    if (split[1].Contains(@"pylonGEV.cat") && onWin7)
                    {
                        split[0] = is64Bit ? @"pylonGEV.cat_Win7_x64" : @"pylonGEV.cat_Win7";
                    }

                    if (split[1].Contains(@"pylonGEV.inf") && onWin7)
                    {
                        split[0] = is64Bit ? @"pylonGEV.inf_Win7_x64" : @"pylonGEV.inf_Win7";
                    }

                    if (split[1].Contains(@"plnu3v.cat") && onWin7)
                    {
                        split[0] = is64Bit ? @"plnu3v.cat_Win7_x64" : @"plnu3v.cat_Win7";
                    }

                    session.Log(String.Format("Extracting entry '{0}' to file '{1}'.", split[0], split[1]));

                    // The first failed extraction ends the action. Files already written stay in
                    // the temp folder until cleanup removes them.
                    if (!ExtractFile(session, split[1], split[0]))
                    {
                        throw new Exception("Could not extract file from binary table");
                    }
                }

                session.Log("End ExtractFiles from binary table to temp dir with success.");
                return ActionResult.Success;
            }
            catch (Exception e)
            {
                session.Log(String.Format("End ExtractFiles from binary table to temp dir with error. Error='{0}'", e.Message));
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Runs with CustomActionData taken from a CA_Cleanup_* property. After a one-second pause
        /// it deletes the folder recursively. It returns Failure when the delete throws, including
        /// when the folder no longer exists.
        /// </summary>
        [CustomAction]
        public static ActionResult Cleanup(Session session)
        {
            session.Log("Begin Cleanup temp dir");
            try
            {
                // Lets take it slow and wait for file to be written.
                Thread.Sleep(1000);

                // Delete temp dir.
                Directory.Delete(session.CustomActionData["CA_TempFolder"], true);
            }
            catch (Exception e)
            {
                session.Log(String.Format("Did not clean up temp dir '{0}'. Maybe it is already gone. Message = '{1}'", session.CustomActionData["CA_TempFolder"], e.Message));
                return ActionResult.Failure;
            }

            session.Log("End Cleanup temp dir");
            return ActionResult.Success;
        }


        /// <summary>
        /// Deferred action that takes the executable and its arguments from CustomActionData and
        /// returns the result of the run unchanged.
        /// </summary>
        [CustomAction]
        public static ActionResult ExecDPInst(Session session)
        {
            session.Log("Begin ExecDPinst");

            string executable = session.CustomActionData["P_Executable"];

            string arguments = session.CustomActionData["P_Arguments"];

            ActionResult result = internalExecuteDPInst(session, executable, arguments);

            session.Log("End ExecDPinst");
            return result;
        }

        /// <summary>
        /// Unlike ExecDPInst, this always returns Success whatever the run yields, so a failed run
        /// does not fail the rollback.
        /// </summary>
        [CustomAction]
        public static ActionResult ExecDPInstRollback(Session session)
        {
            session.Log("Begin ExecDPinstRollback");

            string executable = session.CustomActionData["P_Executable"];

            string arguments = session.CustomActionData["P_ArgumentsRollback"];

            internalExecuteDPInst(session, executable, arguments);

            session.Log("End exec DPinstRollback");
            return ActionResult.Success;
        }


        /// <summary>
        /// Starts the process, waits for it to exit and classifies the exit code. The process
        /// object is disposed on every return path.
        /// </summary>
        private static ActionResult internalExecuteDPInst(Session session, string Executable, string Arguments)
        {
            session.Log("Begin exec dpinst.exe");

            Process dpinstProcess = new Process();
            dpinstProcess.StartInfo.FileName = Executable;
            dpinstProcess.StartInfo.Arguments = Arguments;

            try
            {
                session.Log(String.Format("Starting '{0}' with arguments '{1}'", dpinstProcess.StartInfo.FileName, dpinstProcess.StartInfo.Arguments));
                dpinstProcess.Start();
                dpinstProcess.WaitForExit();
            }
            catch (Exception e)
            {
                session.Log(String.Format("Could not start process. Error = '{0}'", e.Message));
                dpinstProcess.Dispose();
                return ActionResult.Failure;
            }

            session.Log(String.Format("Process exited with exit code {0} 0x{0:x}.", dpinstProcess.ExitCode));
            // ExitCode is an int promoted to long, so a negative code such as 0x80000005
            // sign-extends, has bit 31 set and gives Failure. A code such as 0x40000001 is
            // positive and moves on to the reboot check.
            if ((dpinstProcess.ExitCode & 2147483648L) != 0) // Documented error codes all have the sign flag in hex number set, rest is number.
            {
                session.Log(String.Format("Could not install driver package (dpinst error code 0x{0:x}", dpinstProcess.ExitCode));
                dpinstProcess.Dispose();
                return ActionResult.Failure;
            }
            else
            {
                if ((dpinstProcess.ExitCode & 0x40000000) != 0) // This flag is set when a reboot is required.
                {
                    session.Log(String.Format("dpinst requests a reboot at end of installation. Setting reboot flag in registry."));
                    session.SetMode(InstallRunMode.RebootAtEnd, true);

                    // Write a registry key to reboot later.
                    RegistryKey rebootKey = Registry.LocalMachine.CreateSubKey(@"Software\Basler");
                    // Stores DWORD 1 under the vendor key in HKLM so the reboot request outlives
                    // this session; ScheduleRebootFromRegistry reads and deletes this value.
                    rebootKey.SetValue("CA_Reboot_Requested", 1, RegistryValueKind.DWord);
                    rebootKey.Close();
                }

                session.Log("End exec dpinst.exe");
                dpinstProcess.Dispose();
                return ActionResult.Success;
            }
        }

        /// <summary>
        /// Consumes the reboot value left by an earlier driver install: any nonzero value schedules
        /// a reboot at the end, and the value is always deleted. The vendor key is removed once
        /// nothing else remains in it. A missing key or value is not an error.
        /// </summary>
        [CustomAction]
        public static ActionResult ScheduleRebootFromRegistry(Session session)
        {
            session.Log("Begin ScheduleRebootFromRegistry");

            try
            {
                // Check if Camera Software Suite 4 has wrote any reboot requirements in the registry. Just delete the value.
                // Delete the Basler key only if it is empty, since we dont know what other Basler product created it.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Basler", true);
                if (key != null)
                {
                    object rebootKeyValue = key.GetValue("CA_Reboot_Requested");
                    session.Log("CA_Reboot_Requested is '{0}'", rebootKeyValue);

                    if (rebootKeyValue != null)
                    {
                        // The value is cast directly to int, matching the DWORD written by
                        // internalExecuteDPInst.
                        bool reboot = (int)rebootKeyValue == 0 ? false : true;

                        key.DeleteValue("CA_Reboot_Requested", false);

                        // Counted after the delete: subkeys plus remaining values, so 0 means the
                        // key is now empty.
                        int numSubKeys = key.GetSubKeyNames().Length;
                        numSubKeys = numSubKeys + key.ValueCount;

                        key.Close();

                        // delete key if it is not needed anymore.
                        if (numSubKeys == 0)
                        {
                            key = Registry.LocalMachine.OpenSubKey("Software", true);
                            if (key != null)
                            {
                                session.Log("Removing Basler key as it is empty.");
                                // Passing false means no exception is thrown if the subkey is
                                // already gone.
                                key.DeleteSubKey("Basler", false);
                                key.Close();
                            }
                        }

                        if (reboot)
                        {
                            session.Log("Scheduling a reboot from registry");
                            session.SetMode(InstallRunMode.RebootAtEnd, true);
                        }
                    }
                    else
                    {
                        key.Close();
                    }
                }
            }
            catch (Exception e)
            {
                session.Log("Could check/schedule a reboot from registry. Error = '{0}'", e.Message);
                return ActionResult.Failure;
            }

            session.Log("End ScheduleRebootFromRegistry");
            return ActionResult.Success;
        }

        /// <summary>
        /// Looks up the Binary table row whose Name equals binaryTableId and writes its Data stream
        /// to fileName under CA_TempFolder, creating subfolders as needed. It returns false rather
        /// than throwing. If no row matches, Fetch returns null, reading the stream then throws,
        /// and the outer handler logs the error.
        /// </summary>
        private static bool ExtractFile(Session session, string fileName, string binaryTableId)
        {
            View view = null;
            Record record = null;
            try
            {
                view = session.Database.OpenView("SELECT Data FROM Binary WHERE Name = ?");
                // The query record is only needed for Execute, so it is disposed before the fetch.
                using (Record queryRecord = new Record(binaryTableId))
                {
                    view.Execute(queryRecord);
                }
                record = view.Fetch();
                Stream fileStream = record.GetStream("Data");

                // Create file in temp dir.
                try
                {
                    string filePath = Path.Combine(session["CA_TempFolder"], fileName);

                    // Create all parent directories if they do not already exist.
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));

                    using (var file = File.Create(filePath))
                    {
                        // Called as a plain static method; it copies the whole stream in
                        // 81920-byte chunks.
                        StreamExtensions.CopyTo(fileStream, file);
                    }
                }
                catch (Exception e)
                {
                    // This handler closes the stream, record and view itself, because the outer
                    // handler closes only the record and the view.
                    session.Log(String.Format("Could not create file '{0}' in temp folder. Error = '{1}'", fileName, e.Message));

                    // Clean up.
                    fileStream.Close();
                    record.Close();
                    view.Close();

                    return false;
                }

                fileStream.Close();
                record.Close();
                view.Close();

                return true;
            }
            catch (Exception e)
            {
                session.Log(String.Format("Could not read data from the binary table. Error = '{0}'", e.Message));
                if (record != null)
                {
                    record.Close();
                }
                if (view != null)
                {
                    view.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a newly created GUID-named folder under the system temp path, or null when no
        /// free name is found or creation fails. ExtractFiles treats null as fatal.
        /// </summary>
        private static string createTempFolder(Session session)
        {
            session.Log("Begin create temp dir");

            // Get path to system temp folder.
            string systemTempDir = Path.GetTempPath();

            // Create path with name for tempdir.
            // Temp dir must not exist otherwise we will be unable to create it.
            string tempPath = Path.Combine(systemTempDir, Guid.NewGuid().ToString());

            // GUID is 128 bits, so a collision is very unlikely. So do not try for too long.
            // Make sure result directory does not exist.
            int loopCtr = 10;
            // Tries a new GUID at most 10 more times while the candidate name exists as either a
            // folder or a file.
            while ((Directory.Exists(tempPath) || File.Exists(tempPath)) && loopCtr > 0)
            {
                tempPath = Path.Combine(systemTempDir, Guid.NewGuid().ToString());
                loopCtr--;
            }

            if (loopCtr == 0)
            {
                session.Log(String.Format("Could not find non existing temp dir"));
                return null;
            }
            
            // Create a temp dir.
            try
            {
                DirectoryInfo di = Directory.CreateDirectory(tempPath);
            }
            catch (Exception e)
            {
                session.Log(String.Format("Temp dir '{0}' could not be created. Error = '{1}'", tempPath, e.Message));
                return null;
            }

            session.Log("Done create temp dir");
            return tempPath;
        }

        [CustomAction]
        public static ActionResult IncreaseFilterDriverLimit(Session session)
        {
            return UpdateFilterDriverLimit(session, +1);
        }

        [CustomAction]
        public static ActionResult DecreaseFilterDriverLimit(Session session)
        {
            return UpdateFilterDriverLimit(session, -1);
        }

        /// <summary>
        /// Reads MaxNumFilters, adds toAdd and writes the sum back, so 8 becomes 9 on install and
        /// returns to 8 on uninstall. A negative reading fails the action without writing anything.
        /// </summary>
        public static ActionResult UpdateFilterDriverLimit(Session session, int toAdd) {
            int oldValue = GetCurrentFilterDriverLimit();

            if (oldValue < 0) {
                session.Log("Unable to determine current filter driver limit.");
                return ActionResult.Failure;
            }

            int value = oldValue + toAdd;

            session.Log("Set the filter driver limit to " + value);

            if (!SetCurrentFilterDriverLimit(value))
            {
                session.Log("Setting the filter driver limit DID NOT WORK");
                return ActionResult.Failure;
            }
            else
            {
                session.Log("Setting the filter driver limit WORKED!");
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// If the value is absent, the default of -1 comes back. If reading or converting the value
        /// throws, -1 is returned as well.
        /// </summary>
        static int GetCurrentFilterDriverLimit() {
            try {
                int curLimit = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Network", "MaxNumFilters", -1));
                return curLimit;
            }
            catch {
                return -1;
            }
        }

        /// <summary>
        /// The int is stored as a DWORD and then read back. Success is reported only when the
        /// stored value matches.
        /// </summary>
        static bool SetCurrentFilterDriverLimit(int value) {
            try {
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Network", "MaxNumFilters", value);
                if (GetCurrentFilterDriverLimit() == value) return true;
                return false;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Counts subkeys of the network adapter class whose Ndi key has a FilterClass string
        /// longer than one character. Returns -1 if the class key cannot be opened or read.
        /// </summary>
        static int GetCurrentFilterDriverCount() {
            try {
                RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Network\{4d36e974-e325-11ce-bfc1-08002be10318}");
                String[] childnames = myKey.GetSubKeyNames();
                int filterCount = 0;
                foreach (String child in childnames) {
                    String curFilter = Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Network\{4d36e974-e325-11ce-bfc1-08002be10318}\" + child + "\\Ndi", "FilterClass", ""));
                    if (curFilter.Length > 1)
                        filterCount++;
                }
                return filterCount;
            }
            catch {
                return -1;
            }
        }

        /// <summary>
        /// Returns the named CustomActionData entry, or an empty string when the entry is missing
        /// or the lookup throws.
        /// </summary>
        private static string GetSafePath(Session session, string name) {
            try {
                string path = session.CustomActionData[name];
                if (path != null) {
                    return path;
                }
            } catch {
            }
            return "";
        }

        /// <summary>
        /// In each folder that holds both catalog files, systems older than Windows 10 replace the
        /// main catalog with the alternate one, and later systems delete the alternate. An error in
        /// one folder is logged and the other folders are still processed, but the action then
        /// returns Failure.
        /// </summary>
        [CustomAction]
        public static ActionResult RemoveUsbDriverCatFile(Session session)
        {
            session.Log("Start RemoveUsbDriverCatFile");

            List<string> folders = new List<string>(); // save path where to follow up

            // Folders are joined to file names by plain concatenation, so each value needs a
            // trailing path separator.
            folders.Add(GetSafePath(session,"AppsWin32AddlToolsx64"));
            folders.Add(GetSafePath(session,"AppsWin32AddlToolsWin32"));
            folders.Add(GetSafePath(session,"Appsx64AddlToolsx64"));

            // switch to the Win7 drivers if we run on anything older than Win10
            bool onWin7 = System.Environment.OSVersion.Version < win10RtmVersion ? true : false;

            bool removeFileFault = false;
            foreach (string folder in folders)
            {
                if (File.Exists(folder + @"plnu3v.cat") && File.Exists(folder + @"plnu3v7.cat"))
                {
                    try
                    {
                        if (onWin7)
                        {
                            // The delete comes first because File.Move fails when the target file
                            // exists.
                            File.Delete(folder + @"plnu3v.cat");
                            File.Move(folder + @"plnu3v7.cat", folder + @"plnu3v.cat");
                        }
                        else
                        {
                            File.Delete(folder + @"plnu3v7.cat");
                        }
                    }
                    catch (Exception ex){
                        session.Log("Exception : " + ex.ToString());
                        removeFileFault = true;
                    }
                }
            }

            session.Log("End RemoveUsbDriverCatFile");
            if (!removeFileFault){
                return ActionResult.Success;
            }
            else
            {
                return ActionResult.Failure;
            }
        }
    }
}
