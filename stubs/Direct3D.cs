// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D (Windows-only; no package here).
// Only the members the setup tool calls. The default adapter's display modes are read from
// displaymodes.txt beside this assembly: one mode a line, "width height refresh format"; the
// first line is the current desktop mode. The adapter supports the D24S8 depth format.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.DirectX.Direct3D
{
    public enum Format { A8R8G8B8, X8R8G8B8, R5G6B5, X1R5G5B5 }
    public enum DeviceType { Hardware }
    public enum Usage { DepthStencil }
    public enum ResourceType { Surface }
    public enum DepthFormat { D24S8 }

    public struct DisplayMode
    {
        public int Width, Height, RefreshRate;
        public Format Format;
    }

    public class AdapterInformation
    {
        public int Adapter { get { return 0; } }
        public DisplayMode CurrentDisplayMode { get { return SupportedDisplayModes[0]; } }
        public readonly List<DisplayMode> SupportedDisplayModes = new List<DisplayMode>();

        internal AdapterInformation(string modesFile)
        {
            foreach (string line in File.ReadAllLines(modesFile)) {
                string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 4)
                    SupportedDisplayModes.Add(new DisplayMode {
                        Width = int.Parse(f[0]), Height = int.Parse(f[1]), RefreshRate = int.Parse(f[2]),
                        Format = (Format)Enum.Parse(typeof(Format), f[3]) });
            }
        }
    }

    public class AdapterListCollection
    {
        public readonly AdapterInformation Default = new AdapterInformation(
            Path.Combine(Path.GetDirectoryName(typeof(Manager).Assembly.Location), "displaymodes.txt"));
    }

    public static class Manager
    {
        public static readonly AdapterListCollection Adapters = new AdapterListCollection();

        public static bool CheckDeviceFormat(int adapter, DeviceType deviceType, Format adapterFormat,
            Usage usage, ResourceType resourceType, DepthFormat checkFormat)
        {
            return checkFormat == DepthFormat.D24S8;
        }

        public static bool CheckDepthStencilMatch(int adapter, DeviceType deviceType, Format adapterFormat,
            Format renderTargetFormat, DepthFormat depthStencilFormat)
        {
            return depthStencilFormat == DepthFormat.D24S8;
        }
    }
}
