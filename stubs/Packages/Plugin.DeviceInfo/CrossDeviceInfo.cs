// Stand-in for Plugin.DeviceInfo (Xam.Plugin.DeviceInfo): what the stand-in device reports about itself.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform { Android }
}

namespace Plugin.DeviceInfo
{
    using Plugin.DeviceInfo.Abstractions;

    public class DeviceInfoImplementation
    {
        public string Model => "Stand-in device";
        public Platform Platform => Platform.Android;
        public Version VersionNumber => new Version(10, 0);

        /// <summary>A stable id for this machine and user, as ANDROID_ID is for a phone.</summary>
        public string Id
        {
            get
            {
                byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(hash, 0, 8).ToLowerInvariant();
            }
        }
    }

    public static class CrossDeviceInfo
    {
        public static DeviceInfoImplementation Current { get; } = new DeviceInfoImplementation();
    }
}
