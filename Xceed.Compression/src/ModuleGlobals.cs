/*
 * Provides load and unload bookkeeping for a module that mixes native and managed code, plus
 * pointer-level helpers for a context-modeling compressor. LoadNativeModule raises the shared
 * counter LoadedDomainCount and calls StartNativeModule; on failure it unwinds through HandleUnloadFailure and throws with the
 * message kept in a GC handle inside the native context. OnAppDomainUnload uses ExitSignaled as a
 * one-shot latch, so the exit path runs once per domain. The remaining helpers read and write
 * fixed byte offsets of SEE2 contexts, 6-byte state records, sub-range coders and a sub-allocator
 * whose free lists are measured in 12-byte units. Callers must pass pointers to native objects
 * with exactly that layout.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using b;
using std;
using Xceed.Compression.PPMd;

internal partial class ModuleGlobals
{
	/// <summary>
	/// FixedAddressValueType keeps each static at one address for the life of the domain, so native
	/// code may hold a pointer to it; OnAppDomainUnload sets this field to 1 with
	/// Interlocked.Exchange, and ResetExitSignaled returns it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitSignaled;

	[FixedAddressValueType]
	internal static Progress.State ExitProgress;

	[FixedAddressValueType]
	internal static bool StartupDone;

	[FixedAddressValueType]
	internal static Progress.State RegisterProgress;

	/// <summary>
	/// OnAppDomainUnload does nothing while this is zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadRegistered;

	[FixedAddressValueType]
	internal static Progress.State InitProgress;

	[FixedAddressValueType]
	internal static Progress.State ShutdownProgress;

	/// <summary>
	/// Capacity of the per-domain exit list in entries; 32 entries of 4-byte pointers fill the 128
	/// bytes that _initatexit_app_domain allocates.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static ExitTable ExitListStorage;

	/// <summary>
	/// Begin and end of the per-domain exit list; equal pointers mean the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	[DllImport("msvcrt", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport("kernel32", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	[DllImport("Xceed.Compression.Native", EntryPoint = "ThrowLoadFailure", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowLoadFailure(string p0, Exception p1);

	[DllImport("Xceed.Compression.Native", EntryPoint = "ThrowLoadFailure", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowLoadFailure(string p0);

	[DllImport("Xceed.Compression.Native", EntryPoint = "ReportNativeFailure", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReportNativeFailure();

	[DllImport("Xceed.Compression.Native", EntryPoint = "ThrowNestedLoadFailure", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedLoadFailure(Exception p0, Exception p1);

	[DllImport("Xceed.Compression.Native", EntryPoint = "RegisterUnloadHandler", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterUnloadHandler(EventHandler p0);

	[DllImport("msvcrt", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("msvcrt", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	[DllImport("Xceed.Compression.Native", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);

	/// <summary>
	/// ReserveSubAllocator treats a null return from this call as a failed reservation.
	/// </summary>
	[DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint p0);

	[DllImport("Xceed.Compression.Native", EntryPoint = "CopyStdString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe StdString* CopyStdString(StdString* p0, StdString* p1);

	[DllImport("Xceed.Compression.Native", EntryPoint = "DestroyStdString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyStdString(StdString* p0);

	[DllImport("Xceed.Compression.Native", EntryPoint = "GetStdStringChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* GetStdStringChars(StdString* p0);

	[DllImport("Xceed.Compression.Native", EntryPoint = "CopyPackedBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe PackedBuffer* CopyPackedBuffer(PackedBuffer* p0, PackedBuffer* p1);

	[DllImport("Xceed.Compression.Native", EntryPoint = "CopyBufferView", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe BufferView* CopyBufferView(BufferView* p0, BufferView* p1);

	[DllImport("Xceed.Compression.Native", EntryPoint = "GetExceptionText", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* GetExceptionText(exception* p0);

	[DllImport("Xceed.Compression.Native", EntryPoint = "CopyException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe exception* CopyException(exception* p0, exception* p1);

	[DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreeNative(void* p0);

	[DllImport("Xceed.Compression.Native", EntryPoint = "DestroyException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyException(exception* p0);

	/// <summary>
	/// Returns true for every value of __native_dllmain_reason except uint.MaxValue.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainUnset()
	{
		int result;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// True only when __native_dllmain_reason is exactly 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessAttach()
	{
		return (byte)((__native_dllmain_reason == 1) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// True only when __native_dllmain_reason is exactly 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainProcessDetach()
	{
		return (byte)((__native_dllmain_reason == 0u) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Same test as IsDllMainUnset, applied to __native_vcclrit_reason.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVcclritUnset()
	{
		int result;
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Returns true when the dllmain reason is uint.MaxValue or the vcclrit reason is anything
	/// else; otherwise it returns true only if the dllmain reason is neither 1 nor 0. For example,
	/// a dllmain reason of 1 with a vcclrit reason of uint.MaxValue yields false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeRuntimeActive()
	{
		int result;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		if ((byte)result == 0)
		{
			return true;
		}
		int result2;
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			result2 = 0;
		}
		else
		{
			result2 = 1;
		}
		if ((byte)result2 != 0)
		{
			return true;
		}
		int result3;
		if ((byte)((__native_dllmain_reason == 1u) ? 1u : 0u) == 0 && (byte)((__native_dllmain_reason == 0) ? 1u : 0u) == 0)
		{
			result3 = 1;
		}
		else
		{
			result3 = 0;
		}
		return (byte)result3 != 0;
	}

	/// <summary>
	/// Ignores its argument and always returns 0.
	/// </summary>
	internal static unsafe int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive((object)int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when IsNativeInitialized() holds while ProcessStarted is false, or when IsUnloadRegistered() holds while DomainStarted is false and
	/// __native_startup_state is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunStartupCleanup()
	{
		int result;
		if ((IsNativeInitialized() && !ProcessStarted) || (IsUnloadRegistered() && !DomainStarted && (int)__native_startup_state == 0))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupFlagSet()
	{
		return StartupFlag;
	}

	/// <summary>
	/// Each Reset method restores one bookkeeping field to its initial value (0, false or
	/// NotStarted) with a plain, non-interlocked write.
	/// </summary>
	internal static void ResetUnloadRegistered()
	{
		UnloadRegistered = 0;
	}

	internal static void ResetExitSignaled()
	{
		ExitSignaled = 0;
	}

	internal static void ResetStartupDone()
	{
		StartupDone = false;
	}

	internal static void ResetInitProgress()
	{
		InitProgress = Progress.State.NotStarted;
	}

	internal static void ResetRegisterProgress()
	{
		RegisterProgress = Progress.State.NotStarted;
	}

	internal static void ResetShutdownProgress()
	{
		ShutdownProgress = Progress.State.NotStarted;
	}

	internal static void ResetExitProgress()
	{
		ExitProgress = Progress.State.NotStarted;
	}

	/// <summary>
	/// The context's handle must already come from AllocNativeHandle; the message is stored before
	/// StartDefaultDomain runs, so GetNativeHandleMessage returns it if StartDefaultDomain does not replace it.
	/// </summary>
	internal static unsafe void ReportDefaultAppDomainFailure(LanguageSupport* c)
	{
		SetNativeHandleMessage((NativeHandle*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		StartDefaultDomain();
	}

	/// <summary>
	/// Sets the failure text first, then registers OnAppDomainUnload for the unload events.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void ReportUnloadRegistrationFailure(LanguageSupport* c)
	{
		SetNativeHandleMessage((NativeHandle*)c, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(OnAppDomainUnload);
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Always runs _exit_callback and clears ProcessStarted and DomainStarted. _cexit runs only while CRuntimeNeedsExit is set, and CRuntimeNeedsExit is
	/// then cleared, so a repeated call skips _cexit and the reset of the startup state. The cookie
	/// is unused and the result is always 0.
	/// </summary>
	internal static unsafe int ShutdownNative(void* cookie)
	{
		_exit_callback();
		ProcessStarted = false;
		if (CRuntimeNeedsExit)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			CRuntimeNeedsExit = false;
		}
		DomainStarted = false;
		return 0;
	}

	/// <summary>
	/// The latch lets only the first call with UnloadRegistered set reach the body. The zero test
	/// on LoadedDomainCount is taken before _app_exit_callback runs, and OnLastDomainUnloaded runs only for the decrement that
	/// reaches zero; for example, LoadedDomainCount going from 2 to 1 skips OnLastDomainUnloaded.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		if (UnloadRegistered != 0 && Interlocked.Exchange(ref ExitSignaled, 1) == 0)
		{
			bool num = Interlocked.Decrement(ref LoadedDomainCount) == 0;
			_app_exit_callback();
			if (num)
			{
				OnLastDomainUnloaded();
			}
		}
	}

	/// <summary>
	/// Undoes the LoadedDomainCount increment made by LoadNativeModule. An exception raised during that undo is
	/// passed on together with the original exception; the untyped catch covers throws that are not
	/// Exception objects and passes null in their place.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void HandleUnloadFailure(LanguageSupport* c, Exception innerException)
	{
		try
		{
			int num = ((int)Interlocked.Decrement(ref LoadedDomainCount) == 0) ? 1 : 0;
			RunAppExitCallback();
			if ((uint)num != 0)
			{
				OnLastDomainUnloaded();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedLoadFailure(innerException, ex);
		}
		catch
		{
			ThrowNestedLoadFailure(innerException, null);
		}
	}

	/// <summary>
	/// The default message is set before anything else, so a failure in StartNativeModule is reported with it
	/// unless StartNativeModule replaces it. The increment sits in the finally of an empty try inside a
	/// constrained region, so LoadedDomainCount and flag always change together; flag tells the catch blocks
	/// whether LoadedDomainCount must be decremented again before ThrowLoadFailure.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void LoadNativeModule(LanguageSupport* c)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetNativeHandleMessage((NativeHandle*)c, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref LoadedDomainCount);
				flag = true;
			}
			StartNativeModule(c);
		}
		catch (Exception innerException)
		{
			if (flag)
			{
				HandleUnloadFailure(c, innerException);
			}
			ThrowLoadFailure(GetNativeHandleMessage((NativeHandle*)c), innerException);
		}
		catch
		{
			if (flag)
			{
				HandleUnloadFailure(c, null);
			}
			ThrowLoadFailure(GetNativeHandleMessage((NativeHandle*)c), (Exception)null);
		}
	}

	internal static unsafe LanguageSupport* PinNativeContext(LanguageSupport* c)
	{
		AllocNativeHandle((NativeHandle*)c);
		return c;
	}

	internal static unsafe void UnpinNativeContext(LanguageSupport* c)
	{
		FreeNativeHandle((NativeHandle*)c);
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its value as a 32-bit int in the
	/// first four bytes of the context. Set and Get must only run between this call and
	/// FreeNativeHandle, which frees the handle and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe NativeHandle* AllocNativeHandle(NativeHandle* c)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)c = (int)intPtr.ToPointer();
		return c;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeNativeHandle(NativeHandle* c)
	{
		IntPtr handle = new IntPtr(*(int*)c);
		((GCHandle)handle).Free();
		*(int*)c = 0;
	}

	/// <summary>
	/// Replaces the handle's target, so only the most recent message is kept.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe NativeHandle* SetNativeHandleMessage(NativeHandle* c, string text)
	{
		IntPtr handle = new IntPtr(*(int*)c);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = text;
		return c;
	}

	/// <summary>
	/// Returns null until a message has been set.
	/// </summary>
	internal static unsafe string GetNativeHandleMessage(NativeHandle* c)
	{
		IntPtr handle = new IntPtr(*(int*)c);
		return (string)((GCHandle)handle).Target;
	}

	internal static unsafe void RegisterAtExitCallback()
	{
		_atexit_m_appdomain(&RunDomainExitWork);
	}

	/// <summary>
	/// SetNativeHeapReady runs only when IsNativeHeapReady() reports false, and IsNativeHeapReady() is then asked again, so the result reflects
	/// what SetNativeHeapReady did.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureNativeHeapReady()
	{
		if (!IsNativeHeapReady())
		{
			SetNativeHeapReady();
		}
		return IsNativeHeapReady();
	}

	/// <summary>
	/// Allocates room for 32 four-byte entries and sets ProcessExitListBegin and ProcessExitListEnd to the same address, meaning an
	/// empty list with ProcessExitListSize as its capacity. Returns 1 on success and 0 when the heap check fails.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (EnsureNativeHeapReady() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			ProcessExitListBegin = (delegate*<void>*)intPtr.ToPointer();
			ProcessExitListEnd = ProcessExitListBegin;
			ProcessExitListSize = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the per-domain list, except that it returns 1 even when the heap check fails
	/// and nothing is allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (EnsureNativeHeapReady() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)intPtr.ToPointer();
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// The slot is zeroed before StoreExitTableEntry runs, so it never holds a stale value while StoreExitTableEntry works.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitExitTableEntry(ExitTable* c, object value)
	{
		*(int*)c = 0;
		StoreExitTableEntry(c, value);
	}

	/// <summary>
	/// A zero slot yields null; otherwise the stored int is turned back into a boxed GCHandle.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType ReadExitTableEntry(ExitTable* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			IntPtr handle = new IntPtr(num);
			return (ValueType)GCHandle.FromIntPtr(handle);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer value is treated as a metadata token of this module, resolved to a method and
	/// replaced by that method's native entry address.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// SEE2 layout used here: a 16-bit summary at offset 0, a shift at 2 and a count at 3. While
	/// the shift is below 7, each call lowers the count (adding 255 wraps to minus one). When the
	/// count reaches 0, the summary doubles, the count becomes 3 &lt;&lt; shift and the shift grows
	/// by one. For example, shift 3 with count 1 gives count 24 and shift 4. At shift 7 nothing
	/// changes.
	/// </summary>
	internal static unsafe void DecaySee2Context(SEE2_CONTEXT* c)
	{
		byte b = *(byte*)((nint)c + 2);
		if (b < 7)
		{
			byte b2 = (byte)(*(byte*)((nint)c + 3) + 255);
			*(byte*)((nint)c + 3) = b2;
			if (b2 == 0)
			{
				*((ushort*)c) = (ushort)((int)(*(ushort*)c) << 1);
				*(sbyte*)((nint)c + 3) = (sbyte)(3 << (int)b);
				*(sbyte*)((nint)c + 2) = (sbyte)(b + 1);
			}
		}
	}

	/// <summary>
	/// The returned pointer addresses the bytes that start at offset 2 inside the context itself,
	/// read as one state record.
	/// </summary>
	internal static unsafe PPM_CONTEXT.STATE* GetPpmStateArray(PPM_CONTEXT* c)
	{
		return (PPM_CONTEXT.STATE*)((nint)c + 2);
	}

	/// <summary>
	/// Field roles as the arithmetic uses them: total at 8, low at 12, code at 16, range at 20. The
	/// range is divided by the total and stored back, then (code - low) is divided by the new
	/// range. For example, range 1000 and total 10 give a range of 100, and code - low of 350
	/// returns 3. The total must be nonzero.
	/// </summary>
	internal static unsafe uint ComputeSubRangeStep(PPMdSubRangeCoderBase* c)
	{
		uint num = (uint)(*(int*)((nint)c + 20)) / (uint)(*(int*)((nint)c + 8));
		*(int*)((nint)c + 20) = (int)num;
		return (uint)(*(int*)((nint)c + 16) - *(int*)((nint)c + 12)) / num;
	}

	/// <summary>
	/// Same as ComputeSubRangeStep, but the range is divided by a power of two with an unsigned
	/// shift; for example, 0x10000 shifted by 4 becomes 0x1000.
	/// </summary>
	internal static unsafe uint ShiftRangeAndComputeStep(PPMdSubRangeCoderBase* c, uint shift)
	{
		*(int*)((nint)c + 20) = *(int*)((nint)c + 20) >>> (int)shift;
		uint num = (uint)(*(int*)((nint)c + 20));
		return (uint)(*(int*)((nint)c + 16) - *(int*)((nint)c + 12)) / num;
	}

	/// <summary>
	/// Both exception types keep their message text in a StdString at offset 12.
	/// </summary>
	internal static unsafe sbyte* GetLogicErrorMessage(logic_error* c)
	{
		return GetStdStringChars((StdString*)((nint)c + 12));
	}

	internal static unsafe sbyte* GetRuntimeErrorMessage(runtime_error* c)
	{
		return GetStdStringChars((StdString*)((nint)c + 12));
	}

	/// <summary>
	/// For example, an initialValue of 10 sets the summary to 80, with shift 3 and count 7.
	/// </summary>
	internal static unsafe void InitSee2Context(SEE2_CONTEXT* c, uint initialValue)
	{
		*(sbyte*)((nint)c + 2) = 3;
		*((ushort*)c) = (ushort)(initialValue << 3);
		*(sbyte*)((nint)c + 3) = 7;
	}

	/// <summary>
	/// The mean is summary &gt;&gt; shift and is subtracted from the summary. A zero mean is
	/// returned as 1, so the result is never zero. For example, summary 80 with shift 3 returns 10
	/// and leaves 70.
	/// </summary>
	internal static unsafe uint GetSee2Mean(SEE2_CONTEXT* c)
	{
		ushort num = *((ushort*)c);
		uint num2 = (uint)((int)num >> (int)(*(byte*)((nint)c + 2)));
		*((short*)c) = (short)(num - num2);
		return ((num2 == 0) ? 1u : 0u) + num2;
	}

	internal static unsafe SubAllocator* GetSubAllocator(PPMdModelBase* c)
	{
		return *(SubAllocator**)((nint)c + 8);
	}

	internal static unsafe PPMdSubRangeCoderBase* GetSubRangeCoder(PPMdModelBase* c)
	{
		return *(PPMdSubRangeCoderBase**)((nint)c + 4);
	}

	/// <summary>
	/// Byte 0 of the context is the number of states minus one and must be at least 1, because the
	/// loop always runs at least once. ShrinkBlock resizes the state block (pointer at offset 4) from OldNU
	/// units to (count+2)/2 units. Each state record is 6 bytes: symbol, frequency, successor. Each
	/// frequency becomes (frequency + Scale) &gt;&gt; Scale, and the summary at offset 2 is rebuilt
	/// from those values. Bit 3 of the flags is set when any symbol is 64 or above. The remainder
	/// of the old summary is added back at the end as (remainder + Scale) &gt;&gt; Scale.
	/// </summary>
	internal static unsafe void RescaleContextStates(PPMdModelBase* c, int OldNU, int Scale, PPM_CONTEXT* context)
	{
		int num = *(byte*)context;
		void* pointer = ShrinkBlock(*(SubAllocator**)((nint)c + 8), *(void**)((nint)context + 4), (uint)OldNU, (uint)(num + 2 >> 1));
		*(void**)((nint)context + 4) = pointer;
		PPM_CONTEXT.STATE* ptr = (PPM_CONTEXT.STATE*)pointer;
		int num2;
		if (*(byte*)ptr < 64)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		int num3;
		int num4 = num2;
		*(sbyte*)((nint)context + 1) = (sbyte)(num4 * 8 + (Scale * 4 + 16 & *(byte*)((nint)context + 1)));
		byte b = *(byte*)((nint)ptr + 1);
		int num5 = *(ushort*)((nint)context + 2) - b;
		byte b2 = (byte)((b + Scale) >> Scale);
		*(byte*)((nint)ptr + 1) = b2;
		byte b3 = (byte)Scale;
		*(ushort*)((nint)context + 2) = (ushort)b2;
		// For example, with Scale 1, frequencies 6 and 4, and an old summary of 14, the
		// frequencies become 3 and 2, the summary becomes 3 + 2 = 5, and the remainder 14 - 6 - 4
		// = 4 adds (4 + 1) >> 1 = 2, giving 7.
		do
		{
			ptr = (PPM_CONTEXT.STATE*)((nint)ptr + 6);
			byte b4 = *(byte*)((nint)ptr + 1);
			num5 -= b4;
			byte b5 = (byte)((b4 + Scale) >> (int)b3);
			*(byte*)((nint)ptr + 1) = b5;
			*(short*)((nint)context + 2) = (short)(b5 + *(ushort*)((nint)context + 2));
			int num6;
			if (*(byte*)ptr < 64)
			{
				num6 = 0;
			}
			else
			{
				num6 = 1;
			}
			num3 = num6;
			*(sbyte*)((nint)context + 1) = (sbyte)(num3 << 3 | *(byte*)((nint)context + 1));
			num--;
		}
		while (num != 0);
		*(short*)((nint)context + 2) = (short)((num5 + Scale >> (int)Scale) + *(ushort*)((nint)context + 2));
	}

	/// <summary>
	/// Records the state at model offset 3868 and adds 4 to its frequency and to the context
	/// summary. If the state now outranks the record 6 bytes before it (offset -5 is that record's
	/// frequency), the two records swap, and the recorded pointer follows the moved state. RescaleContext then
	/// runs when the frequency exceeds 124. The state must not be the first record. For example, 8
	/// rising to 12 against a predecessor of 10 causes a swap.
	/// </summary>
	internal static unsafe void PromoteState(PPMdModelBase* c, PPM_CONTEXT.STATE* state, PPM_CONTEXT* context)
	{
		*(int*)((nint)c + 3868) = (int)state;
		*(sbyte*)((nint)state + 1) = (sbyte)(*(byte*)((nint)state + 1) + 4);
		*(short*)((nint)context + 2) = (short)(*(ushort*)((nint)context + 2) + 4);
		if ((uint)(*(byte*)((nint)state + 1)) > (uint)(*(byte*)((nint)state - 5)))
		{
			PPM_CONTEXT.STATE* ptr = (PPM_CONTEXT.STATE*)((nint)state - 6);
			PPM_CONTEXT* ptr2 = *(PPM_CONTEXT**)((nint)state + 2);
			ushort num = *((ushort*)state);
			*((ushort*)state) = *((ushort*)ptr);
			*(int*)((nint)state + 2) = *(int*)((nint)ptr + 2);
			*((ushort*)ptr) = (ushort)num;
			*(int*)((nint)ptr + 2) = (int)ptr2;
			state = (PPM_CONTEXT.STATE*)((nint)state - 6);
			*(int*)((nint)c + 3868) = (int)state;
			if (*(byte*)((nint)state + 1) > 124)
			{
				RescaleContext((PPMdModelBase*)c, (PPM_CONTEXT*)context);
			}
		}
	}

	/// <summary>
	/// Same update without reordering. The byte at model offset 3350 is always incremented, and the
	/// field at 3884 is copied into 3880.
	/// </summary>
	internal static unsafe void UpdateStateCount(PPMdModelBase* c, PPM_CONTEXT.STATE* state, PPM_CONTEXT* context)
	{
		*(int*)((nint)c + 3868) = (int)state;
		*(sbyte*)((nint)state + 1) = (sbyte)(*(byte*)((nint)state + 1) + 4);
		*(short*)((nint)context + 2) = (short)(*(ushort*)((nint)context + 2) + 4);
		if (*(byte*)((nint)state + 1) > 124)
		{
			RescaleContext((PPMdModelBase*)c, (PPM_CONTEXT*)context);
		}
		*(sbyte*)((nint)c + 3350) = (sbyte)(*(byte*)((nint)c + 3350) + 1);
		*(int*)((nint)c + 3880) = *(int*)((nint)c + 3884);
	}

	/// <summary>
	/// Copies the 6-byte record as one ushort and one int; the model pointer is unused.
	/// </summary>
	internal static unsafe void CopyState(PPMdModelBase* c, PPM_CONTEXT.STATE* state1, PPM_CONTEXT.STATE* state2)
	{
		*((ushort*)state1) = *((ushort*)state2);
		*(int*)((nint)state1 + 2) = *(int*)((nint)state2 + 2);
	}

	internal static unsafe void SwapStates(PPMdModelBase* c, PPM_CONTEXT.STATE* state1, PPM_CONTEXT.STATE* state2)
	{
		PPM_CONTEXT* ptr = *(PPM_CONTEXT**)((nint)state1 + 2);
		ushort num = *((ushort*)state1);
		*((ushort*)state1) = *((ushort*)state2);
		*(int*)((nint)state1 + 2) = *(int*)((nint)state2 + 2);
		*((ushort*)state2) = (ushort)num;
		*(int*)((nint)state2 + 2) = (int)ptr;
	}

	/// <summary>
	/// Expects the range field already divided by ComputeSubRangeStep or ShiftRangeAndComputeStep.
	/// Then low grows by lowCount*range (lowCount at offset 0) and the range becomes (highCount -
	/// lowCount)*range (highCount at offset 4).
	/// </summary>
	internal static unsafe void DecodeRangeUpdate(PPMdSubRangeCoderBase* c)
	{
		uint num = (uint)(*(int*)((nint)c + 4));
		uint num2 = (uint)(*(int*)((nint)c + 20));
		uint num3 = (uint)(*(int*)c);
		*(int*)((nint)c + 12) = *(int*)((nint)c + 12) + (int)(num3 * num2);
		*(int*)((nint)c + 20) = (int)((num - num3) * num2);
	}

	/// <summary>
	/// Writing -1 fills the range field at 20 and the field at 28 with all bits set.
	/// </summary>
	internal static unsafe void ResetSubRangeEncoder(PPMdSubRangeEncoder* c)
	{
		*(int*)((nint)c + 12) = 0;
		*(int*)((nint)c + 20) = -1;
		*(int*)((nint)c + 28) = -1;
	}

	/// <summary>
	/// Divides and narrows in one step. For example, range 1000, total 10, low count 3 and high
	/// count 5 give a step of 100, add 300 to low and leave a range of 200.
	/// </summary>
	internal static unsafe void EncodeRangeStep(PPMdSubRangeEncoder* c)
	{
		uint num = (uint)(*(int*)((nint)c + 20)) / (uint)(*(int*)((nint)c + 8));
		uint num2 = (uint)(*(int*)c);
		*(int*)((nint)c + 12) = *(int*)((nint)c + 12) + (int)(num2 * num);
		*(int*)((nint)c + 20) = (int)((*(int*)((nint)c + 4) - num2) * num);
	}

	/// <summary>
	/// Power-of-two variant of EncodeRangeStep: the range is shifted instead of divided.
	/// </summary>
	internal static unsafe void EncodeRangeShift(PPMdSubRangeEncoder* c, uint shift)
	{
		uint num = (uint)(*(int*)((nint)c + 20) >>> (int)shift);
		uint num2 = (uint)(*(int*)c);
		*(int*)((nint)c + 12) = *(int*)((nint)c + 12) + (int)(num2 * num);
		*(int*)((nint)c + 20) = (int)((*(int*)((nint)c + 4) - num2) * num);
	}

	internal static unsafe int BlockNodeHasNext(BLK_NODE* c)
	{
		int result;
		if (*(int*)((nint)c + 4) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Pushes p directly after c in the singly linked list whose next pointer is at offset 4.
	/// </summary>
	internal static unsafe void LinkBlockNode(BLK_NODE* c, BLK_NODE* p)
	{
		*(int*)((nint)p + 4) = *(int*)((nint)c + 4);
		*(int*)((nint)c + 4) = (int)p;
	}

	/// <summary>
	/// Pushes pv after c, marks it with -1 at offset 0, stores its unit count at offset 8 and
	/// raises the list's count kept at c+0.
	/// </summary>
	internal static unsafe void InsertBlockNode(BLK_NODE* c, void* pv, int NU)
	{
		*(int*)((nint)pv + 4) = *(int*)((nint)c + 4);
		*(int*)((nint)c + 4) = (int)pv;
		*(int*)pv = -1;
		*(int*)((nint)pv + 8) = NU;
		*(int*)c = *(int*)c + 1;
	}

	/// <summary>
	/// One unit is 12 bytes; the product wraps in 32 bits for very large NU.
	/// </summary>
	internal static unsafe uint UnitsToBytes(SubAllocator* c, uint NU)
	{
		return NU * 12;
	}

	/// <summary>
	/// The byte table at 308 maps a list index to its unit size, and the table at 345 maps a unit
	/// size to an index; list heads are 8-byte nodes from offset 4. The units left over after
	/// keeping NewIndx's size are freed, starting past the kept part. If no list holds exactly that
	/// size, a piece of the next smaller list size is freed first. For example, 8 leftover units
	/// with a 6-unit list give one 6-unit and one 2-unit block.
	/// </summary>
	internal static unsafe void InsertFreeBlock(SubAllocator* c, void* pv, uint OldIndx, uint NewIndx)
	{
		byte b = *(byte*)((nint)c + (int)NewIndx + 308);
		uint num = (uint)(*(byte*)((nint)c + (int)OldIndx + 308) - b);
		byte* ptr = b * 12 + (byte*)pv;
		uint num2 = *(byte*)((nint)c + (int)num + 345);
		if (*(byte*)((nint)c + (int)num2 + 308) != num)
		{
			num2--;
			uint num3 = *(byte*)((nint)c + (int)num2 + 308);
			*(int*)((nint)ptr + 4) = *(int*)(num2 * 8 + (nint)c + 4 + 4);
			*(int*)(num2 * 8 + (nint)c + 4 + 4) = (int)ptr;
			*(int*)ptr = -1;
			*(int*)((nint)ptr + 8) = (int)num3;
			*(int*)(num2 * 8 + (nint)c + 4) = *(int*)(num2 * 8 + (nint)c + 4) + 1;
			ptr = (byte*)(num3 * 12 + (uint)ptr);
			num -= num3;
		}
		BLK_NODE* ptr2 = (BLK_NODE*)(*(byte*)((nint)c + (int)num + 345) * 8 + (nint)c + 4);
		*(int*)((nint)ptr + 4) = *(int*)((nint)ptr2 + 4);
		*(int*)((nint)ptr2 + 4) = (int)ptr;
		*(int*)ptr = -1;
		*(int*)((nint)ptr + 8) = (int)num;
		*(int*)ptr2 = *(int*)ptr2 + 1;
	}

	/// <summary>
	/// Starts from the heap size at 480 minus (field 500 - field 496) and (field 492 - field 488).
	/// It then subtracts 12 bytes times unit size times block count for every free list; each loop
	/// pass handles two lists, so 19 passes cover 38.
	/// </summary>
	internal static unsafe uint ComputeFreeMemory(SubAllocator* c)
	{
		uint num = (uint)(*(int*)((nint)c + 496) - *(int*)((nint)c + 500) - *(int*)((nint)c + 492) + *(int*)((nint)c + 488) + *(int*)((nint)c + 480));
		SubAllocator* ptr = (SubAllocator*)((nint)c + 308);
		SubAllocator* ptr2 = (SubAllocator*)((nint)c + 4);
		uint num2 = 19u;
		do
		{
			num = (uint)((*(byte*)((nint)ptr + 1) * *(int*)((nint)ptr2 + 8) + *(byte*)ptr * *(int*)ptr2) * -12) + num;
			ptr = (SubAllocator*)((nint)ptr + 2);
			ptr2 = (SubAllocator*)((nint)ptr2 + 16);
			num2--;
		}
		while (num2 > 0);
		return num;
	}

	/// <summary>
	/// The size is cleared before deleting, so a second call does nothing.
	/// </summary>
	internal static unsafe void ReleaseSubAllocatorHeap(SubAllocator* c)
	{
		if (*(int*)((nint)c + 480) != 0)
		{
			*(int*)((nint)c + 480) = 0;
			delete(*(void**)((nint)c + 484));
		}
	}

	internal static unsafe int ReserveSubAllocator(SubAllocator* c, uint SubAllocatorMbSize)
	{
		uint num = SubAllocatorMbSize << 20;
		uint num2 = (uint)(*(int*)((nint)c + 480));
		if (num2 == num)
		{
			return 1;
		}
		if (num2 != 0)
		{
			*(int*)((nint)c + 480) = 0;
			delete(*(void**)((nint)c + 484));
		}
		byte* ptr = (byte*)@new(num);
		*(int*)((nint)c + 484) = (int)ptr;
		if (ptr == null)
		{
			return 0;
		}
		*(int*)((nint)c + 480) = (int)num;
		return 1;
	}

	/// <summary>
	/// Copies NU 12-byte units as three ints each; NU must be at least 1 because the loop body runs
	/// before the test.
	/// </summary>
	internal static unsafe void CopyUnitBlock(SubAllocator* c, void* Dest, void* Src, uint NU)
	{
		int* ptr = (int*)Dest;
		void* ptr2 = (void*)((nint)Src + 8);
		nint num = (nint)Dest - (nint)Src;
		do
		{
			*ptr = *(int*)((nint)ptr2 - 8);
			*(int*)((nint)ptr + 4) = *(int*)((nint)ptr2 - 4);
			*(int*)(num + (nint)ptr2) = *(int*)ptr2;
			ptr += 3;
			ptr2 = (void*)((nint)ptr2 + 12);
			NU--;
		}
		while (NU != 0);
	}

	/// <summary>
	/// When OldNU and OldNU+1 map to the same list index, the block already has room and is
	/// returned unchanged. Otherwise AllocBlock allocates OldNU+1 units, and on success the contents are
	/// copied and the old block goes onto its list. On a null result the old block is left
	/// untouched and null is returned.
	/// </summary>
	internal static unsafe void* ExpandBlock(SubAllocator* c, void* OldPtr, uint OldNU)
	{
		uint num = *(byte*)((nint)c + (int)OldNU + 345);
		if (num == *(byte*)((nint)c + (int)OldNU + 346))
		{
			return OldPtr;
		}
		void* ptr = AllocBlock(c, OldNU + 1);
		if (ptr != null)
		{
			CopyUnitBlock(c, ptr, OldPtr, OldNU);
			*(int*)((nint)OldPtr + 4) = *(int*)(num * 8 + (nint)c + 4 + 4);
			*(int*)(num * 8 + (nint)c + 4 + 4) = (int)OldPtr;
			*(int*)OldPtr = -1;
			*(int*)((nint)OldPtr + 8) = (int)OldNU;
			*(int*)(num * 8 + (nint)c + 4) = *(int*)(num * 8 + (nint)c + 4) + 1;
		}
		return ptr;
	}

	/// <summary>
	/// The recorded size is the list's unit size from the table at 308, not NU itself.
	/// </summary>
	internal unsafe static void FreeBlockToList(SubAllocator* c, void* ptr, uint NU)
	{
		uint num = (uint)(*(byte*)((nint)c + (int)NU + 345));
		int num2 = *(byte*)((nint)c + num + 308);
		*(int*)((nint)ptr + 4) = *(int*)(num * 8 + (nint)c + 4 + 4);
		*(int*)(num * 8 + (nint)c + 4 + 4) = (int)ptr;
		*(int*)ptr = -1;
		*(int*)((nint)ptr + 8) = num2;
		*(int*)(num * 8 + (nint)c + 4) = *(int*)(num * 8 + (nint)c + 4) + 1;
	}

	/// <summary>
	/// A block at the boundary held at offset 492 is absorbed by moving that boundary forward one
	/// 12-byte unit; any other block goes onto the first free list as a 1-unit block.
	/// </summary>
	internal unsafe static void ReleaseBlock(SubAllocator* c, void* ptr)
	{
		if (ptr != *(void**)((nint)c + 492))
		{
			*(int*)((nint)ptr + 4) = *(int*)((nint)c + 8);
			*(int*)((nint)c + 8) = (int)ptr;
			*(int*)ptr = -1;
			*(int*)((nint)ptr + 8) = 1;
			*(int*)((nint)c + 4) = *(int*)((nint)c + 4) + 1;
		}
		else
		{
			*(int*)ptr = -1;
			*(int*)((nint)c + 492) = *(int*)((nint)c + 492) + 12;
		}
	}

	/// <summary>
	/// Returns the 32-bit field at offset 4 of the stream object.
	/// </summary>
	internal unsafe static uint GetXceedStreamPosition(XceedStream* c)
	{
		return (uint)(*(int*)((nint)c + 4));
	}
}
