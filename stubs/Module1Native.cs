// Stands in for the Windows, Direct3D, Media Foundation and EVR internals that Module1 calls and
// no file holds. Each is the least that lets its caller run: the shared device objects are null and
// the display mode is zeroed (no device: refresh rate 0); the methods do nothing and report success,
// or answer as Windows does for an attribute or interface that is not there. There is no EVR
// presenter, scheduler thread, sample pool or Direct3D device behind them.
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal unsafe static _D3DDISPLAYMODE* displayMode = (_D3DDISPLAYMODE*)GCHandle.Alloc(new _D3DDISPLAYMODE[1], GCHandleType.Pinned).AddrOfPinnedObject();

	internal unsafe static IDirect3DDevice9Ex* device;

	internal unsafe static IDirect3DDeviceManager9* deviceManager;

	internal unsafe static IDirect3D9Ex* direct3D;

	internal unsafe static void* eh;

	internal unsafe static void* ei;

	internal unsafe static void* ej;

	internal unsafe static void RefreshDevice(void* p0, void* p1, void* p2)
	{
	}

	internal unsafe static void DrawTexture(IDirect3DDevice9* pDevice, IDirect3DTexture9* pTexture, int n透明度0to255, bool b加算合成, float f拡大縮小倍率X, float f拡大縮小倍率Y, int x, int y, float depth, tagRECT* prc画像内の描画領域)
	{
	}

	internal unsafe static void MediaSession_Destruct(FDK.CMediaSessionNative* e)
	{
	}

	internal unsafe static void CustomEVRPresenter_Destruct(FDK.CustomEVRPresenter* e)
	{
	}

	internal unsafe static void MediaTypeBuilder_Destruct(FDK.MediaTypeBuilder* e)
	{
	}

	/// <summary>
	/// MF_E_ATTRIBUTENOTFOUND: the media type has no such attribute.
	/// </summary>
	internal unsafe static int VideoTypeBuilder_GetRatio(FDK.VideoTypeBuilder* e, uint* pNumerator, uint* pDenominator)
	{
		return -1072875802;
	}

	internal unsafe static int MediaType_GetArea(IMFMediaType* pType, _MFVideoArea* pArea)
	{
		return -1072875802;
	}

	/// <summary>
	/// E_NOINTERFACE, with *ppv set to null.
	/// </summary>
	internal unsafe static int QueryInterface(void* e, _GUID* riid, void** ppv)
	{
		*ppv = null;
		return -2147467262;
	}

	internal unsafe static void yx(FDK.k* e)
	{
	}

	/// <summary>
	/// There is never a frame to process: clears the sample flag at +252 and reports that more
	/// input is needed, which ends CustomEVRPresenter_ProcessOutputLoop.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_ProcessOutput(FDK.CustomEVRPresenter* e)
	{
		*(int*)((nint)e + 252) = 0;
		return -1072861838;
	}

	internal unsafe static void CustomEVRPresenter_CheckEndOfStream(FDK.CustomEVRPresenter* e)
	{
	}

	internal unsafe static int CustomEVRPresenter_StartFrameStep(FDK.CustomEVRPresenter* e)
	{
		return 0;
	}

	internal unsafe static void CustomEVRPresenter_Flush(FDK.CustomEVRPresenter* e)
	{
	}

	internal unsafe static void SamplePool_Clear(FDK.Cサンプルプール* e)
	{
	}

	internal unsafe static int Scheduler_Start(FDK.Cスケジューラ* e, int p)
	{
		return 0;
	}

	internal unsafe static uint Scheduler_RunThread(FDK.Cスケジューラ* e)
	{
		return 0;
	}

	internal unsafe static void abr(FDK.bz* e)
	{
	}
}
