// Stands in for the native half of 005's mixed-mode image that ModuleGlobals calls by name: the C++/CLI
// runtime's start-up and exit bookkeeping (reason codes, start-up state, the exit lists and the
// callbacks that run them), the stream encoder/decoder constructors, and the PPMd model and
// sub-allocator routines. The PPMd model itself is not in the repo: its routines throw
// NotSupportedException. Memory comes from the C runtime through ModuleGlobals.@new/delete.
using System;
using System.Runtime.InteropServices;
using b;

internal partial class ModuleGlobals
{
	// uint.MaxValue: no DllMain / vcclrit notification has been seen.
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static __enative_startup_state __native_startup_state;

	// Number of domains that loaded the module (LoadNativeModule raises it, unload lowers it).
	internal static int LoadedDomainCount;

	// The process part and the domain part have started; the C runtime must be closed by _cexit;
	// the start-up flag read by IsStartupFlagSet.
	internal static bool ProcessStarted;
	internal static bool DomainStarted;
	internal static bool CRuntimeNeedsExit;
	internal static bool StartupFlag;

	// The process exit list: begin, end and capacity (set by _initatexit_m).
	internal static unsafe delegate*<void>* ProcessExitListBegin;
	internal static unsafe delegate*<void>* ProcessExitListEnd;
	internal static uint ProcessExitListSize;

	private static bool NativeHeapReady;

	internal static bool IsNativeInitialized()
	{
		return __native_startup_state == __enative_startup_state.__initialized;
	}

	internal static bool IsUnloadRegistered()
	{
		return UnloadRegistered != 0;
	}

	internal static bool IsNativeHeapReady()
	{
		return NativeHeapReady;
	}

	internal static void SetNativeHeapReady()
	{
		NativeHeapReady = true;
	}

	// Native start of the module in this domain.
	internal static unsafe void StartNativeModule(LanguageSupport* c)
	{
		if (__native_startup_state == __enative_startup_state.__uninitialized)
		{
			__native_startup_state = __enative_startup_state.__initializing;
			_initatexit_m();
			__native_startup_state = __enative_startup_state.__initialized;
			CRuntimeNeedsExit = true;
			ProcessStarted = true;
		}
		_initatexit_app_domain();
		DomainStarted = true;
		StartupDone = true;
		StartupFlag = true;
	}

	// Start-up of the default domain.
	internal static void StartDefaultDomain()
	{
		_initatexit_app_domain();
	}

	// The last domain went away.
	internal static unsafe void OnLastDomainUnloaded()
	{
		ShutdownNative(null);
	}

	// Runs the functions of an exit list, last registered first, and empties it.
	private static unsafe void RunExitList(delegate*<void>* begin, ref delegate*<void>* end)
	{
		if (begin == null)
			return;
		while (end > begin)
		{
			end--;
			delegate*<void> f = *end;
			if (f != null)
				f();
		}
	}

	internal static unsafe void _exit_callback()
	{
		RunExitList(ProcessExitListBegin, ref ProcessExitListEnd);
	}

	internal static unsafe void _app_exit_callback()
	{
		RunExitList(__onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	// 0 when f was added, -1 when the list is missing or full.
	internal static unsafe int _atexit_m_appdomain(delegate*<void> f)
	{
		if (__onexitbegin_app_domain == null || __onexitend_app_domain - __onexitbegin_app_domain >= __exit_list_size_app_domain)
			return -1;
		*__onexitend_app_domain = f;
		__onexitend_app_domain++;
		return 0;
	}

	// The module's own exit work for a domain; the stand-in holds nothing to release.
	internal static void RunDomainExitWork()
	{
	}

	// Keeps value alive in a GCHandle stored in the slot (read back by ReadExitTableEntry).
	internal static unsafe void StoreExitTableEntry(ExitTable* c, object value)
	{
		*(int*)c = (int)GCHandle.ToIntPtr(GCHandle.Alloc(value));
	}

	internal static unsafe void* ShrinkBlock(SubAllocator* c, void* oldPtr, uint oldNU, uint newNU)
	{
		throw new NotSupportedException("The native PPMd sub-allocator is not available.");
	}

	internal static unsafe void* AllocBlock(SubAllocator* c, uint NU)
	{
		throw new NotSupportedException("The native PPMd sub-allocator is not available.");
	}

	internal static unsafe void RescaleContext(PPMdModelBase* c, PPM_CONTEXT* context)
	{
		throw new NotSupportedException("The native PPMd model is not available.");
	}

	// Constructs an encoder in the 40 bytes given: no model yet.
	internal static unsafe PPMdStreamEncoder* ConstructStreamEncoder(PPMdStreamEncoder* p)
	{
		*p = default(PPMdStreamEncoder);
		return p;
	}

	internal static unsafe PPMdStreamDecoder* ConstructStreamDecoder(PPMdStreamDecoder* p)
	{
		*p = default(PPMdStreamDecoder);
		return p;
	}

	internal static unsafe void InitializeStreamDecoder(PPMdStreamDecoder* p, XceedStream* pInputStream)
	{
		p->inputStream = pInputStream;
	}
}
