// Stand-in for the Unity engine: SystemInfo, read from this machine.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static partial class SystemInfo
    {
        public static string deviceModel { get { return RuntimeInformation.OSDescription + " " + RuntimeInformation.OSArchitecture; } }
    }
}
