// Stands in for the C++/CLI runtime's start-up pieces that Module1 calls: the module's load and
// unload bookkeeping, its exit lists, its lock object and the types of namespace
// CrtImplementationDetails. A small managed replacement; there is no native start-up code to run.
using System;
using System.Runtime.InteropServices;
using CrtImplementationDetails;

internal partial class Module1
{
	/// <summary>
	/// Set once the process-wide start-up (the process exit list) has run.
	/// </summary>
	internal static bool isProcessInitialized;

	/// <summary>
	/// Set once this domain's start-up has finished.
	/// </summary>
	internal static bool isStartupComplete;

	/// <summary>
	/// Set once native initializers have run; this replacement has none.
	/// </summary>
	internal static bool isNativeInitialized;

	/// <summary>
	/// The number of initialized domains.
	/// </summary>
	internal static int initializedDomainCount;

	/// <summary>
	/// Set when native start-up ran from the module constructor, so the C runtime exit is due.
	/// </summary>
	internal static bool isCExitDue;

	/// <summary>
	/// The process exit list: its size in entries, and its begin and end in EncodePointer form.
	/// </summary>
	internal static uint __exit_list_size;

	internal unsafe static delegate*<void>* __onexitbegin_m;

	internal unsafe static delegate*<void>* __onexitend_m;

	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	/// <summary>
	/// The module has process-wide start-up: its exit list.
	/// </summary>
	internal static bool HasProcessStartup()
	{
		return true;
	}

	/// <summary>
	/// The module has no native initializers.
	/// </summary>
	internal static bool HasNativeInitializers()
	{
		return false;
	}

	/// <summary>
	/// Sets up the process exit list the first time a domain loads.
	/// </summary>
	internal static void InitializeProcess()
	{
		if (ShouldInitialize())
		{
			_initatexit_m();
			isProcessInitialized = true;
		}
	}

	/// <summary>
	/// Loads the module into this domain, phase by phase; the message in e names the phase.
	/// </summary>
	internal unsafe static void LanguageSupport_InitializeDomain(LanguageSupport* e)
	{
		LanguageSupport_InitializeDefaultAppDomain(e);
		GCRoot_SetTarget((GCRoot*)e, "The C++ module failed to load during appdomain initialization.\n");
		_initatexit_app_domain();
		isDomainInitialized = 1;
		LanguageSupport_InitializeUninitializer(e);
		isStartupComplete = true;
	}

	/// <summary>
	/// Runs when the last domain unloads: undoes the process-wide start-up if it ran.
	/// </summary>
	internal unsafe static void UninitializeProcess()
	{
		if (isProcessInitialized || isNativeInitialized)
		{
			NativeExitCallback(null);
		}
	}

	internal unsafe static void AllocLockHandle(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal unsafe static object GetLockObject()
	{
		if (lockHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	internal unsafe static void FreeLockHandle()
	{
		if (lockHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
			lockHandle = null;
		}
	}

	internal unsafe static void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size);
	}

	internal unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	/// <summary>
	/// Calls the entries of an encoded exit list, last registered first, then frees the list and
	/// drops its hold on the lock. Entries are 4 bytes apart, as _atexit_helper writes them.
	/// </summary>
	private unsafe static void RunExitList(ref delegate*<void>* beginEncoded, ref delegate*<void>* endEncoded, ref uint size)
	{
		if (size == 0)
		{
			return;
		}
		delegate*<void>* begin = (delegate*<void>*)DecodePointer(beginEncoded);
		delegate*<void>* end = (delegate*<void>*)DecodePointer(endEncoded);
		while ((nint)end > (nint)begin)
		{
			end = (delegate*<void>*)((nint)end - 4);
			(*end)();
		}
		Marshal.FreeHGlobal(new IntPtr(begin));
		beginEncoded = null;
		endEncoded = null;
		size = 0;
		CleanupLock();
	}
}

namespace CrtImplementationDetails
{
	internal static class ThisModule
	{
	}

	internal static class Progress
	{
		internal enum State
		{
			NotStarted,
			Started,
			Completed
		}
	}

	internal enum __enative_startup_state
	{
		__uninitialized,
		__initializing,
		__initialized
	}

	/// <summary>
	/// A GC root: the raw value of a GCHandle.
	/// </summary>
	internal unsafe struct GCRoot
	{
		internal void* handle;
	}

	/// <summary>
	/// Holds the GC root whose target names the load phase under way.
	/// </summary>
	internal struct LanguageSupport
	{
		internal GCRoot phase;
	}

	internal class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message) : base(message)
		{
		}

		internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}

		internal Exception NestedException { get; }
	}

	/// <summary>
	/// Runs the registered handlers, last registered first, once, when the domain unloads or the
	/// process exits.
	/// </summary>
	internal class ModuleUninitializer
	{
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private EventHandler handlers;

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.DomainUnload += Run;
			AppDomain.CurrentDomain.ProcessExit += Run;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (this)
			{
				handlers += handler;
			}
		}

		private void Run(object source, EventArgs arguments)
		{
			EventHandler run;
			lock (this)
			{
				run = handlers;
				handlers = null;
			}
			if (run == null)
			{
				return;
			}
			Delegate[] list = run.GetInvocationList();
			for (int i = list.Length - 1; i >= 0; i--)
			{
				((EventHandler)list[i])(source, arguments);
			}
		}
	}
}
