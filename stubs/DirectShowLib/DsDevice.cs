// Stand-in for DirectShowLib's device enumeration (DsDevice, FilterCategory): the simulated tablet's
// video capture devices, a back and a front camera. DIRECTSHOW_CAMERAS (0, 1 or 2; default 2) sets
// how many are plugged in, so that the "no camera" case can be run. No other filter category has
// any device here (no DirectShow filters are installed).
using System;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
        public static readonly Guid LegacyAmFilterCategory = new Guid("083863F1-70DE-11d0-BD40-00A0C911CE86");
    }

    public class DsDevice
    {
        private static readonly DsDevice[] Cameras =
        {
            new DsDevice("USB2.0 Back Camera", @"@device:pnp:\\?\usb#vid_0c45&pid_6366&mi_00#6&1a2b3c4d&0&0000#{65e8773d-8f56-11d0-a3b9-00a0c9223196}\global",
                new int[,] { { 640, 480 }, { 1024, 768 }, { 1600, 1200 } }),
            new DsDevice("USB2.0 Front Camera", @"@device:pnp:\\?\usb#vid_0c45&pid_6367&mi_00#6&2b3c4d5e&0&0000#{65e8773d-8f56-11d0-a3b9-00a0c9223196}\global",
                new int[,] { { 640, 480 }, { 1600, 1200 } }),
        };

        private readonly DeviceMoniker mon;

        private DsDevice(string name, string path, int[,] sizes)
        {
            Name = name;
            DevicePath = path;
            Sizes = sizes;
            mon = new DeviceMoniker(this);
        }

        public string Name { get; private set; }

        public string DevicePath { get; private set; }

        public IMoniker Mon { get { return mon; } }

        /// <summary>Frame sizes the device delivers (width, height); the first is its default.</summary>
        internal int[,] Sizes { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            if (filterCategory != FilterCategory.VideoInputDevice)
                return new DsDevice[0];
            int count = Cameras.Length;
            string plugged = Environment.GetEnvironmentVariable("DIRECTSHOW_CAMERAS");
            if (!string.IsNullOrEmpty(plugged))
                count = Math.Min(count, int.Parse(plugged));
            DsDevice[] devices = new DsDevice[count];
            Array.Copy(Cameras, devices, count);
            return devices;
        }
    }

    /// <summary>The moniker of a device: IFilterGraph2.AddSourceFilterForMoniker binds it to its source filter.</summary>
    internal class DeviceMoniker : IMoniker
    {
        internal readonly DsDevice Device;

        internal DeviceMoniker(DsDevice device) { Device = device; }

        public void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, out string ppszDisplayName) { ppszDisplayName = Device.DevicePath; }
        public void GetClassID(out Guid pClassID) { throw new NotSupportedException(); }
        public int IsDirty() { throw new NotSupportedException(); }
        public void Load(IStream pStm) { throw new NotSupportedException(); }
        public void Save(IStream pStm, bool fClearDirty) { throw new NotSupportedException(); }
        public void GetSizeMax(out long pcbSize) { throw new NotSupportedException(); }
        public void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riidResult, out object ppvResult) { throw new NotSupportedException(); }
        public void BindToStorage(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riid, out object ppvObj) { throw new NotSupportedException(); }
        public void Reduce(IBindCtx pbc, int dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced) { throw new NotSupportedException(); }
        public void ComposeWith(IMoniker pmkRight, bool fOnlyIfNotGeneric, out IMoniker ppmkComposite) { throw new NotSupportedException(); }
        public void Enum(bool fForward, out IEnumMoniker ppenumMoniker) { throw new NotSupportedException(); }
        public int IsEqual(IMoniker pmkOtherMoniker) { throw new NotSupportedException(); }
        public void Hash(out int pdwHash) { throw new NotSupportedException(); }
        public int IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning) { throw new NotSupportedException(); }
        public void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, out FILETIME pFileTime) { throw new NotSupportedException(); }
        public void Inverse(out IMoniker ppmk) { throw new NotSupportedException(); }
        public void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix) { throw new NotSupportedException(); }
        public void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath) { throw new NotSupportedException(); }
        public void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out IMoniker ppmkOut) { throw new NotSupportedException(); }
        public int IsSystemMoniker(out int pdwMksys) { throw new NotSupportedException(); }
    }
}
