using System;

using DirectShowLib;

namespace Win8Hottab
{
    /// <summary>
    /// Video recording: a DirectShow graph from video input device number device, previewed in a
    /// window and written to an ASF (.wmv) file while recording. Each function returns 0 on success,
    /// else the failing HRESULT.
    /// </summary>
    public static partial class HotTabDLL
    {
        private static IFilterGraph2 videoGraph;
        private static ICaptureGraphBuilder2 videoCapGraph;
        private static IBaseFilter videoSource;

        /// <summary>Builds the graph and starts its preview in hwnd (mode 0: preview only).</summary>
        public static uint InitFilterGraph(IntPtr hwnd, int mode, ushort device)
        {
            DeinitFilterGraph();
            DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            videoGraph = (IFilterGraph2)new FilterGraph();
            videoCapGraph = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();

            int hr = videoCapGraph.SetFiltergraph(videoGraph);
            if (hr >= 0)
                hr = videoGraph.AddSourceFilterForMoniker(devices[device].Mon, null, devices[device].Name, out videoSource);
            if (hr >= 0)
                hr = videoCapGraph.RenderStream(PinCategory.Preview, MediaType.Video, videoSource, null, null);
            if (hr >= 0)
            {
                IVideoWindow window = (IVideoWindow)videoGraph;
                System.Windows.Forms.Control owner = System.Windows.Forms.Control.FromHandle(hwnd);
                hr = window.put_Owner(hwnd);
                if (hr >= 0)
                    hr = window.SetWindowPosition(0, 0, owner.Width, owner.Height);
                if (hr >= 0)
                    hr = window.put_Visible(OABool.True);
            }
            if (hr >= 0)
                hr = ((IMediaControl)videoGraph).Run();
            return (uint)hr;
        }

        /// <summary>Starts writing the frames to the file path.</summary>
        public static uint VideoRecordStart(string path)
        {
            IBaseFilter mux = null;
            IFileSinkFilter sink;
            IMediaControl control = (IMediaControl)videoGraph;

            int hr = control.Stop();
            if (hr >= 0)
                hr = videoCapGraph.SetOutputFileName(MediaSubType.Asf, path, out mux, out sink);
            if (hr >= 0)
                hr = videoCapGraph.RenderStream(PinCategory.Capture, MediaType.Video, videoSource, null, mux);
            if (hr >= 0)
                hr = control.Run();
            return (uint)hr;
        }

        /// <summary>Stops the graph, which closes the file.</summary>
        public static uint VideoRecordStop()
        {
            return (uint)((IMediaControl)videoGraph).Stop();
        }

        /// <summary>Stops the graph and releases the device and the preview window.</summary>
        public static uint DeinitFilterGraph()
        {
            if (videoGraph == null)
                return 0;
            ((IMediaControl)videoGraph).Stop();
            ((IVideoWindow)videoGraph).put_Owner(IntPtr.Zero);
            videoGraph = null;
            videoCapGraph = null;
            videoSource = null;
            return 0;
        }
    }
}
