using System.Runtime.InteropServices;

// The native types that Module1 names. Layouts are those of a 32-bit Windows process; a type has
// fields (or a size) only where Module1 reads it at offsets or hands it whole to Windows.

internal unsafe struct _GUID
{
	internal uint Data1;
	internal ushort Data2;
	internal ushort Data3;
	internal fixed byte Data4[8];
}

internal struct tagRECT
{
	internal int left;
	internal int top;
	internal int right;
	internal int bottom;
}

internal struct tagSIZE
{
	internal int cx;
	internal int cy;
}

internal struct _MFRatio
{
	internal uint Numerator;
	internal uint Denominator;
}

internal struct _MFOffset
{
	internal ushort fract;
	internal short value;
}

internal struct _MFVideoArea
{
	internal _MFOffset OffsetX;
	internal _MFOffset OffsetY;
	internal tagSIZE Area;
}

internal struct _D3DDISPLAYMODE
{
	internal uint Width;
	internal uint Height;
	internal uint RefreshRate;
	internal _D3DFORMAT Format;
}

internal struct D3DXFLOAT16
{
	internal ushort value;
}

internal struct _LARGE_INTEGER
{
	internal long QuadPart;
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct _RTL_CRITICAL_SECTION { }

internal enum MF_TOPOLOGY_TYPE { }
internal enum _D3DFORMAT { }
internal enum _D3DPOOL { }
internal enum _MF_ATTRIBUTE_TYPE { }
internal enum _MF_ATTRIBUTES_MATCH_TYPE { }

internal struct IUnknown { }
internal struct IMFActivate { }
internal struct IMFAsyncCallback { }
internal struct IMFAttributes { }
internal struct IMFClockStateSink { }
internal struct IMFGetService { }
internal struct IMFMediaSession { }
internal struct IMFMediaType { }
internal struct IMFRateSupport { }
internal struct IMFSample { }
internal struct IMFSourceReader { }
internal struct IMFSourceResolver { }
internal struct IMFTopology { }
internal struct IMFTopologyNode { }
internal struct IMFTopologyServiceLookupClient { }
internal struct IMFVideoDeviceID { }
internal struct IMFVideoDisplayControl { }
internal struct IMFVideoPresenter { }
internal struct IDirect3D9Ex { }
internal struct IDirect3DDevice9 { }
internal struct IDirect3DDevice9Ex { }
internal struct IDirect3DDeviceManager9 { }
internal struct IDirect3DTexture9 { }
internal struct D3DXMATRIX { }
internal struct D3DXQUATERNION { }
internal struct D3DXVECTOR2 { }
internal struct D3DXVECTOR3 { }
internal struct D3DXVECTOR4 { }
internal struct _D3DXIMAGE_INFO { }
internal struct BASS_ASIO_INFO { }
internal struct BASS_CHANNELINFO { }
internal struct BASS_DEVICEINFO { }
internal struct BASS_MIXER_NODE { }
internal struct BASS_WASAPI_DEVICEINFO { }
internal struct BASS_WASAPI_INFO { }
internal struct HBRUSH__ { }
internal struct HDC__ { }
internal struct HINSTANCE__ { }
internal struct HMIDIIN__ { }
internal struct HMONITOR__ { }
internal struct HWND__ { }
internal struct _EXCEPTION_POINTERS { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct tWAVEFORMATEX { }
internal struct tagBITMAPINFOHEADER { }
internal struct tagMIDIINCAPSW { }
internal struct tagMSG { }
internal struct tagPALETTEENTRY { }
internal struct tagPROPVARIANT { }
internal struct timecaps_tag { }

namespace FDK
{
	internal struct CritSec
	{
		internal _RTL_CRITICAL_SECTION section;
	}

	internal unsafe struct AutoLock
	{
		internal CritSec* crit;
	}

	/// <summary>
	/// The event handle is at +64.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 68)]
	internal struct CMediaSessionNative { }

	/// <summary>
	/// The media type pointer is at +8.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	internal struct MediaTypeBuilder { }

	[StructLayout(LayoutKind.Explicit, Size = 12)]
	internal struct VideoTypeBuilder { }

	internal struct AudioTypeBuilder { }
	internal struct MPEGVideoTypeBuilder { }
	internal struct CUnknown { }

	/// <summary>
	/// The window is at +4.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal struct PresenterEngine { }

	/// <summary>
	/// The last field Module1 reads is the int at +304.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 308)]
	internal struct CustomEVRPresenter
	{
		[StructLayout(LayoutKind.Explicit, Size = 8)]
		internal struct FrameStep { }
	}

	internal struct k { }
	internal struct c { }

	/// <summary>
	/// A circular list of samples: the anchor node at +4 (its next, the head, at +8), the count at
	/// +16.
	/// </summary>
	internal unsafe struct SampleList
	{
		internal void* reserved;
		internal Node anchor;
		internal int count;

		internal struct Node
		{
			internal Node* prev;
			internal Node* next;
			internal IMFSample* item;
		}

		internal struct POSITION
		{
			internal Node* node;
		}

		internal struct ClearFunction { }
	}

	/// <summary>
	/// The last field Module1 reads is the 64-bit time at +96.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 104)]
	internal struct Cスケジューラ { }

	internal struct Cサンプルプール { }
	internal struct STスケジューラコールバック { }
	internal struct bz { }
}
