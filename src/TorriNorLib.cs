/*
 * Keeps per-user settings under one fixed current-user registry key, uses the stored "ServerUrl"
 * setting to send a PUT or DELETE for a device to that server, and reports exceptions to Sentry
 * with a DSN read from an environment variable.
 */
using System;
using Microsoft.Win32;
using Sentry;

namespace TorriNorLib
{
    public static class Preferences
    {
        const string Key = @"HKEY_CURRENT_USER\Software\TorriNor";
        public static object EaRegistryGetPreference(string name, object defaultValue) {
            // Registry.GetValue returns null when the key itself is absent, so the fallback also
            // yields defaultValue then.
            return Registry.GetValue(Key, name, defaultValue) ?? defaultValue;
        }
        public static void EaRegistrySetPreference(string name, object value) {
            Registry.SetValue(Key, name, value);
        }
        public static string GetPreference(string name) {
            return EaRegistryGetPreference(name, "").ToString();
        }
    }
    public class Account : System.Net.WebClient
    {
        public void Devicelocking(bool lockDevice, string deviceId) {
            // True sends PUT and false sends DELETE, both with an empty body; ServerUrl x and id 7
            // target x/devices/7.
            UploadString(Preferences.GetPreference("ServerUrl") + "/devices/" + deviceId, lockDevice ? "PUT" : "DELETE", "");
        }
    }
    public static class SentryLog
    {
        public static void Report(Exception ex, string message, bool fatal, bool flush, string user) {
            // The SDK is initialised on each call and disposed when the block ends.
            using (SentrySdk.Init(Environment.GetEnvironmentVariable("SENTRY_DSN") ?? "")) {
                SentrySdk.CaptureException(ex);
            }
        }
    }
}
