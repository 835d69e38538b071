// A stand-in for Windows Installer's msiexec.exe, which these machines lack. It handles only the
// removal that ExtraSteps asks for, "/X {product code}", on the registry that ExtraSteps reads:
// it deletes the product's registration under HKLM and exits 0, or exits 1605, as Windows
// Installer does, when the product isn't installed. Other arguments are accepted and change nothing.
using System;
using Microsoft.Win32;

internal static class Program
{
    private const string HklmUninstallRegKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
    private const int ErrorUnknownProduct = 1605;
    private const int ErrorInvalidCommandLine = 1639;

    private static int Main(string[] args)
    {
        int remove = Array.FindIndex(args, a => a.Equals("/X", StringComparison.OrdinalIgnoreCase));
        if (remove < 0 || remove + 1 >= args.Length)
        {
            return ErrorInvalidCommandLine;
        }

        string productKey = HklmUninstallRegKey + args[remove + 1];
        using (var key = Registry.LocalMachine.OpenSubKey(productKey))
        {
            if (key == null)
            {
                return ErrorUnknownProduct;
            }
        }

        Registry.LocalMachine.DeleteSubKeyTree(productKey);
        return 0;
    }
}
