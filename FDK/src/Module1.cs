/*
 * Declares the native entry points this library calls and the small helpers that use them. The
 * imports cover Win32, COM, Media Foundation, Direct3D 9 with D3DX, WinMM timers and MIDI,
 * DirectInput and the BASS audio functions. Many helpers read and write fields of caller-owned
 * native objects at fixed byte offsets laid out with 4-byte pointers, covering the EVR presenter,
 * the sample list, the scheduler and the media type builders. The rest runs the module's lifetime:
 * LanguageSupport_Initialize raises initializedDomainCount and records the current load phase in a
 * GCRoot, and DomainUnload or LanguageSupport_Cleanup lowers it, with the last domain running
 * UninitializeProcess. Exit functions go into growable lists whose pointers are stored encoded and
 * which are guarded by a reference-counted lock.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Threading;
using CrtImplementationDetails;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for the whole domain, so
	/// native code can hold pointers to them. isDomainUnloading changes to 1 only through
	/// Interlocked.Exchange in DomainUnload, so a repeated unload notification finds 1 and does
	/// nothing. ResetDomainUnloading sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int isDomainUnloading;

	/// <summary>
	/// ResetInitState1 puts this back to its default Progress.State, and the other three initState
	/// fields have matching reset methods further down.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State initState1;

	/// <summary>
	/// ResetInitialized clears this flag back to false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool isInitialized;

	[FixedAddressValueType]
	internal static Progress.State initState2;

	/// <summary>
	/// DomainUnload acts only while this is nonzero, so an unload event for a domain that never
	/// finished initializing leaves initializedDomainCount untouched. ResetDomainInitialized sets
	/// it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int isDomainInitialized;

	[FixedAddressValueType]
	internal static Progress.State initState3;

	[FixedAddressValueType]
	internal static Progress.State initState4;

	/// <summary>
	/// Capacity of the per-domain exit list, counted in entries rather than bytes.
	/// _initatexit_app_domain sets it to 32 to match its 128-byte block of 4-byte function
	/// pointers.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, stored in the form EncodePointer returns. It must pass
	/// through DecodePointer before it is dereferenced, as _atexit_helper does for the list it is
	/// given.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Encoded pointer one slot past the last registered function. It equals the begin pointer
	/// while the list is empty, and the byte distance between the two divided by 4 is the entry
	/// count.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Pointer form of the GCHandle for the object that EnterLock and ExitLock lock on, or null
	/// when no lock object exists. GetLockGCHandle turns it back into a GCHandle.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Counts outstanding InitializeLock calls. AddLockRef restarts it at 0 when it has to create
	/// the lock object, and ReleaseLockRef frees the handle when the count returns to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// The exit-list begin and end pointers are kept in encoded form, and DecodePointer undoes
	/// EncodePointer within the same process, so every stored list pointer is read through it.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// Used by _initatexit_m, _initatexit_app_domain and _atexit_helper when they store list
	/// pointers. Every value stored this way must be read back with DecodePointer.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// Releases a critical section the calling thread entered with EnterCriticalSection.
	/// CritSec_Unlock and AutoLock_Destruct reach it.
	/// </summary>
	[PreserveSig]
	[DllImport("KERNEL32.dll", EntryPoint = "LeaveCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("KERNEL32.dll", EntryPoint = "EnterCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// Each Media Foundation import returns an HRESULT as a plain int, negative on failure, because
	/// PreserveSig hands back the native return value instead of turning it into an exception.
	/// </summary>
	[PreserveSig]
	[DllImport("Mf.dll", EntryPoint = "MFGetService", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MFGetService(IUnknown* p0, _GUID* p1, _GUID* p2, void** p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "SetEvent", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern int SetEvent(void* p0);

	/// <summary>
	/// The last argument is the alertable flag passed as an int. A nonzero value lets queued
	/// asynchronous procedure calls end the wait early.
	/// </summary>
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "WaitForSingleObjectEx", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint WaitForSingleObjectEx(void* p0, uint p1, int p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "GetLastError", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal static extern uint GetLastError();

	/// <summary>
	/// MediaSession_Wait and Scheduler_Stop pass uint.MaxValue as the timeout, which the Win32 API
	/// treats as waiting with no time limit.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[DllImport("KERNEL32.dll", EntryPoint = "WaitForSingleObject", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint WaitForSingleObject(void* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("Mf.dll", EntryPoint = "MFCreateVideoRendererActivate", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern int MFCreateVideoRendererActivate(HWND__* p0, IMFActivate** p1);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Mf.dll", EntryPoint = "MFCreateAudioRendererActivate", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int MFCreateAudioRendererActivate(IMFActivate** p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("Mf.dll", EntryPoint = "MFCreateTopologyNode", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern int MFCreateTopologyNode(MF_TOPOLOGY_TYPE p0, IMFTopologyNode** p1);

	[DllImport("Mf.dll", EntryPoint = "MFCreateTopology", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MFCreateTopology(IMFTopology** p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[DllImport("MFPlat.DLL", EntryPoint = "MFCreateSourceResolver", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int MFCreateSourceResolver(IMFSourceResolver** p0);

	/// <summary>
	/// Reached through the FormatMessage wrapper, which forwards every argument unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "FormatMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint FormatMessageW(uint p0, void* p1, uint p2, uint p3, char* p4, uint p5, sbyte** p6);

	[DllImport("Mf.dll", EntryPoint = "MFCreateMediaSession", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MFCreateMediaSession(IMFAttributes* p0, IMFMediaSession** p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "ResetEvent", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern int ResetEvent(void* p0);

	/// <summary>
	/// Secure path splitter from the C runtime. Each output buffer is followed by its size in
	/// characters, and the call fails when a component does not fit.
	/// </summary>
	[DllImport("MSVCR120.dll", EntryPoint = "_wsplitpath_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern int _wsplitpath_s(char* p0, char* p1, uint p2, char* p3, uint p4, char* p5, uint p6, char* p7, uint p8);

	/// <summary>
	/// The returned event handle has to be passed to CloseHandle when it is no longer needed.
	/// Scheduler_Stop does this for the handles it keeps.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "CreateEventW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, int p1, int p2, char* p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "CloseHandle", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CloseHandle(void* p0);

	/// <summary>
	/// Paired with InitializeCriticalSection through CritSec_Construct and then CritSec_Destruct or
	/// CritSec_ScalarDelete. A section must not be held or entered once this has run.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "InitializeCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR120.dll", EntryPoint = "??3@YAXPAX@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern void delete(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("KERNEL32.dll", EntryPoint = "QueryPerformanceCounter", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int QueryPerformanceCounter(_LARGE_INTEGER* p0);

	/// <summary>
	/// Millisecond clock from WinMM. Its precision follows the current timer resolution, which
	/// timeBeginPeriod and timeEndPeriod change.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("WINMM.dll", EntryPoint = "timeGetTime", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern uint timeGetTime();

	/// <summary>
	/// The BASS functions below are declared as unmanaged methods through MethodImpl alone, and
	/// PreserveSig returns each native result as it is.
	/// </summary>
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint BASS_ChannelGetData(uint p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern int BASS_ASIO_Free();

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_StreamFree(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint BASS_ASIO_GetLatency(int p0);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int BASS_ASIO_Start(uint p0);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int BASS_ChannelGetInfo(uint p0, BASS_CHANNELINFO* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern uint BASS_Mixer_StreamCreate(uint p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int BASS_ASIO_ChannelSetFormat(int p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern int BASS_ASIO_ChannelJoin(int p0, uint p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern uint BASS_ASIO_ErrorGetCode();

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_Free();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern uint BASS_ASIO_ChannelGetFormat(int p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern double BASS_ASIO_GetRate();

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int BASS_ASIO_GetInfo(BASS_ASIO_INFO* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern int BASS_ASIO_Init(uint p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int BASS_Init(int p0, uint p1, uint p2, HWND__* p3, _GUID* p4);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int BASS_GetDeviceInfo(uint p0, BASS_DEVICEINFO* p1);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint BASS_GetDevice();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern int BASS_ErrorGetCode();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern int BASS_SetConfig(uint p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern uint BASS_ASIO_GetVersion();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern uint BASS_Mixer_GetVersion();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern uint BASS_GetVersion();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("WINMM.dll", EntryPoint = "timeGetDevCaps", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	internal unsafe static extern uint timeGetDevCaps(timecaps_tag* p0, uint p1);

	/// <summary>
	/// Requests a system timer resolution of the given number of milliseconds. The WinMM API
	/// requires each call to be matched by timeEndPeriod with the same value, and Scheduler_Stop
	/// makes that call for 1 ms.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("WINMM.dll", EntryPoint = "timeBeginPeriod", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal static extern uint timeBeginPeriod(uint p0);

	[DllImport("KERNEL32.dll", EntryPoint = "QueryPerformanceFrequency", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_Mixer_StreamAddChannel(uint p0, uint p1, uint p2);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern uint BASS_StreamCreateFile(int p0, void* p1, ulong p2, ulong p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint BASS_ASIO_GetDevice();

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int BASS_WASAPI_GetDeviceInfo(uint p0, BASS_WASAPI_DEVICEINFO* p1);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong BASS_ChannelSeconds2Bytes(uint p0, double p1);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_Mixer_ChannelSetPosition(uint p0, ulong p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern int BASS_ChannelPause(uint p0);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_ChannelStop(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_ChannelPlay(uint p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal static extern uint BASS_Mixer_ChannelFlags(uint p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern int BASS_Mixer_ChannelRemove(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern uint BASS_ChannelIsActive(uint p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal unsafe static extern int BASS_Mixer_ChannelSetEnvelope(uint p0, uint p1, BASS_MIXER_NODE* p2, uint p3);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong BASS_Mixer_ChannelGetEnvelopePos(uint p0, uint p1, float* p2);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern uint BASS_WASAPI_GetData(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_WASAPI_Free();

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int BASS_WASAPI_Start();

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern uint BASS_WASAPI_GetDevice();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal unsafe static extern int BASS_WASAPI_GetInfo(BASS_WASAPI_INFO* p0);

	/// <summary>
	/// Frees blocks from the COM task allocator, such as the format block that
	/// MFCreateWaveFormatExFromMFMediaType returns.
	/// </summary>
	[DllImport("ole32.dll", EntryPoint = "CoTaskMemFree", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern void CoTaskMemFree(void* p0);

	/// <summary>
	/// The format block comes from the COM task allocator and must be freed with CoTaskMemFree. Its
	/// size in bytes is written through the third argument.
	/// </summary>
	[DllImport("MFPlat.DLL", EntryPoint = "MFCreateWaveFormatExFromMFMediaType", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern int MFCreateWaveFormatExFromMFMediaType(IMFMediaType* p0, tWAVEFORMATEX** p1, uint* p2, uint p3);

	[PreserveSig]
	[DllImport("MFPlat.DLL", EntryPoint = "MFCreateMediaType", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MFCreateMediaType(IMFMediaType** p0);

	[PreserveSig]
	[DllImport("MFReadWrite.dll", EntryPoint = "MFCreateSourceReaderFromURL", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MFCreateSourceReaderFromURL(char* p0, IMFAttributes* p1, IMFSourceReader** p2);

	[DllImport("USER32.dll", EntryPoint = "GetClientRect", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GetClientRect(HWND__* p0, tagRECT* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("USER32.dll", EntryPoint = "MonitorFromWindow", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern HMONITOR__* MonitorFromWindow(HWND__* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("KERNEL32.dll", EntryPoint = "GetCurrentThreadId", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint GetCurrentThreadId();

	/// <summary>
	/// Native allocator paired with delete. List_InsertAfter asks it for 12-byte nodes and treats a
	/// null result as allocation failure.
	/// </summary>
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR120.dll", EntryPoint = "??2@YAPAXI@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void* @new(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("dxva2.dll", EntryPoint = "DXVA2CreateDirect3DDeviceManager9", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int DXVA2CreateDirect3DDeviceManager9(uint* p0, IDirect3DDeviceManager9** p1);

	[DllImport("d3d9.dll", EntryPoint = "Direct3DCreate9Ex", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int Direct3DCreate9Ex(uint p0, IDirect3D9Ex** p1);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXCreateTextureFromFileInMemoryEx", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int D3DXCreateTextureFromFileInMemoryEx(IDirect3DDevice9* p0, void* p1, uint p2, uint p3, uint p4, uint p5, uint p6, _D3DFORMAT p7, _D3DPOOL p8, uint p9, uint p10, uint p11, _D3DXIMAGE_INFO* p12, tagPALETTEENTRY* p13, IDirect3DTexture9** p14);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXCreateTextureFromFileExW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int D3DXCreateTextureFromFileExW(IDirect3DDevice9* p0, char* p1, uint p2, uint p3, uint p4, uint p5, _D3DFORMAT p6, _D3DPOOL p7, uint p8, uint p9, uint p10, _D3DXIMAGE_INFO* p11, tagPALETTEENTRY* p12, IDirect3DTexture9** p13);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXGetImageInfoFromFileW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int D3DXGetImageInfoFromFileW(char* p0, _D3DXIMAGE_INFO* p1);

	/// <summary>
	/// Each D3DX matrix and quaternion helper in this group writes into its first argument and
	/// returns that same pointer, so calls can be nested.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixTransformation2D", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixTransformation2D(D3DXMATRIX* p0, D3DXVECTOR2* p1, float p2, D3DXVECTOR2* p3, D3DXVECTOR2* p4, float p5, D3DXVECTOR2* p6);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixTransformation", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixTransformation(D3DXMATRIX* p0, D3DXVECTOR3* p1, D3DXQUATERNION* p2, D3DXVECTOR3* p3, D3DXVECTOR3* p4, D3DXQUATERNION* p5, D3DXVECTOR3* p6);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixAffineTransformation2D", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixAffineTransformation2D(D3DXMATRIX* p0, float p1, D3DXVECTOR2* p2, float p3, D3DXVECTOR2* p4);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixAffineTransformation", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixAffineTransformation(D3DXMATRIX* p0, float p1, D3DXVECTOR3* p2, D3DXQUATERNION* p3, D3DXVECTOR3* p4);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixPerspectiveOffCenterRH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixPerspectiveOffCenterRH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4, float p5, float p6);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixPerspectiveOffCenterLH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixPerspectiveOffCenterLH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4, float p5, float p6);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixPerspectiveFovRH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixPerspectiveFovRH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixPerspectiveFovLH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixPerspectiveFovLH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixPerspectiveRH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixPerspectiveRH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixPerspectiveLH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixPerspectiveLH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4);

	[PreserveSig]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixOrthoOffCenterRH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixOrthoOffCenterRH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4, float p5, float p6);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixOrthoOffCenterLH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixOrthoOffCenterLH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4, float p5, float p6);

	[PreserveSig]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixOrthoRH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixOrthoRH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixOrthoLH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixOrthoLH(D3DXMATRIX* p0, float p1, float p2, float p3, float p4);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixLookAtRH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixLookAtRH(D3DXMATRIX* p0, D3DXVECTOR3* p1, D3DXVECTOR3* p2, D3DXVECTOR3* p3);

	[PreserveSig]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixLookAtLH", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixLookAtLH(D3DXMATRIX* p0, D3DXVECTOR3* p1, D3DXVECTOR3* p2, D3DXVECTOR3* p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixMultiply", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixMultiply(D3DXMATRIX* p0, D3DXMATRIX* p1, D3DXMATRIX* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixDecompose", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern int D3DXMatrixDecompose(D3DXVECTOR3* p0, D3DXQUATERNION* p1, D3DXVECTOR3* p2, D3DXMATRIX* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXMatrixInverse", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXMATRIX* D3DXMatrixInverse(D3DXMATRIX* p0, float* p1, D3DXMATRIX* p2);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXQuaternionSquadSetup", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void D3DXQuaternionSquadSetup(D3DXQUATERNION* p0, D3DXQUATERNION* p1, D3DXQUATERNION* p2, D3DXQUATERNION* p3, D3DXQUATERNION* p4, D3DXQUATERNION* p5, D3DXQUATERNION* p6);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXQuaternionSquad", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXQUATERNION* D3DXQuaternionSquad(D3DXQUATERNION* p0, D3DXQUATERNION* p1, D3DXQUATERNION* p2, D3DXQUATERNION* p3, D3DXQUATERNION* p4, float p5);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXQuaternionLn", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXQUATERNION* D3DXQuaternionLn(D3DXQUATERNION* p0, D3DXQUATERNION* p1);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXQuaternionExp", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern D3DXQUATERNION* D3DXQuaternionExp(D3DXQUATERNION* p0, D3DXQUATERNION* p1);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXQuaternionBaryCentric", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXQUATERNION* D3DXQuaternionBaryCentric(D3DXQUATERNION* p0, D3DXQUATERNION* p1, D3DXQUATERNION* p2, D3DXQUATERNION* p3, float p4, float p5);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXQuaternionToAxisAngle", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern void D3DXQuaternionToAxisAngle(D3DXQUATERNION* p0, D3DXVECTOR3* p1, float* p2);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXVec3TransformNormalArray", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern D3DXVECTOR3* D3DXVec3TransformNormalArray(D3DXVECTOR3* p0, uint p1, D3DXVECTOR3* p2, uint p3, D3DXMATRIX* p4, uint p5);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXVec3TransformCoordArray", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern D3DXVECTOR3* D3DXVec3TransformCoordArray(D3DXVECTOR3* p0, uint p1, D3DXVECTOR3* p2, uint p3, D3DXMATRIX* p4, uint p5);

	[DllImport("d3dx9_43.dll", EntryPoint = "D3DXVec3TransformArray", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern D3DXVECTOR4* D3DXVec3TransformArray(D3DXVECTOR4* p0, uint p1, D3DXVECTOR3* p2, uint p3, D3DXMATRIX* p4, uint p5);

	/// <summary>
	/// The WinMM MIDI input functions return an MMRESULT, which is zero on success. A device opened
	/// with midiInOpen must be closed with midiInClose.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("WINMM.dll", EntryPoint = "midiInClose", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint midiInClose(HMIDIIN__* p0);

	[DllImport("WINMM.dll", EntryPoint = "midiInReset", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint midiInReset(HMIDIIN__* p0);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("WINMM.dll", EntryPoint = "midiInStop", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint midiInStop(HMIDIIN__* p0);

	[DllImport("WINMM.dll", EntryPoint = "midiInStart", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint midiInStart(HMIDIIN__* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("WINMM.dll", EntryPoint = "midiInOpen", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern uint midiInOpen(HMIDIIN__** p0, uint p1, uint p2, uint p3, uint p4);

	[PreserveSig]
	[DllImport("WINMM.dll", EntryPoint = "midiInGetDevCapsW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint midiInGetDevCapsW(uint p0, tagMIDIINCAPSW* p1, uint p2);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("WINMM.dll", EntryPoint = "midiInGetNumDevs", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern uint midiInGetNumDevs();

	[PreserveSig]
	[DllImport("KERNEL32.dll", EntryPoint = "GetModuleHandleW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HINSTANCE__* GetModuleHandleW(char* p0);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("DINPUT8.dll", EntryPoint = "DirectInput8Create", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int DirectInput8Create(HINSTANCE__* p0, uint p1, _GUID* p2, void** p3, IUnknown* p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[DllImport("EVR.dll", EntryPoint = "MFGetStrideForBitmapInfoHeader", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int MFGetStrideForBitmapInfoHeader(uint p0, uint p1, int* p2);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MFPlat.DLL", EntryPoint = "MFUnwrapMediaType", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int MFUnwrapMediaType(IMFMediaType* p0, IMFMediaType** p1);

	/// <summary>
	/// A device context from GetDC has to be given back through ReleaseDC with the same window
	/// handle.
	/// </summary>
	[PreserveSig]
	[DllImport("USER32.dll", EntryPoint = "ReleaseDC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ReleaseDC(HWND__* p0, HDC__* p1);

	/// <summary>
	/// Frees GDI objects such as the brush that CreateSolidBrush returns. An object must not be
	/// deleted while it is still selected into a device context.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[DllImport("GDI32.dll", EntryPoint = "DeleteObject", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int DeleteObject(void* p0);

	[DllImport("USER32.dll", EntryPoint = "FillRect", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int FillRect(HDC__* p0, tagRECT* p1, HBRUSH__* p2);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("GDI32.dll", EntryPoint = "CreateSolidBrush", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HBRUSH__* CreateSolidBrush(uint p0);

	[DllImport("USER32.dll", EntryPoint = "GetDC", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HDC__* GetDC(HWND__* p0);

	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("USER32.dll", EntryPoint = "IsRectEmpty", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int IsRectEmpty(tagRECT* p0);

	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("EVR.dll", EntryPoint = "MFCreateVideoSampleFromSurface", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MFCreateVideoSampleFromSurface(IUnknown* p0, IMFSample** p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal static extern void Sleep(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("USER32.dll", EntryPoint = "DispatchMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern int DispatchMessageW(tagMSG* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("USER32.dll", EntryPoint = "TranslateMessage", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int TranslateMessage(tagMSG* p0);

	/// <summary>
	/// Returns nonzero when a message was found. The last argument selects whether the message is
	/// removed from the queue before TranslateMessage and DispatchMessageW handle it.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "PeekMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern int PeekMessageW(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "GetCurrentThread", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern void* GetCurrentThread();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[DllImport("KERNEL32.dll", EntryPoint = "SetThreadPriority", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int SetThreadPriority(void* p0, int p1);

	/// <summary>
	/// Each successful CoInitializeEx on a thread must be balanced by one CoUninitialize on that
	/// same thread.
	/// </summary>
	[DllImport("ole32.dll", EntryPoint = "CoUninitialize", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void CoUninitialize();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("ole32.dll", EntryPoint = "CoInitializeEx", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern int CoInitializeEx(void* p0, uint p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MFPlat.DLL", EntryPoint = "MFShutdown", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal static extern int MFShutdown();

	/// <summary>
	/// MFStartup and MFShutdown pair in the same way. Media Foundation objects must not be used
	/// after the matching MFShutdown.
	/// </summary>
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MFPlat.DLL", EntryPoint = "MFStartup", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MFStartup(uint p0, uint p1);

	/// <summary>
	/// MulDiv multiplies and then divides through a 64-bit intermediate and rounds to the nearest
	/// integer. CustomEVRPresenter_CorrectAspectRatio relies on it to scale sizes without overflow.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "MulDiv", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int MulDiv(int p0, int p1, int p2);

	[DllImport("USER32.dll", EntryPoint = "SetRectEmpty", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal unsafe static extern int SetRectEmpty(tagRECT* p0);

	[PreserveSig]
	[DllImport("USER32.dll", EntryPoint = "IsWindow", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IsWindow(HWND__* p0);

	[DllImport("USER32.dll", EntryPoint = "EqualRect", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int EqualRect(tagRECT* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("USER32.dll", EntryPoint = "MsgWaitForMultipleObjects", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	internal unsafe static extern uint MsgWaitForMultipleObjects(uint p0, void** p1, int p2, uint p3, uint p4);

	[DllImport("MFPlat.DLL", EntryPoint = "MFFrameRateToAverageTimePerFrame", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MFFrameRateToAverageTimePerFrame(uint p0, uint p1, ulong* p2);

	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "GetExitCodeThread", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int GetExitCodeThread(void* p0, uint* p1);

	/// <summary>
	/// Must match an earlier timeBeginPeriod with the same value. Scheduler_Stop calls it with 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("WINMM.dll", EntryPoint = "timeEndPeriod", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[PreserveSig]
	internal static extern uint timeEndPeriod(uint p0);

	/// <summary>
	/// Posts a message to another thread's queue by thread id. Scheduler_Stop uses it to tell the
	/// scheduler thread to finish.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("USER32.dll", EntryPoint = "PostThreadMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	internal static extern int PostThreadMessageW(uint p0, uint p1, uint p2, int p3);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "WaitForMultipleObjects", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[PreserveSig]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint WaitForMultipleObjects(uint p0, void** p1, int p2, uint p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal unsafe static extern void* _getFiberPtrId();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCR120.dll", EntryPoint = "_amsg_exit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _amsg_exit(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[PreserveSig]
	internal unsafe static extern void __security_init_cookie();

	/// <summary>
	/// Runs the C runtime's exit processing without ending the process. NativeExitCallback calls it
	/// only while isCExitDue is set.
	/// </summary>
	[DllImport("MSVCR120.dll", EntryPoint = "_cexit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("MSVCR120.dll", EntryPoint = "__FrameUnwindFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[PreserveSig]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[PreserveSig]
	[DllImport("MSVCR120.dll", EntryPoint = "?terminate@@YAXXZ", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Stores the section pointer in the lock's first field before entering, so that
	/// AutoLock_Destruct can leave the same section later. Construct and Destruct must pair on one
	/// thread, because a Win32 critical section belongs to the thread that entered it. That thread
	/// may enter again, but each entry needs its own leave.
	/// </summary>
	internal unsafe static FDK.AutoLock* AutoLock_Construct(FDK.AutoLock* e, FDK.CritSec* crit)
	{
		*(FDK.CritSec**)e = crit;
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)crit);
		return e;
	}

	/// <summary>
	/// Reads back the section pointer saved by AutoLock_Construct. It must run exactly once for
	/// each construct, on the thread that entered.
	/// </summary>
	internal unsafe static void AutoLock_Destruct(FDK.AutoLock* e)
	{
		LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)e);
	}

	/// <summary>
	/// A CritSec begins with the Win32 CRITICAL_SECTION itself, so the pointer is passed through
	/// unchanged. Each unlock must follow a CritSec_Lock made on the same thread.
	/// </summary>
	internal unsafe static void CritSec_Unlock(FDK.CritSec* e)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)e);
	}

	/// <summary>
	/// Blocks until the section is free, or returns at once when the calling thread already holds
	/// it. The section must have been set up by CritSec_Construct.
	/// </summary>
	internal unsafe static void CritSec_Lock(FDK.CritSec* e)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)e);
	}

	internal unsafe static IMFAsyncCallback* AsAsyncCallback(IMFAsyncCallback* e)
	{
		return e;
	}

	internal unsafe static IUnknown* AsUnknown(IUnknown* e)
	{
		return e;
	}

	/// <summary>
	/// Waits on the handle stored at byte offset 64 of the session object with no time limit. The
	/// call returns only after that object is signaled and never returns if it isn't.
	/// </summary>
	internal unsafe static void MediaSession_Wait(FDK.CMediaSessionNative* e)
	{
		WaitForSingleObject(*(void**)((nint)e + 64), uint.MaxValue);
	}

	/// <summary>
	/// Writes 1 to both out values and reports success. Neither pointer is checked, so callers must
	/// pass valid storage.
	/// </summary>
	internal unsafe static int MediaSession_GetParameters(FDK.CMediaSessionNative* e, uint* pdwFlags, uint* pdwQueue)
	{
		*pdwFlags = 1;
		*pdwQueue = 1;
		return 0;
	}

	/// <summary>
	/// MediaSession_Destruct always runs. Bit 0 of flags decides whether the memory is also freed,
	/// and then the returned pointer must not be used.
	/// </summary>
	internal unsafe static void* MediaSession_ScalarDelete(FDK.CMediaSessionNative* e, uint flags)
	{
		// The destructor runs first so that the object's members are released while its memory is
		// still valid.
		MediaSession_Destruct(e);
		if ((flags & 1u) != 0)
		{
			delete(e);
		}
		return e;
	}

	internal unsafe static void** VideoDisplayControlAsVoidPP(IMFVideoDisplayControl** pp)
	{
		return (void**)pp;
	}

	internal unsafe static void** AttributesAsVoidPP(IMFAttributes** pp)
	{
		return (void**)pp;
	}

	/// <summary>
	/// The inverse of GuidEqual, built on IsEqualGUID. It is true as soon as any of the 16 bytes
	/// differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GuidNotEqual(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther) == 0;
	}

	/// <summary>
	/// Compares the two 16-byte GUIDs byte by byte and returns 0 at the first difference, or 1
	/// after all 16 match. The result does not depend on how the GUID's fields are split.
	/// </summary>
	internal unsafe static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		byte* left = (byte*)rguid1;
		byte* right = (byte*)rguid2;
		for (int i = 0; i < 16; i++)
		{
			if (left[i] != right[i])
			{
				return 0;
			}
		}
		return 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GuidEqual(_GUID* guidOne, _GUID* guidOther)
	{
		return IsEqualGUID(guidOne, guidOther) != 0;
	}

	internal unsafe static uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
	{
		return FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
	}

	/// <summary>
	/// Once the section is deleted it may not be entered again until CritSec_Construct runs on the
	/// same storage.
	/// </summary>
	internal unsafe static void CritSec_Destruct(FDK.CritSec* e)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)e);
	}

	/// <summary>
	/// Must run before any CritSec_Lock. Because the CritSec begins with the CRITICAL_SECTION, the
	/// same pointer serves as both types.
	/// </summary>
	internal unsafe static FDK.CritSec* CritSec_Construct(FDK.CritSec* e)
	{
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)e);
		return e;
	}

	internal unsafe static void RefreshDevice()
	{
		RefreshDevice(ej, ei, eh);
	}

	/// <summary>
	/// The handle argument is not read. Every caller gets the same shared device that GetDevice
	/// returns.
	/// </summary>
	internal unsafe static IDirect3DDevice9Ex* GetLockedDevice(void* hLockedDevice)
	{
		return device;
	}

	internal unsafe static IDirect3DDeviceManager9* GetDeviceManager()
	{
		return deviceManager;
	}

	internal unsafe static IDirect3D9Ex* GetDirect3D()
	{
		return direct3D;
	}

	internal unsafe static IDirect3DDevice9Ex* GetDevice()
	{
		return device;
	}

	/// <summary>
	/// Returns the stored pointer itself rather than a copy, so PresenterEngine_GetRefreshRate and
	/// other readers see the mode as it is at the time they read it.
	/// </summary>
	internal unsafe static _D3DDISPLAYMODE* GetDisplayMode()
	{
		return displayMode;
	}

	internal unsafe static D3DXMATRIX* AsMatrix(D3DXMATRIX* e)
	{
		return e;
	}

	/// <summary>
	/// Fills in the depth argument of the full DrawTexture overload with 1f and passes every other
	/// argument through.
	/// </summary>
	internal unsafe static void DrawTexture(IDirect3DDevice9* pDevice, IDirect3DTexture9* pTexture, int n透明度0to255, [MarshalAs(UnmanagedType.U1)] bool b加算合成, float f拡大縮小倍率X, float f拡大縮小倍率Y, int x, int y, tagRECT* prc画像内の描画領域)
	{
		DrawTexture(pDevice, pTexture, n透明度0to255, b加算合成, f拡大縮小倍率X, f拡大縮小倍率Y, x, y, 1f, prc画像内の描画領域);
	}

	/// <summary>
	/// Unpacks the Point into x and y and forwards the caller's depth.
	/// </summary>
	internal unsafe static void DrawTexture(IDirect3DDevice9* pDevice, IDirect3DTexture9* pTexture, int n透明度0to255, [MarshalAs(UnmanagedType.U1)] bool b加算合成, float f拡大縮小倍率X, float f拡大縮小倍率Y, Point pt, float depth, tagRECT* prc画像内の描画領域)
	{
		DrawTexture(pDevice, pTexture, n透明度0to255, b加算合成, f拡大縮小倍率X, f拡大縮小倍率Y, pt.X, pt.Y, depth, prc画像内の描画領域);
	}

	/// <summary>
	/// Point form of the call, with the same default depth of 1f as the x, y overload.
	/// </summary>
	internal unsafe static void DrawTexture(IDirect3DDevice9* pDevice, IDirect3DTexture9* pTexture, int n透明度0to255, [MarshalAs(UnmanagedType.U1)] bool b加算合成, float f拡大縮小倍率X, float f拡大縮小倍率Y, Point pt, tagRECT* prc画像内の描画領域)
	{
		DrawTexture(pDevice, pTexture, n透明度0to255, b加算合成, f拡大縮小倍率X, f拡大縮小倍率Y, pt.X, pt.Y, 1f, prc画像内の描画領域);
	}

	/// <summary>
	/// Every builder keeps its IMFMediaType pointer at byte offset 8, the same slot that
	/// MediaTypeBuilder_GetMediaType and MediaTypeBuilder_Unwrap read. The builder counts as valid
	/// only while that pointer is non-null.
	/// </summary>
	internal unsafe static int MediaTypeBuilder_IsValid(FDK.MediaTypeBuilder* e)
	{
		return (*(IMFMediaType**)((nint)e + 8) != null) ? 1 : 0;
	}

	/// <summary>
	/// Returns the pointer as stored, without adding a reference, so the caller must not release it
	/// unless it adds one first.
	/// </summary>
	internal unsafe static IMFMediaType* MediaTypeBuilder_GetMediaType(FDK.MediaTypeBuilder* e)
	{
		return *(IMFMediaType**)((nint)e + 8);
	}

	/// <summary>
	/// A null out pointer is rejected with a failure HRESULT before the media type is touched.
	/// Otherwise MFUnwrapMediaType writes the wrapped type through ppOriginal.
	/// </summary>
	internal unsafe static int MediaTypeBuilder_Unwrap(FDK.MediaTypeBuilder* e, IMFMediaType** ppOriginal)
	{
		if (ppOriginal == null)
		{
			return -2147467261;
		}
		return MFUnwrapMediaType(*(IMFMediaType**)((nint)e + 8), ppOriginal);
	}

	/// <summary>
	/// The video, audio and MPEG video builders share the base layout, so their destructors cast
	/// the pointer and reuse MediaTypeBuilder_Destruct.
	/// </summary>
	internal unsafe static void VideoTypeBuilder_Destruct(FDK.VideoTypeBuilder* e)
	{
		MediaTypeBuilder_Destruct((FDK.MediaTypeBuilder*)e);
	}

	/// <summary>
	/// Splits the _MFRatio into the numerator at offset 0 and the denominator at offset 4, both
	/// read as uint, and passes them to the two-pointer overload. A null ratio gets the failure
	/// HRESULT first.
	/// </summary>
	internal unsafe static int VideoTypeBuilder_GetRatio(FDK.VideoTypeBuilder* e, _MFRatio* pRatio)
	{
		if (pRatio == null)
		{
			return -2147467261;
		}
		return VideoTypeBuilder_GetRatio(e, (uint*)pRatio, (uint*)((nint)pRatio + 4));
	}

	/// <summary>
	/// A null out pointer gets the failure HRESULT. Otherwise MediaType_GetArea fills the area from
	/// the builder's media type at offset 8.
	/// </summary>
	internal unsafe static int VideoTypeBuilder_GetArea(FDK.VideoTypeBuilder* e, _MFVideoArea* pArea)
	{
		if (pArea == null)
		{
			return -2147467261;
		}
		return MediaType_GetArea(*(IMFMediaType**)((nint)e + 8), pArea);
	}

	internal unsafe static void AudioTypeBuilder_Destruct(FDK.AudioTypeBuilder* e)
	{
		MediaTypeBuilder_Destruct((FDK.MediaTypeBuilder*)e);
	}

	internal unsafe static void MPEGVideoTypeBuilder_Destruct(FDK.MPEGVideoTypeBuilder* e)
	{
		MediaTypeBuilder_Destruct((FDK.MediaTypeBuilder*)e);
	}

	/// <summary>
	/// Puts unHigh in the upper 32 bits and unLow in the lower 32. Example: 1920 and 1080 give 1920
	/// × 2^32 + 1080 = 8246337209400, and HI32 and LO32 or Unpack2UINT32AsUINT64 split that back
	/// into 1920 and 1080.
	/// </summary>
	internal static ulong Pack2UINT32AsUINT64(uint unHigh, uint unLow)
	{
		return (ulong)unHigh << 32 | unLow;
	}

	internal unsafe static int CUnknown_QueryInterface(FDK.CUnknown* e, _GUID* iid, void** ppv)
	{
		return 0;
	}

	/// <summary>
	/// Shifting 8246337209400 right by 32 leaves 1920.
	/// </summary>
	internal static uint HI32(ulong unPacked)
	{
		return (uint)(unPacked >> 32);
	}

	/// <summary>
	/// The cast keeps only the low 32 bits, so 8246337209400 gives 1080.
	/// </summary>
	internal static uint LO32(ulong unPacked)
	{
		return (uint)unPacked;
	}

	/// <summary>
	/// Both out pointers must be valid. They receive the same values that HI32 and LO32 would
	/// return.
	/// </summary>
	internal unsafe static void Unpack2UINT32AsUINT64(ulong unPacked, uint* punHigh, uint* punLow)
	{
		*punHigh = (uint)(unPacked >> 32);
		*punLow = (uint)unPacked;
	}

	/// <summary>
	/// Keeps the window handle at byte offset 4 of the engine, where PresenterEngine_GetVideoWindow
	/// reads it. The call reports success without checking the handle.
	/// </summary>
	internal unsafe static int PresenterEngine_SetVideoWindow(FDK.PresenterEngine* e, HWND__* hwnd)
	{
		*(HWND__**)((nint)e + 4) = hwnd;
		return 0;
	}

	internal unsafe static HWND__* PresenterEngine_GetVideoWindow(FDK.PresenterEngine* e)
	{
		return *(HWND__**)((nint)e + 4);
	}

	/// <summary>
	/// The engine argument is not read. Offset 8 of the shared display mode is the third 4-byte
	/// field of D3DDISPLAYMODE, which holds the refresh rate in hertz.
	/// </summary>
	internal unsafe static uint PresenterEngine_GetRefreshRate(FDK.PresenterEngine* e)
	{
		return (uint)(*(int*)((nint)GetDisplayMode() + 8));
	}

	internal unsafe static void PresenterEngine_ReleaseResources(FDK.PresenterEngine* e)
	{
	}

	internal unsafe static int DispatchMessage(tagMSG* lpMsg)
	{
		return DispatchMessageW(lpMsg);
	}

	/// <summary>
	/// This and the other display-control members down to CustomEVRPresenter_GetFullscreen return
	/// the same fixed failure HRESULT and leave every out parameter untouched. Callers must test
	/// the result before reading any output.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_GetIdealVideoSize(FDK.CustomEVRPresenter* e, tagSIZE* pszMin, tagSIZE* pszMax)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetAspectRatioMode(FDK.CustomEVRPresenter* e, uint dwAspectRatioMode)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetAspectRatioMode(FDK.CustomEVRPresenter* e, uint* pdwAspectRatioMode)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetCurrentImage(FDK.CustomEVRPresenter* e, tagBITMAPINFOHEADER* pBih, byte* * pDib, uint* pcbDib, long* pTimeStamp)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetBorderColor(FDK.CustomEVRPresenter* e, uint Clr)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetBorderColor(FDK.CustomEVRPresenter* e, uint* pClr)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetRenderingPrefs(FDK.CustomEVRPresenter* e, uint* pdwRenderFlags)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetFullscreen(FDK.CustomEVRPresenter* e, int bFullscreen)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetFullscreen(FDK.CustomEVRPresenter* e, int* pbFullscreen)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_NotImplemented(FDK.CustomEVRPresenter* e)
	{
		return -2147467263;
	}

	/// <summary>
	/// The IMFAttributes-style members from here through CustomEVRPresenter_CopyAllItems all return
	/// that same failure code without writing any out parameter, so no attribute is stored or
	/// returned through them.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_GetItem(FDK.CustomEVRPresenter* e, _GUID* guidKey, tagPROPVARIANT* pValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetItemType(FDK.CustomEVRPresenter* e, _GUID* guidKey, _MF_ATTRIBUTE_TYPE* pType)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_CompareItem(FDK.CustomEVRPresenter* e, _GUID* guidKey, tagPROPVARIANT* Value, int* pbResult)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_Compare(FDK.CustomEVRPresenter* e, IMFAttributes* pTheirs, _MF_ATTRIBUTES_MATCH_TYPE MatchType, int* pbResult)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetUINT64(FDK.CustomEVRPresenter* e, _GUID* guidKey, ulong* punValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetDouble(FDK.CustomEVRPresenter* e, _GUID* guidKey, double* pfValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetGUID(FDK.CustomEVRPresenter* e, _GUID* guidKey, _GUID* pguidValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetStringLength(FDK.CustomEVRPresenter* e, _GUID* guidKey, uint* pcchLength)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetString(FDK.CustomEVRPresenter* e, _GUID* guidKey, char* pwszValue, uint cchBufSize, uint* pcchLength)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetAllocatedString(FDK.CustomEVRPresenter* e, _GUID* guidKey, char* * ppwszValue, uint* pcchLength)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetBlobSize(FDK.CustomEVRPresenter* e, _GUID* guidKey, uint* pcbBlobSize)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetBlob(FDK.CustomEVRPresenter* e, _GUID* guidKey, byte* pBuf, uint cbBufSize, uint* pcbBlobSize)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetAllocatedBlob(FDK.CustomEVRPresenter* e, _GUID* guidKey, byte* * ppBuf, uint* pcbSize)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetUnknown(FDK.CustomEVRPresenter* e, _GUID* guidKey, _GUID* riid, void** ppv)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetItem(FDK.CustomEVRPresenter* e, _GUID* guidKey, tagPROPVARIANT* Value)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_DeleteItem(FDK.CustomEVRPresenter* e, _GUID* guidKey)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_DeleteAllItems(FDK.CustomEVRPresenter* e)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetUINT64(FDK.CustomEVRPresenter* e, _GUID* guidKey, ulong unValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetDouble(FDK.CustomEVRPresenter* e, _GUID* guidKey, double fValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetGUID(FDK.CustomEVRPresenter* e, _GUID* guidKey, _GUID* guidValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetString(FDK.CustomEVRPresenter* e, _GUID* guidKey, char* wszValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetBlob(FDK.CustomEVRPresenter* e, _GUID* guidKey, byte* pBuf, uint cbBufSize)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_SetUnknown(FDK.CustomEVRPresenter* e, _GUID* guidKey, IUnknown* pUnknown)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_LockStore(FDK.CustomEVRPresenter* e)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_UnlockStore(FDK.CustomEVRPresenter* e)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetCount(FDK.CustomEVRPresenter* e, uint* pcItems)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_GetItemByIndex(FDK.CustomEVRPresenter* e, uint unIndex, _GUID* pguidKey, tagPROPVARIANT* pValue)
	{
		return -2147467263;
	}

	internal unsafe static int CustomEVRPresenter_CopyAllItems(FDK.CustomEVRPresenter* e, IMFAttributes* pDest)
	{
		return -2147467263;
	}

	/// <summary>
	/// CustomEVRPresenter_Destruct always runs. Bit 0 of flags decides whether the memory is also
	/// freed, and then the returned pointer must not be used.
	/// </summary>
	internal unsafe static void* CustomEVRPresenter_ScalarDelete(FDK.CustomEVRPresenter* e, uint flags)
	{
		CustomEVRPresenter_Destruct(e);
		if ((flags & 1u) != 0)
		{
			delete(e);
		}
		return e;
	}

	internal unsafe static int CustomEVRPresenter_GetInterface(FDK.CustomEVRPresenter* e, _GUID* riid, void** ppv)
	{
		return QueryInterface(null, riid, ppv);
	}

	/// <summary>
	/// Returns 0, the success HRESULT, without reading the presenter.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_DefaultResult(FDK.CustomEVRPresenter* e)
	{
		return 0;
	}

	internal unsafe static IMFVideoDeviceID* AsVideoDeviceID(IMFVideoDeviceID* e)
	{
		return e;
	}

	internal unsafe static IMFVideoPresenter* AsVideoPresenter(IMFVideoPresenter* e)
	{
		return e;
	}

	internal unsafe static IMFRateSupport* AsRateSupport(IMFRateSupport* e)
	{
		return e;
	}

	internal unsafe static IMFGetService* AsGetService(IMFGetService* e)
	{
		return e;
	}

	internal unsafe static IMFTopologyServiceLookupClient* AsTopologyServiceLookupClient(IMFTopologyServiceLookupClient* e)
	{
		return e;
	}

	internal unsafe static IMFVideoDisplayControl* AsVideoDisplayControl(IMFVideoDisplayControl* e)
	{
		return e;
	}

	internal unsafe static IMFActivate* AsActivate(IMFActivate* e)
	{
		return e;
	}

	internal unsafe static void FrameStep_Destruct(FDK.CustomEVRPresenter.FrameStep* e)
	{
		yx((FDK.k*)((nint)e + 4));
	}

	internal unsafe static IMFClockStateSink* AsClockStateSink(IMFClockStateSink* e)
	{
		return e;
	}

	internal unsafe static IMFAttributes* AsAttributes(IMFAttributes* e)
	{
		return e;
	}

	/// <summary>
	/// The presenter state is an int at byte offset 28. State 4 makes this return a fixed failure
	/// HRESULT, and any other state returns 0 so the caller may go on.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_CheckShutdown(FDK.CustomEVRPresenter* e)
	{
		return (*(int*)((nint)e + 28) != 4) ? 0 : (-1072873851);
	}

	/// <summary>
	/// Only states 1 and 3 count as active. State 4, which CustomEVRPresenter_CheckShutdown
	/// rejects, and every other value give 0.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_IsActive(FDK.CustomEVRPresenter* e)
	{
		switch (*(int*)((nint)e + 28))
		{
		default:
			return 0;
		case 1:
		case 3:
			return 1;
		}
	}

	/// <summary>
	/// The float rate at offset 284 gives 1 only when it is exactly 0f, so a tiny nonzero rate such
	/// as 0.0001 does not count.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_IsScrubbing(FDK.CustomEVRPresenter* e)
	{
		return (*(float*)((nint)e + 284) == 0f) ? 1 : 0;
	}

	/// <summary>
	/// Adds the signed whole part at +2 to the 16-bit fraction at +0 over 65536 (1.52587890625E-05 is
	/// 1/65536). Example: a fraction of 32768 with a whole part of 1 gives 1.5.
	/// </summary>
	internal unsafe static float CustomEVRPresenter_OffsetToFloat(FDK.CustomEVRPresenter* e, _MFOffset* offset)
	{
		// Reading the whole part as a short keeps its sign, so negative offsets work: a whole part
		// of -1 with a fraction of 32768 gives -0.5.
		double value = *(short*)((nint)offset + 2);
		return (float)(*(ushort*)offset * 1.52587890625E-05 + value);
	}

	/// <summary>
	/// Raises the flag at offset 252 before the check, so the flag stays set even when the call
	/// fails, and the output loop finds it set when it starts.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_ProcessInputNotify(FDK.CustomEVRPresenter* e)
	{
		*(int*)((nint)e + 252) = 1;
		// When the int at offset 304 is zero, the call returns a fixed failure HRESULT and no
		// output is processed. Otherwise it returns 0 whatever the output loop produced.
		if (*(int*)((nint)e + 304) == 0)
		{
			return -1072861856;
		}
		CustomEVRPresenter_ProcessOutputLoop(e);
		return 0;
	}

	internal unsafe static int CustomEVRPresenter_StartScheduler(FDK.CustomEVRPresenter* e)
	{
		// The scheduler is embedded at byte offset 88 of the presenter, and the int at offset 292
		// goes to Scheduler_Start as its second argument.
		return Scheduler_Start((FDK.Cスケジューラ*)((nint)e + 88), *(int*)((nint)e + 292));
	}

	internal unsafe static int CustomEVRPresenter_StopScheduler(FDK.CustomEVRPresenter* e)
	{
		return Scheduler_Stop((FDK.Cスケジューラ*)((nint)e + 88));
	}

	internal unsafe static void CustomEVRPresenter_ProcessOutputLoop(FDK.CustomEVRPresenter* e)
	{
		// Starting from 0 means a loop that never runs, because the flag at offset 252 was already
		// clear, still counts as a clean exit and reaches the end-of-stream check.
		int hr = 0;
		// Loops until the flag at +252 is cleared or CustomEVRPresenter_ProcessOutput returns a
		// nonzero HRESULT. hr keeps the last result.
		while (*(int*)((nint)e + 252) != 0)
		{
			hr = CustomEVRPresenter_ProcessOutput(e);
			if (hr != 0)
			{
				break;
			}
		}
		// CustomEVRPresenter_CheckEndOfStream runs after a clean exit and after this one failure
		// code, and after no other error.
		if (hr == 0 || hr == -1072861838)
		{
			CustomEVRPresenter_CheckEndOfStream(e);
		}
	}

	/// <summary>
	/// Raises the counter at offset 248 before anything is freed. It then flushes, clears the
	/// sample pool embedded at offset 192, and last hands the engine pointer at offset 288 to
	/// PresenterEngine_ReleaseResources.
	/// </summary>
	internal unsafe static void CustomEVRPresenter_ReleaseResources(FDK.CustomEVRPresenter* e)
	{
		*(int*)((nint)e + 248) = *(int*)((nint)e + 248) + 1;
		CustomEVRPresenter_Flush(e);
		SamplePool_Clear((FDK.Cサンプルプール*)((nint)e + 192));
		PresenterEngine_ReleaseResources(*(FDK.PresenterEngine**)((nint)e + 288));
	}

	/// <summary>
	/// Steps accumulate in the count at +56 across calls. CustomEVRPresenter_StartFrameStep is
	/// started only when the state at +28 is 1.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_PrepareFrameStep(FDK.CustomEVRPresenter* e, uint cSteps)
	{
		// The result stays 0 when the state at offset 28 is not 1, so the call succeeds and only
		// records the steps. The int at offset 32 is set to 1 either way.
		int result = 0;
		*(int*)((nint)e + 56) = *(int*)((nint)e + 56) + (int)cSteps;
		*(int*)((nint)e + 32) = 1;
		if (*(int*)((nint)e + 28) == 1)
		{
			result = CustomEVRPresenter_StartFrameStep(e);
		}
		return result;
	}

	/// <summary>
	/// Starts from the source size placed at the origin, with left and top 0, right set to the
	/// source width and bottom set to the source height. The sizes change only when the two pixel
	/// aspect ratios differ in numerator or denominator.
	/// </summary>
	internal unsafe static tagRECT* CustomEVRPresenter_CorrectAspectRatio(FDK.CustomEVRPresenter* e, tagRECT* result, tagRECT* src, _MFRatio* srcPAR, _MFRatio* destPAR)
	{
		*(int*)result = 0;
		*(int*)((nint)result + 4) = 0;
		int width = *(int*)((nint)src + 8) - *(int*)src;
		*(int*)((nint)result + 8) = width;
		int height = *(int*)((nint)src + 12) - *(int*)((nint)src + 4);
		*(int*)((nint)result + 12) = height;
		uint srcNumerator = (uint)(*(int*)srcPAR);
		if ((int)srcNumerator != *(int*)destPAR || *(int*)((nint)srcPAR + 4) != *(int*)((nint)destPAR + 4))
		{
			uint srcDenominator = (uint)(*(int*)((nint)srcPAR + 4));
			// A source ratio above 1 widens the picture and one below 1 makes it taller. Example:
			// 720 by 480 with a source ratio of 8:9 and a destination of 1:1 gives a height of
			// MulDiv(480, 9, 8) = 540, so the result is 720 by 540.
			if (srcNumerator > srcDenominator)
			{
				*(int*)((nint)result + 8) = MulDiv(width, (int)srcNumerator, (int)srcDenominator);
			}
			else if (srcNumerator < srcDenominator)
			{
				*(int*)((nint)result + 12) = MulDiv(height, (int)srcDenominator, (int)srcNumerator);
			}
			uint destNumerator = (uint)(*(int*)destPAR);
			uint destDenominator = (uint)(*(int*)((nint)destPAR + 4));
			// The destination ratio scales the opposite way: above 1 it raises the height and
			// below 1 it raises the width. Each step applies to the size already corrected for the
			// source.
			if (destNumerator > destDenominator)
			{
				*(int*)((nint)result + 12) = MulDiv(*(int*)((nint)result + 12), (int)destNumerator, (int)destDenominator);
			}
			else if (destNumerator < destDenominator)
			{
				*(int*)((nint)result + 8) = MulDiv(*(int*)((nint)result + 8), (int)destDenominator, (int)destNumerator);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns 0 when the area lies inside width by height. Offsets are truncated to int, so an
	/// area 700 wide at an X offset of 10.5 counts from 10, and 10 + 700 = 710 fits a width of 720.
	/// </summary>
	internal unsafe static int CustomEVRPresenter_ValidateVideoArea(FDK.CustomEVRPresenter* e, _MFVideoArea* area, uint width, uint height)
	{
		// Each offset is read as CustomEVRPresenter_OffsetToFloat reads it. The area size is at +8
		// and +12.
		if ((int)CustomEVRPresenter_OffsetToFloat(e, &area->OffsetX) + *(int*)((nint)area + 8) <= (int)width)
		{
			// The Y test runs only after the X test passes, and uses the area height at offset 12.
			if ((int)CustomEVRPresenter_OffsetToFloat(e, &area->OffsetY) + *(int*)((nint)area + 12) <= (int)height)
			{
				return 0;
			}
		}
		// Reached when either the right edge or the bottom edge passes the frame. An edge that
		// lands exactly on width or height still fits, because both tests use <=.
		return -1072875852;
	}

	/// <summary>
	/// Nodes are 12 bytes: the previous link at offset 0, the next link at 4 and the sample at 8.
	/// The list keeps a sentinel node at its own offset 4 and the count at offset 16, so inserting
	/// after the sentinel makes the sample the new front.
	/// </summary>
	internal unsafe static int List_InsertAfter(FDK.SampleList* e, IMFSample* item, FDK.SampleList.Node* pBefore)
	{
		// A null position is rejected with a failure HRESULT before anything is allocated.
		if (pBefore == null)
		{
			return -2147467261;
		}
		FDK.SampleList.Node* node = (FDK.SampleList.Node*)@new(12u);
		// A failed allocation returns a separate failure HRESULT and leaves the list and its count
		// unchanged.
		if (node == null)
		{
			return -2147024882;
		}
		*(FDK.SampleList.Node**)node = null;
		*(FDK.SampleList.Node**)((nint)node + 4) = null;
		*(IMFSample**)((nint)node + 8) = item;
		// The old successor is saved first, because pBefore's next link is overwritten next. Then
		// the successor's back link and both of the node's links are set, keeping the ring closed.
		// The sample pointer is stored without adding a reference.
		FDK.SampleList.Node* next = *(FDK.SampleList.Node**)((nint)pBefore + 4);
		*(FDK.SampleList.Node**)((nint)pBefore + 4) = node;
		*(FDK.SampleList.Node**)next = node;
		*(FDK.SampleList.Node**)node = pBefore;
		*(FDK.SampleList.Node**)((nint)node + 4) = next;
		*(int*)((nint)e + 16) = *(int*)((nint)e + 16) + 1;
		return 0;
	}

	/// <summary>
	/// Copies out the stored sample pointer without adding a reference. A null node or null out
	/// pointer gives a failure HRESULT and writes nothing.
	/// </summary>
	internal unsafe static int List_GetItem(FDK.SampleList* e, FDK.SampleList.Node* pNode, IMFSample** ppItem)
	{
		if (pNode != null && ppItem != null)
		{
			*ppItem = *(IMFSample**)((nint)pNode + 8);
			return 0;
		}
		return -2147467261;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool List_IsEmpty(FDK.SampleList* e)
	{
		// Reads the count at offset 16, which List_InsertAfter raises and List_Clear sets to 0.
		return *(int*)((nint)e + 16) == 0;
	}

	/// <summary>
	/// An empty list yields a null position, which equals List_EndPosition, so a walk from front to
	/// end runs zero times. Otherwise the position holds the sentinel's next node, the front of the
	/// list.
	/// </summary>
	internal unsafe static FDK.SampleList.POSITION* List_FrontPosition(FDK.SampleList* e, FDK.SampleList.POSITION* position)
	{
		if (*(int*)((nint)e + 16) == 0)
		{
			*(int*)position = 0;
			return position;
		}
		*(FDK.SampleList.Node**)position = *(FDK.SampleList.Node**)((nint)e + 8);
		return position;
	}

	/// <summary>
	/// The end position is always null, so loops stop by comparing against it with
	/// Position_NotEqual.
	/// </summary>
	internal unsafe static FDK.SampleList.POSITION* List_EndPosition(FDK.SampleList* e, FDK.SampleList.POSITION* position)
	{
		*(int*)position = 0;
		return position;
	}

	internal unsafe static int c_NotImplemented(FDK.c* e, uint* first, uint* second)
	{
		return -2147467263;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Position_NotEqual(FDK.SampleList.POSITION* e, FDK.SampleList.POSITION* p)
	{
		// Two positions are equal when their first 4 bytes, the node pointer, match.
		return *(int*)e != *(int*)p;
	}

	/// <summary>
	/// Returns the sentinel's next link without checking the count. After List_Clear that link is
	/// the sentinel itself, not null.
	/// </summary>
	internal unsafe static FDK.SampleList.Node* List_FrontNode(FDK.SampleList* e)
	{
		return *(FDK.SampleList.Node**)((nint)e + 8);
	}

	internal unsafe static uint List_GetCount(FDK.SampleList* e)
	{
		return (uint)(*(int*)((nint)e + 16));
	}

	/// <summary>
	/// Both overloads null the two links, and the second overload also stores the sample at offset
	/// 8.
	/// </summary>
	internal unsafe static FDK.SampleList.Node* Node_Construct(FDK.SampleList.Node* e)
	{
		*(int*)e = 0;
		*(int*)((nint)e + 4) = 0;
		return e;
	}

	internal unsafe static FDK.SampleList.Node* Node_Construct(FDK.SampleList.Node* e, IMFSample* item)
	{
		*(int*)e = 0;
		*(int*)((nint)e + 4) = 0;
		*(IMFSample**)((nint)e + 8) = item;
		return e;
	}

	internal unsafe static FDK.SampleList.POSITION* Position_Construct(FDK.SampleList.POSITION* e)
	{
		*(int*)e = 0;
		return e;
	}

	internal unsafe static FDK.SampleList.POSITION* Position_Construct(FDK.SampleList.POSITION* e, FDK.SampleList.Node* p)
	{
		*(FDK.SampleList.Node**)e = p;
		return e;
	}

	/// <summary>
	/// Walks forward from the front until it wraps back to the sentinel at offset 4. Then it points
	/// the sentinel's links at itself and sets the count to 0, leaving an empty ring.
	/// </summary>
	internal unsafe static void List_Clear(FDK.SampleList* e, FDK.SampleList.ClearFunction* clear_fn)
	{
		FDK.SampleList.Node* anchor = (FDK.SampleList.Node*)((nint)e + 4);
		FDK.SampleList.Node* node = *(FDK.SampleList.Node**)((nint)e + 8);
		// An empty list has the sentinel as its front, so no node is freed.
		if (node != anchor)
		{
			FDK.SampleList.Node* next;
			do
			{
				// The next link is read before the node is freed, because a freed node can no
				// longer be read.
				next = *(FDK.SampleList.Node**)((nint)node + 4);
				delete(node);
				node = next;
			}
			while (next != anchor);
		}
		*(FDK.SampleList.Node**)((nint)e + 8) = anchor;
		*(FDK.SampleList.Node**)anchor = anchor;
		*(int*)((nint)e + 16) = 0;
	}

	internal unsafe static void NoOpClear(FDK.SampleList.ClearFunction* e, IMFSample** t)
	{
	}

	internal static float fabsf(float _X)
	{
		return Math.Abs(_X);
	}

	/// <summary>
	/// Divides by 10000 with integer division, which truncates toward zero. Example: 15,000,000
	/// hundred-nanosecond units give 1500 ms, 9,999 gives 0 and -15,000 gives -1.
	/// </summary>
	internal unsafe static int HundredNsToMsec(long* time)
	{
		return (int)(*time / 10000);
	}

	/// <summary>
	/// Stores only the pointer, so the callback structure must stay alive for as long as the
	/// scheduler may use it.
	/// </summary>
	internal unsafe static void Scheduler_SetCallback(FDK.Cスケジューラ* e, FDK.STスケジューラコールバック* pコールバック構造体)
	{
		*(FDK.STスケジューラコールバック**)((nint)e + 56) = pコールバック構造体;
	}

	/// <summary>
	/// A null thread handle at offset 64 means nothing is running, so a second stop returns 0 at
	/// once.
	/// </summary>
	internal unsafe static int Scheduler_Stop(FDK.Cスケジューラ* e)
	{
		if (*(void**)((nint)e + 64) == null)
		{
			return 0;
		}
		// Posts message 1024 to the thread id at offset 60 and then waits for the thread handle
		// with no time limit. The thread must exit when it gets that message, or this call never
		// returns.
		PostThreadMessageW((uint)(*(int*)((nint)e + 60)), 1024u, 0u, 0);
		WaitForSingleObject(*(void**)((nint)e + 64), uint.MaxValue);
		// Each handle is closed and its slot set to null, so a later stop takes the early return
		// instead of closing the same handles again.
		CloseHandle(*(void**)((nint)e + 64));
		*(void**)((nint)e + 64) = null;
		CloseHandle(*(void**)((nint)e + 72));
		*(void**)((nint)e + 72) = null;
		abr((FDK.bz*)((nint)e + 8));
		// Ends a 1 ms timer resolution request. The WinMM API requires this call to match an
		// earlier timeBeginPeriod(1).
		timeEndPeriod(1u);
		return 0;
	}

	internal unsafe static void Scheduler_SetClockRate(FDK.Cスケジューラ* e, float fRate)
	{
		*(float*)((nint)e + 76) = fRate;
	}

	/// <summary>
	/// Returns the address of the 64-bit time at offset 96 so callers can read or write it in
	/// place. Scheduler_FrameInterval does the same for offset 80.
	/// </summary>
	internal unsafe static long* Scheduler_LastSampleTime(FDK.Cスケジューラ* e)
	{
		return (long*)((nint)e + 96);
	}

	internal unsafe static long* Scheduler_FrameInterval(FDK.Cスケジューラ* e)
	{
		return (long*)((nint)e + 80);
	}

	/// <summary>
	/// A null parameter ends the thread with exit code uint.MaxValue. Otherwise the exit code is
	/// whatever Scheduler_RunThread returns.
	/// </summary>
	internal unsafe static uint Scheduler_ThreadProc(void* lpParameter)
	{
		if (lpParameter == null)
		{
			return uint.MaxValue;
		}
		return Scheduler_RunThread((FDK.Cスケジューラ*)lpParameter);
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		// Zero and values that are negative as an int pass through unchanged, and positive codes
		// keep their low 16 bits under the 0x80070000 prefix. Example: 5 becomes 0x80070005, which
		// is -2147024891 as an int.
		return (int)(((int)x <= 0) ? x : (x & 0xFFFF | 0x80070000));
	}

	/// <summary>
	/// Copies the raw 16-bit value and returns the target so that assignments can be chained.
	/// </summary>
	[SpecialName]
	internal unsafe static D3DXFLOAT16* Float16_Assign(D3DXFLOAT16* e, D3DXFLOAT16* other)
	{
		*(ushort*)e = *(ushort*)other;
		return e;
	}

	/// <summary>
	/// The section is deleted in every case, and only bit 0 of flags also frees the memory. After a
	/// free, the returned pointer must not be used.
	/// </summary>
	internal unsafe static void* CritSec_ScalarDelete(FDK.CritSec* e, uint flags)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)e);
		if ((flags & 1u) != 0)
		{
			delete(e);
		}
		return e;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInDllMain()
	{
		// __native_dllmain_reason holds uint.MaxValue while no DllMain call is under way, and any
		// other value means one is.
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessAttach()
	{
		// Reason 1 is process attach in the Win32 DllMain convention.
		return __native_dllmain_reason == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInProcessDetach()
	{
		// Reason 0 is process detach in the same convention.
		return __native_dllmain_reason == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsOutsideLoaderLock()
	{
		// Returns true outside DllMain and also inside it for any reason other than 1 or 0.
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	/// <summary>
	/// Keeps both exceptions: the one that made the module fail to load and the one raised while
	/// cleaning up after it.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		// LanguageSupport_InitializeUninitializer passes DomainUnload through here, so
		// DomainUnload is registered only after that phase message is set.
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal unsafe static Guid ToManagedGuid(_GUID* guid)
	{
		// Copies field by field in native GUID order, a 4-byte value, two 2-byte values and then 8
		// single bytes, so the managed Guid matches the native one.
		return new Guid(*(int*)guid, *(short*)((nint)guid + 4), *(short*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		// Returns 0 regardless of the cookie, and the KeepAlive call touches only a boxed
		// constant.
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Initializes when HasProcessStartup holds and isProcessInitialized is not yet set, or when
	/// HasNativeInitializers holds, isNativeInitialized is clear and native startup is still in its
	/// default state.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldInitialize()
	{
		return (HasProcessStartup() && !isProcessInitialized) || (HasNativeInitializers() && !isNativeInitialized && __native_startup_state == default(__enative_startup_state));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetStartupFlag()
	{
		return isStartupComplete;
	}

	/// <summary>
	/// The Reset methods from here down put one flag or state back to its default, so a later
	/// initialization starts from a known value.
	/// </summary>
	internal static void ResetDomainInitialized()
	{
		isDomainInitialized = 0;
	}

	internal static void ResetDomainUnloading()
	{
		isDomainUnloading = 0;
	}

	internal static void ResetInitialized()
	{
		isInitialized = false;
	}

	internal static void ResetInitState3()
	{
		initState3 = default(Progress.State);
	}

	internal static void ResetInitState2()
	{
		initState2 = default(Progress.State);
	}

	internal static void ResetInitState4()
	{
		initState4 = default(Progress.State);
	}

	internal static void ResetInitState1()
	{
		initState1 = default(Progress.State);
	}

	/// <summary>
	/// The message is set before InitializeProcess runs, so a failure there is reported with this
	/// phase.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void LanguageSupport_InitializeDefaultAppDomain(LanguageSupport* e)
	{
		GCRoot_SetTarget((GCRoot*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeProcess();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void LanguageSupport_InitializeUninitializer(LanguageSupport* e)
	{
		// The message is set first, so that if registering the handler throws, the load error
		// names this phase.
		GCRoot_SetTarget((GCRoot*)e, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	[SecurityCritical]
	internal static void AppDomainExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the native exit list. Only when isCExitDue is set does it also run the C runtime exit
	/// and reset the startup state, so a later load starts from the beginning.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int NativeExitCallback(void* cookie)
	{
		// The native exit list runs first, and then the process is marked as no longer
		// initialized, before any C runtime shutdown.
		_exit_callback();
		isProcessInitialized = false;
		if (isCExitDue)
		{
			_cexit();
			__native_startup_state = default(__enative_startup_state);
			isCExitDue = false;
		}
		isNativeInitialized = false;
		return 0;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		// Exchange writes 1 and returns the old value, so of several unload notifications only the
		// first finds 0 and continues. A domain that never set isDomainInitialized is skipped
		// entirely.
		if (isDomainInitialized != 0 && Interlocked.Exchange(ref isDomainUnloading, 1) == 0)
		{
			// initializedDomainCount counts initialized domains, and only the last one to unload
			// runs UninitializeProcess.
			bool lastDomain = Interlocked.Decrement(ref initializedDomainCount) == 0;
			// AppDomainExitCallback runs for every domain, and for the last domain it runs before
			// UninitializeProcess.
			AppDomainExitCallback();
			if (lastDomain)
			{
				UninitializeProcess();
			}
		}
	}

	/// <summary>
	/// Undoes one count in initializedDomainCount. If cleanup throws, the new exception is wrapped
	/// with the original one kept as the inner exception.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void LanguageSupport_Cleanup(LanguageSupport* e, Exception innerException)
	{
		// Uses the same order as DomainUnload: the per-domain exit work runs in both branches, and
		// process-wide cleanup follows only when the count reaches 0.
		try
		{
			if (Interlocked.Decrement(ref initializedDomainCount) == 0)
			{
				AppDomainExitCallback();
				UninitializeProcess();
			}
			else
			{
				AppDomainExitCallback();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			// A throw that is not an Exception is wrapped with a null nested exception, so the
			// original failure still travels as the inner exception.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal unsafe static LanguageSupport* LanguageSupport_Construct(LanguageSupport* e)
	{
		// The GCRoot starts with a fresh handle whose target is null. The phase messages are put
		// into it later by GCRoot_SetTarget.
		GCRoot_Construct((GCRoot*)e);
		return e;
	}

	[SecurityCritical]
	internal unsafe static void LanguageSupport_Destruct(LanguageSupport* e)
	{
		GCRoot_Destruct((GCRoot*)e);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void LanguageSupport_Initialize(LanguageSupport* e)
	{
		// Records whether initializedDomainCount was raised, so the catch blocks undo the raise
		// only when it happened.
		bool incremented = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			GCRoot_SetTarget((GCRoot*)e, "The C++ module failed to load.\n");
			// The empty try with the work in its finally block keeps the increment and the flag
			// together: a finally block is not cut short by a thread abort, so the count and
			// incremented cannot disagree.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref initializedDomainCount);
				incremented = true;
			}
			// Domain setup runs only after the count is raised. Any step of it may replace the
			// GCRoot message, and the catch blocks report whichever message was set last.
			LanguageSupport_InitializeDomain(e);
		}
		catch (Exception innerException)
		{
			// The count is undone only when it was actually raised, which keeps
			// initializedDomainCount balanced.
			if (incremented)
			{
				LanguageSupport_Cleanup(e, innerException);
			}
			// Cleanup runs before the throw. The thrown ModuleLoadException carries the current
			// phase message with the original exception inside it.
			ThrowModuleLoadException(GCRoot_GetTarget((GCRoot*)e), innerException);
		}
		catch
		{
			if (incremented)
			{
				LanguageSupport_Cleanup(e, null);
			}
			ThrowModuleLoadException(GCRoot_GetTarget((GCRoot*)e), null);
		}
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static GCRoot* GCRoot_Construct(GCRoot* e)
	{
		// Allocates a normal GCHandle with no target yet and stores it in pointer form in the
		// GCRoot's first field. GCRoot_Destruct must free it exactly once.
		IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)e = handlePtr.ToPointer();
		return e;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void GCRoot_Destruct(GCRoot* e)
	{
		// Turns the stored pointer back into the GCHandle, frees it and nulls the field. No
		// GCRoot_SetTarget or GCRoot_GetTarget may follow on this GCRoot.
		IntPtr handlePtr = new IntPtr(*(void**)e);
		GCHandle handle = (GCHandle)handlePtr;
		handle.Free();
		*(void**)e = null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static GCRoot* GCRoot_SetTarget(GCRoot* e, string t)
	{
		IntPtr handlePtr = new IntPtr(*(void**)e);
		GCHandle handle = (GCHandle)handlePtr;
		// Replaces the target in place. The handle itself stays the same, so the pointer stored in
		// the GCRoot does not change.
		handle.Target = t;
		return e;
	}

	[SecuritySafeCritical]
	internal unsafe static string GCRoot_GetTarget(GCRoot* e)
	{
		IntPtr handlePtr = new IntPtr(*(void**)e);
		GCHandle handle = (GCHandle)handlePtr;
		// The cast expects the target to be a string, which holds while only GCRoot_SetTarget
		// writes it. A null target comes back as null.
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockGCHandle()
	{
		// A null lockHandle means no lock object exists. In that case the method returns null
		// instead of a handle, so callers must check for it.
		if (lockHandle != null)
		{
			IntPtr handlePtr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(handlePtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		// Clears lockHandle before AllocLockHandle runs, so the old handle value is not reused.
		lockHandle = null;
		AllocLockHandle(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return GetLockObject() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockRef()
	{
		// The first reference creates the lock object and starts the count from 0, so the count is
		// 1 once this call returns.
		if (!IsLockInitialized())
		{
			SetLockObject(new object());
			lockRefCount = 0;
		}
		// Example: two InitializeLock calls leave the count at 2. The first CleanupLock brings it
		// to 1 and keeps the lock, and the second brings it to 0 and frees the handle.
		lockRefCount++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		// FreeLockHandle runs when the count falls to zero.
		lockRefCount--;
		if (lockRefCount == 0)
		{
			FreeLockHandle();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		// Monitor.Enter throws when given null, so the lock must exist before this is called.
		// TryEnterLock checks for that first.
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	internal static bool TryEnterLock()
	{
		// Returns false without locking when no lock exists, so a caller such as _atexit_helper
		// skips its work instead of failing.
		bool result = false;
		if (IsLockInitialized())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	internal static bool InitializeLock()
	{
		// Adds one reference and reports whether the lock object now exists. Each call must be
		// balanced by one CleanupLock.
		AddLockRef();
		return IsLockInitialized();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void CleanupLock()
	{
		ReleaseLockRef();
	}

	/// <summary>
	/// Appends func to an exit list whose begin and end pointers are stored encoded and whose
	/// capacity in entries is kept in __pexit_list_size. It returns 0 on success, and -1 when func
	/// is null, when no lock exists or when memory runs out.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		if (func == null)
		{
			return -1;
		}
		delegate*<void> registered = null;
		if (TryEnterLock())
		{
			try
			{
				delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
				delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
				// usedBytes divided by 4 is the number of registered entries, since each slot
				// holds a 4-byte function pointer.
				int usedBytes = (int)((nint)end - (nint)begin);
				// The list is full when the entry count reaches the capacity. Subtracting 1 from
				// the capacity lets the test use < in place of <=.
				if (*__pexit_list_size - 1u < (uint)(usedBytes >> 2))
				{
					try
					{
						uint currentBytes = *__pexit_list_size * 4;
						// The block grows by its current byte size, but by no more than 2048
						// bytes. Example: 32 entries use 128 bytes, so the block becomes 256 bytes
						// with capacity 64. At 600 entries the 2400-byte block grows by 2048 to
						// 4448 bytes, and capacity rises by 512 to 1112.
						uint extraBytes = (currentBytes < 2048) ? currentBytes : 2048u;
						IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + extraBytes)));
						// The end pointer is rebuilt from the saved byte count because the
						// reallocation may move the block.
						end = (delegate*<void>*)((nint)grown.ToPointer() + usedBytes);
						begin = (delegate*<void>*)grown.ToPointer();
						uint currentSize = *__pexit_list_size;
						*__pexit_list_size = currentSize + ((512u < currentSize) ? 512u : currentSize);
					}
					catch (OutOfMemoryException)
					{
						// If the larger request fails, a second try grows the block by only 16
						// bytes, four entries. If that also fails, the outer catch swallows the
						// error and the method returns -1 with the list unchanged.
						IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
						end = (delegate*<void>*)((nint)grown.ToPointer() - (nint)begin + (nint)end);
						begin = (delegate*<void>*)grown.ToPointer();
						*__pexit_list_size = *__pexit_list_size + 4;
					}
				}
				*end = func;
				// The end moves forward one 4-byte slot. Both pointers are encoded again before
				// they are stored, so the stored form is what DecodePointer expects on the next
				// call.
				end = (delegate*<void>*)((nint)end + 4);
				registered = func;
				*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
				*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
			}
			catch (OutOfMemoryException)
			{
			}
			finally
			{
				// The lock is released on every path, including the swallowed out-of-memory case.
				TryExitLock();
			}
		}
		// registered is set only after the function is written, so any failure before that point
		// yields -1.
		return (registered != null) ? 0 : -1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			// 128 bytes hold 32 four-byte entries, the same number written to __exit_list_size.
			// Begin and end hold the same encoded pointer, so the list starts empty.
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		// Sets up the per-domain list the same way, with a 128-byte block for 32 entries, and
		// returns 1 whether or not InitializeLock succeeded.
		if (InitializeLock())
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// The module that contains the ThisModule type is this module, so the handle resolves
		// tokens against this assembly's metadata.
		return typeof(global::CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// Reads the pointer's value as a metadata method token of this module, resolves it to a
		// method handle and returns the function pointer the runtime reports for that method.
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
