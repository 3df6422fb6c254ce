/*
 * Runs a one-time removal step. Unless the stored registry flag is already "1", it opens a web
 * page, turns off device locking for the saved device id, and then records the flag and exits.
 */
using System;
//-> In order to use Process we need to add the namespace
using System.Diagnostics;
using TorriNorLib;

namespace ElsaVia
{
    class Program
    {
        static void Main(string[] args)
        {
            object hasRunOnce = Preferences.EaRegistryGetPreference("HasDeactivateRunOnce", "");
            // Any stored value other than "1" lets the removal run again.
            if(hasRunOnce.ToString() == "1") {
                Environment.Exit(0);
            } else {
                Process.Start("https://www.surveymonkey.com/r/WWH57FM");
                Console.WriteLine("Removing TorriNor...");
                deactivate();
            }
        }
        private static void deactivate() {
            try {
                try {
                    using (Account account = new Account()) {
                        account.Devicelocking(false, Preferences.GetPreference("DeviceId"));
                    }
                
                    Console.WriteLine("done...");
                } catch (Exception ex) {
                    SentryLog.Report(ex, "", false, true, "");
                    Console.Write(ex.Message);
                }
            } finally {
                Preferences.EaRegistrySetPreference("HasDeactivateRunOnce", "1");
                Environment.Exit(0);
            }
        }
    }
}
