// Stand-in for the DirectShowLib interfaces, structures and GUIDs that HotTabCamera and HotTabDLL's
// recording functions call (plain managed interfaces here, implemented by the simulated filters in
// Graph.cs). Only those members; HRESULTs as in DirectShow.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid RGB32 = new Guid("e436eb7e-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid Asf = new Guid("3DB80F90-9412-11d1-ADED-0000F8754B99");
    }

    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }

    public static class PinCategory
    {
        public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
        public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
    }

    public enum OABool
    {
        False = 0,
        True = -1
    }

    [StructLayout(LayoutKind.Sequential)]
    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        public Guid formatType;
        public int formatSize;
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
    }

    /// <summary>
    /// Only two fields here, so AvgTimePerFrame sits at offset 0. In VIDEOINFOHEADER, two RECTs and
    /// two DWORDs come first and put it at offset 40.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    public interface IBaseFilter { }

    public interface IFileSinkFilter { }

    public interface IGraphBuilder
    {
        int AddFilter(IBaseFilter pFilter, string pName);
    }

    public interface IFilterGraph2 : IGraphBuilder
    {
        int AddSourceFilterForMoniker(IMoniker pMoniker, IBindCtx pCtx, string lpcwstrFilterName, out IBaseFilter ppFilter);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int SetOutputFileName(Guid pType, string lpstrFile, out IBaseFilter ppbf, out IFileSinkFilter ppSink);
        int FindInterface(Guid pCategory, Guid pType, IBaseFilter pbf, Guid riid, out object ppint);
        int RenderStream(Guid PinCategory, Guid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
    }

    public interface IMediaControl
    {
        int Run();
        int Stop();
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr Owner);
        int put_Visible(OABool Visible);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
    }

    public interface ISampleGrabber
    {
        int SetMediaType(AMMediaType pType);
        int GetConnectedMediaType(AMMediaType pType);
        int SetBufferSamples(bool BufferThem);
        int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);
    }

    public interface IAMStreamConfig
    {
        int SetFormat(AMMediaType pmt);
        int GetFormat(out AMMediaType pmt);
    }

    public static class DsUtils
    {
        public static void FreeAMMediaType(AMMediaType mediaType)
        {
            if (mediaType.formatPtr != IntPtr.Zero)
                Marshal.FreeCoTaskMem(mediaType.formatPtr);
            mediaType.formatPtr = IntPtr.Zero;
            mediaType.formatSize = 0;
        }
    }

    public static class DsError
    {
        internal const int E_FAIL = unchecked((int)0x80004005);
        internal const int E_INVALIDARG = unchecked((int)0x80070057);
        internal const int VFW_E_INVALIDMEDIATYPE = unchecked((int)0x80040200);
        internal const int VFW_E_WRONG_STATE = unchecked((int)0x80040227);

        /// <summary>
        /// The message texts here are fixed, and every other failing HRESULT gives "Unspecified
        /// error". DirectShowLib instead asks quartz for the text.
        /// </summary>
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr >= 0)
                return;
            string text;
            switch (hr)
            {
                case VFW_E_INVALIDMEDIATYPE: text = "The specified media type is invalid."; break;
                case VFW_E_WRONG_STATE: text = "The operation could not be performed because the filter is in the wrong state."; break;
                case E_INVALIDARG: text = "The parameter is incorrect."; break;
                default: text = "Unspecified error"; break;
            }
            throw new COMException(text, hr);
        }
    }
}

// The stream buffer engine: the camera form imports the namespace and uses none of its members; a
// namespace exists for another assembly only through a type in it.
namespace DirectShowLib.SBE
{
    internal static class StreamBufferEngine
    {
    }
}
