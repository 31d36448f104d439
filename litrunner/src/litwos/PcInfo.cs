using System;
using System.IO;
using System.Linq;

namespace litwos
{
    /// <summary>
    /// The machine's hardware ids, read from the system's own records; a machine without them
    /// gives empty ids.
    /// </summary>
    internal class PcInfo
    {
        public string CpuId;

        public string HardDistId;

        public PcInfo()
        {
            // The processor's signature: vendor, family, model and stepping of the first processor.
            CpuId = !File.Exists("/proc/cpuinfo") ? "" : string.Join(" ", File.ReadAllLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != "")
                .Where(l => l.StartsWith("vendor_id") || l.StartsWith("cpu family") || l.StartsWith("model") || l.StartsWith("stepping"))
                .Select(l => l.Substring(l.IndexOf(':') + 1).Trim()));
            // The first disk's id (its model and serial number).
            HardDistId = !Directory.Exists("/dev/disk/by-id") ? "" : Directory.GetFileSystemEntries("/dev/disk/by-id").Select(Path.GetFileName).OrderBy(n => n).FirstOrDefault() ?? "";
        }
    }

    internal static class OSVersion
    {
        /// <summary>
        /// True on a server edition of Windows.
        /// </summary>
        public static bool IsServer
        {
            get
            {
                return Environment.OSVersion.Platform == PlatformID.Win32NT
                    && ((Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "InstallationType", "") as string) ?? "").StartsWith("Server");
            }
        }
    }
}
