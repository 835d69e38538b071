/*
 * Entry point of the helper: it parses name=value arguments and, when ExtraStepsState is
 * "install", removes earlier releases. It exits with 1 if any removal fails and 0 otherwise.
 */
using System.Collections.Generic;
using System.Linq;

namespace ExtraSteps
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var argMap = new Dictionary<string, string>();
            args.ToList()
                .ForEach(a =>
                         {
                             var split = a.Split('=');
                             // Arguments without exactly one '=' are ignored, and a repeated name
                             // makes Add throw.
                             if (split.Length == 2)
                             {
                                 argMap.Add(split[0], split[1]);
                             }
                         });

            if (argMap.ContainsKey(SnagitBA.Constants.ExtraStepsState)
                && argMap[SnagitBA.Constants.ExtraStepsState] == SnagitBA.Constants.ExtraStepsInstallState
                && !PreviousSnagitDetection.DetectAndUninstallPreviousVersions())
            {
                return 1;
            }

            return 0;
        }
    }
}
