/*
 * Runs the built ExtraSteps.exe as a child process against a registry of the tests' own and checks
 * which Uninstall entries survive. The static constructor sets MONO_REGISTRY_PATH before any test
 * runs, so this process's Registry calls and every child share one registry folder. Each test
 * instance first clears the Uninstall key, then seeds entries with Register, runs the exe through
 * RunExtraSteps and probes the outcome with IsRegistered.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using SnagitBA;
using Xunit;

namespace ExtraSteps.Tests
{
    /// <summary>
    /// Starts the built ExtraSteps.exe as the bootstrapper does, against a registry of its own that
    /// the child inherits through MONO_REGISTRY_PATH, with the msiexec.exe stand-in in the bin folder.
    /// </summary>
    public class ExtraStepsTests
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        /// <summary>
        /// A product code that none of the Constants codes match; install must leave its entry
        /// alone.
        /// </summary>
        private const string Unrelated = "{00000000-0000-0000-0000-000000000001}";
        private static readonly string BinFolder = AppDomain.CurrentDomain.BaseDirectory;

        static ExtraStepsTests()
        {
            // Child processes inherit the environment block, so this one setting also reaches
            // ExtraSteps.exe and the msiexec.exe it starts.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(BinFolder, "registry"));
        }

        public ExtraStepsTests()
        {
            // Passing false makes a missing key no error, as on the first run against a fresh
            // registry folder.
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKey, false);
        }

        [Fact]
        public void InstallRemovesEachRegisteredEarlierReleaseAndNothingElse()
        {
            Register(Constants.ProductCode18);
            Register(Constants.ProductCode18_0_1);
            Register(Unrelated);

            Assert.Equal(0, RunExtraSteps(BinFolder, "ExtraStepsState=install"));

            Assert.False(IsRegistered(Constants.ProductCode18));
            Assert.False(IsRegistered(Constants.ProductCode18_0_1));
            using (var key = Registry.LocalMachine.OpenSubKey(UninstallKey + Unrelated))
            {
                // Comparing the value, not only opening the key, shows the entry was left
                // untouched.
                Assert.Equal("remove " + Unrelated, key.GetValue("UninstallString"));
            }
        }

        [Fact]
        public void InstallLeavesAKeyWithoutUninstallString()
        {
            // The key is left with no UninstallString value at all, and install must keep it.
            using (Registry.LocalMachine.CreateSubKey(UninstallKey + Constants.ProductCode18))
            {
            }

            Assert.Equal(0, RunExtraSteps(BinFolder, "ExtraStepsState=install"));

            Assert.True(IsRegistered(Constants.ProductCode18));
        }

        /// <summary>
        /// Only the exact lowercase value removes: "Install", the uninstall and repair states, and
        /// no argument all keep both entries.
        /// </summary>
        [Theory]
        [InlineData(Constants.ExtraStepsState + "=" + Constants.ExtraStepsUninstallState)]
        [InlineData(Constants.ExtraStepsState + "=" + Constants.ExtraStepsRepairState)]
        [InlineData(Constants.ExtraStepsState + "=Install")]
        [InlineData("")]
        public void OnlyExtraStepsStateInstallRemoves(string arguments)
        {
            Register(Constants.ProductCode18);
            Register(Constants.ProductCode18_0_1);

            Assert.Equal(0, RunExtraSteps(BinFolder, arguments));

            Assert.True(IsRegistered(Constants.ProductCode18));
            Assert.True(IsRegistered(Constants.ProductCode18_0_1));
        }

        [Fact]
        public void RemovalThatFailsExitsOneAndKeepsTheEntry()
        {
            Register(Constants.ProductCode18);

            // Away from the bin folder, and with no stand-in on PATH, there is no msiexec.exe to start.
            Assert.Equal(1, RunExtraSteps(Path.GetTempPath(), "ExtraStepsState=install"));

            // The exit code 1 checked above goes with the registration staying in place.
            Assert.True(IsRegistered(Constants.ProductCode18));
        }

        private static void Register(string productCode)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKey + productCode))
            {
                key.SetValue("UninstallString", "remove " + productCode);
            }
        }

        private static bool IsRegistered(string productCode)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(UninstallKey + productCode))
            {
                return key != null;
            }
        }

        private static int RunExtraSteps(string workingDirectory, string arguments)
        {
            // The exe is found by full path from the bin folder; only the child's working
            // directory varies between tests.
            var startInfo = new ProcessStartInfo(Path.Combine(BinFolder, "ExtraSteps.exe"), arguments)
            {
                UseShellExecute = false,
                WorkingDirectory = workingDirectory
            };
            using (var process = Process.Start(startInfo))
            {
                // ExitCode throws until the process has exited, so the wait must come first.
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
