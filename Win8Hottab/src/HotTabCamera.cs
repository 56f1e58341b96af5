using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DirectShowLib;

namespace Win8Hottab
{
    /// <summary>
    /// A video capture device opened through DirectShow at a given frame size: the live preview is
    /// shown inside the owner control, and a sample grabber keeps the latest frame for Click().
    /// Any failure while opening is thrown to the caller.
    /// </summary>
    public class HotTabCamera : IDisposable
    {
        /// <summary>Chips of the tablet's camera modules, by the "vid_xxxx&amp;pid_yyyy" part of the device path.</summary>
        private static readonly Dictionary<string, DetectChip> Chips = new Dictionary<string, DetectChip>
        {
            { "vid_0c45&pid_6366", DetectChip.SONIX1 },
            { "vid_0c45&pid_6367", DetectChip.SONIX2 },
        };

        /// <summary>
        /// Format of the frames Click() hands out, which the caller wraps as a Format24bppRgb bitmap:
        /// GDI+ reads 3 bytes a pixel, Mono's libgdiplus keeps 24-bit pixels in 32-bit words.
        /// </summary>
        private static readonly Guid SampleSubType = Type.GetType("Mono.Runtime") != null ? MediaSubType.RGB32 : MediaSubType.RGB24;

        private IFilterGraph2 graphBuilder;
        private IMediaControl mediaControl;
        private IVideoWindow videoWindow;
        private ISampleGrabber sampleGrabber;
        private bool running;

        private int videoWidth;
        private int videoHeight;
        private int stride;

        public Image CurrentImage;

        public HotTabCamera(int device, int width, int height, short bitsPerPixel, Control owner)
        {
            DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            try
            {
                SetupGraph(devices[device], width, height, bitsPerPixel, owner);
                int hr = mediaControl.Run();
                DsError.ThrowExceptionForHR(hr);
                running = true;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public int Width { get { return videoWidth; } }

        public int Height { get { return videoHeight; } }

        public int Stride { get { return stride; } }

        /// <summary>
        /// Chip id of video input device number device (DetectChip), or -1 for an unknown chip or
        /// no such device.
        /// </summary>
        public static int HotTabCameraGetDeviceId(int device)
        {
            DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            if (device >= devices.Length)
                return -1;
            string path = devices[device].DevicePath;
            int index = path.IndexOf("vid_");
            DetectChip chip;
            if (index >= 0 && index + 17 <= path.Length && Chips.TryGetValue(path.Substring(index, 17), out chip))
                return (int)chip;
            return -1;
        }

        /// <summary>Names of the DirectShow filters installed on the system.</summary>
        public static List<string> GetListDecoder()
        {
            List<string> list = new List<string>();
            foreach (DsDevice filter in DsDevice.GetDevicesOfCat(FilterCategory.LegacyAmFilterCategory))
                list.Add(filter.Name);
            return list;
        }

        /// <summary>Turns the camera module's flash LED on (1) or off (0).</summary>
        public void Flash(int on)
        {
            FangtecCameraDLL.Flash(on);
        }

        /// <summary>
        /// Copies the latest frame into a buffer the caller frees with Marshal.FreeCoTaskMem:
        /// Stride * Height bytes of bottom-up pixels. IntPtr.Zero if there is no frame.
        /// </summary>
        public IntPtr Click()
        {
            int size = 0;
            if (sampleGrabber.GetCurrentBuffer(ref size, IntPtr.Zero) < 0)
                return IntPtr.Zero;
            IntPtr buffer = Marshal.AllocCoTaskMem(size);
            if (sampleGrabber.GetCurrentBuffer(ref size, buffer) < 0)
            {
                Marshal.FreeCoTaskMem(buffer);
                return IntPtr.Zero;
            }
            return buffer;
        }

        private void SetupGraph(DsDevice device, int width, int height, short bitsPerPixel, Control owner)
        {
            int hr;
            IBaseFilter capFilter;

            graphBuilder = (IFilterGraph2)new FilterGraph();
            ICaptureGraphBuilder2 capGraph = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();
            sampleGrabber = (ISampleGrabber)new SampleGrabber();

            hr = capGraph.SetFiltergraph(graphBuilder);
            DsError.ThrowExceptionForHR(hr);

            hr = graphBuilder.AddSourceFilterForMoniker(device.Mon, null, device.Name, out capFilter);
            DsError.ThrowExceptionForHR(hr);

            // The grabber keeps the latest frame.
            AMMediaType media = new AMMediaType();
            media.majorType = MediaType.Video;
            media.subType = SampleSubType;
            media.formatType = FormatType.VideoInfo;
            hr = sampleGrabber.SetMediaType(media);
            DsError.ThrowExceptionForHR(hr);
            hr = sampleGrabber.SetBufferSamples(true);
            DsError.ThrowExceptionForHR(hr);
            hr = graphBuilder.AddFilter((IBaseFilter)sampleGrabber, "Sample Grabber");
            DsError.ThrowExceptionForHR(hr);

            SetConfigParms(capGraph, capFilter, width, height, bitsPerPixel);

            hr = capGraph.RenderStream(PinCategory.Preview, MediaType.Video, capFilter, null, null);
            DsError.ThrowExceptionForHR(hr);
            hr = capGraph.RenderStream(PinCategory.Capture, MediaType.Video, capFilter, null, (IBaseFilter)sampleGrabber);
            DsError.ThrowExceptionForHR(hr);

            SaveSizeInfo();

            videoWindow = (IVideoWindow)graphBuilder;
            hr = videoWindow.put_Owner(owner.Handle);
            DsError.ThrowExceptionForHR(hr);
            hr = videoWindow.SetWindowPosition(0, 0, owner.Width, owner.Height);
            DsError.ThrowExceptionForHR(hr);
            hr = videoWindow.put_Visible(OABool.True);
            DsError.ThrowExceptionForHR(hr);

            mediaControl = (IMediaControl)graphBuilder;
        }

        /// <summary>Asks the capture pin for the frame size and depth.</summary>
        private void SetConfigParms(ICaptureGraphBuilder2 capGraph, IBaseFilter capFilter, int width, int height, short bitsPerPixel)
        {
            object config;
            AMMediaType media;
            int hr = capGraph.FindInterface(PinCategory.Capture, MediaType.Video, capFilter, typeof(IAMStreamConfig).GUID, out config);
            DsError.ThrowExceptionForHR(hr);
            IAMStreamConfig streamConfig = (IAMStreamConfig)config;

            hr = streamConfig.GetFormat(out media);
            DsError.ThrowExceptionForHR(hr);
            try
            {
                VideoInfoHeader info = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
                info.BmiHeader.Width = width;
                info.BmiHeader.Height = height;
                info.BmiHeader.BitCount = bitsPerPixel;
                Marshal.StructureToPtr(info, media.formatPtr, false);
                hr = streamConfig.SetFormat(media);
                DsError.ThrowExceptionForHR(hr);
            }
            finally
            {
                DsUtils.FreeAMMediaType(media);
            }
        }

        /// <summary>Reads the size of the frames the grabber receives.</summary>
        private void SaveSizeInfo()
        {
            AMMediaType media = new AMMediaType();
            int hr = sampleGrabber.GetConnectedMediaType(media);
            DsError.ThrowExceptionForHR(hr);
            try
            {
                VideoInfoHeader info = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
                videoWidth = info.BmiHeader.Width;
                videoHeight = info.BmiHeader.Height;
                // DIB rows are padded to whole 4-byte words.
                stride = (videoWidth * (info.BmiHeader.BitCount / 8) + 3) & ~3;
            }
            finally
            {
                DsUtils.FreeAMMediaType(media);
            }
        }

        /// <summary>Stops the graph and releases the device; safe to call again.</summary>
        public void Dispose()
        {
            if (mediaControl != null && running)
                mediaControl.Stop();
            running = false;
            if (videoWindow != null)
            {
                videoWindow.put_Visible(OABool.False);
                videoWindow.put_Owner(IntPtr.Zero);
                videoWindow = null;
            }
            mediaControl = null;
            graphBuilder = null;
            sampleGrabber = null;
        }
    }
}
