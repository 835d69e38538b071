/*
 * Removes listed earlier releases before installation: for each product code it looks for an
 * uninstall registry entry and, if one exists, runs a silent msiexec uninstall.
 * DetectAndUninstallPreviousVersions walks the list, RunMsiExecUninstall handles one code, and the
 * CheckForUninstallString overloads decide whether a removal is needed at all.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;

namespace ExtraSteps
{
    internal static class PreviousSnagitDetection
    {
        /// <summary>
        /// Each entry is used both as an uninstall registry subkey name and as the msiexec /X
        /// target.
        /// </summary>
        private static readonly string[] PreviousSnagitVersions =
        {
            SnagitBA.Constants.ProductCode18,
            SnagitBA.Constants.ProductCode18_0_1
        };

        private const string HklmUninstallRegKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        public static bool DetectAndUninstallPreviousVersions()
        {
            bool success = true;
            foreach (var productCode in PreviousSnagitVersions)
            {
                // The call comes before && so every code is still tried after an earlier failure,
                // and any single failure makes the overall result false.
                success = RunMsiExecUninstall(productCode) && success;
            }
            return success;
        }

        private static bool CheckForUninstallString(string productCode)
        {
            if (Environment.Is64BitOperatingSystem)
            {
                // On a 64-bit system the 32-bit registry view is searched only when the 64-bit
                // view has no entry for the code.
                return CheckForUninstallString(productCode, RegistryView.Registry64) ||
                       CheckForUninstallString(productCode, RegistryView.Registry32);
            }
            
            return CheckForUninstallString(productCode, RegistryView.Registry32);
        }

        private static bool CheckForUninstallString(string productCode, RegistryView view)
        {
            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                using (var productKey = hklm.OpenSubKey(HklmUninstallRegKey + productCode))
                {
                    // A missing subkey gives null, and a subkey without an UninstallString value
                    // also counts as not installed.
                    if (productKey != null && productKey.GetValueNames().Contains("UninstallString"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static bool RunMsiExecUninstall(string productCode)
        {
            try
            {
                // When no entry is found nothing is run and the method returns true, so an absent
                // release counts as success.
                if (CheckForUninstallString(productCode))
                {
                    // Builds e.g. "/X {code} /qn UPGRADINGPRODUCTCODE={ProductCode}", which
                    // uninstalls with no UI and passes the current product code as a property.
                    var process = new Process()
                    {
                        StartInfo =
                        {
                            FileName = "msiexec.exe",
                            Arguments = $"/X {productCode} /qn {SnagitBA.Constants.UPGRADINGPRODUCTCODE}=" + SnagitBA.Constants.ProductCode,
                            UseShellExecute = false,
                            Verb = "runas"
                        }
                    };

                    process.Start();
                    process.WaitForExit();

                    if (process.ExitCode != 0)
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Registry or process-start errors are reported as a failed removal instead of
                // being thrown to Main.
                return false;
            }
            
            return true;
        }
    }
}
