/*
 * Interop declarations the other Interop.MiteTra files name but do not declare: the coclass interfaces
 * (X : IX, as type library import makes them), the interfaces whose type library entry is not in the
 * repository (declared like the placeholders in ApplicationLib.cs) and the event source interfaces.
 */
namespace MiteTra
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// new AgLFAddtlDataColl() creates an AgLFAddtlDataCollClass through the CoClass attribute.
	/// Casting a COM object to this type queries it for the Guid above.
	/// </summary>
	[ComImport]
	[Guid("E0187CC3-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFAddtlDataCollClass))]
	public interface AgLFAddtlDataColl : IAgLFAddtlDataColl
	{
	}

	[ComImport]
	[Guid("E06459A5-7E86-4FB2-929A-AA3331DD4D19")]
	[CoClass(typeof(AgLFCreateYLDFileClass))]
	public interface AgLFCreateYLDFile : IAgLFCreateYLDFile
	{
	}

	/// <summary>
	/// The file interface is reached through the same CoClass pattern, and all of its members come
	/// from IAgLFFile.
	/// </summary>
	[ComImport]
	[Guid("E0187C9F-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFFileClass))]
	public interface AgLFFile : IAgLFFile
	{
	}

	[ComImport]
	[Guid("FD5F0E59-7B54-11D3-80FB-00C04F4D25D7")]
	[CoClass(typeof(AgLFFlowSwathSegmentSamplesClass))]
	public interface AgLFFlowSwathSegmentSamples : IAgLFFlowSwathSegmentSamples
	{
	}

	[ComImport]
	[Guid("E0187CC1-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFHarvGrainSampleGrpClass))]
	public interface AgLFHarvGrainSampleGrp : IAgLFHarvGrainSampleGrp
	{
	}

	[ComImport]
	[Guid("5CB1DD49-ACA6-11D2-868D-006008BF1B1A")]
	[CoClass(typeof(AgLFHarvGrainSamplesClass))]
	public interface AgLFHarvGrainSamples : IAgLFHarvGrainSamples
	{
	}

	[ComImport]
	[Guid("E0187CCE-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFMarkerSetDescClass))]
	public interface AgLFMarkerSetDesc : IAgLFMarkerSetDesc
	{
	}

	[ComImport]
	[Guid("E0187CB7-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFMarkerSetDescsClass))]
	public interface AgLFMarkerSetDescs : IAgLFMarkerSetDescs
	{
	}

	[ComImport]
	[Guid("E0187CA4-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFModeClass))]
	public interface AgLFMode : IAgLFMode
	{
	}

	[ComImport]
	[Guid("727102D6-D8B3-11D2-86B8-006008BF1B1A")]
	[CoClass(typeof(AgLFModeInstAttribsClass))]
	public interface AgLFModeInstAttribs : IAgLFModeInstAttribs
	{
	}

	[ComImport]
	[Guid("455E2D03-CA70-11D2-86AA-006008BF1B1A")]
	[CoClass(typeof(AgLFModeInstancesClass))]
	public interface AgLFModeInstances : IAgLFModeInstances
	{
	}

	[ComImport]
	[Guid("E0187CB9-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFModesClass))]
	public interface AgLFModes : IAgLFModes
	{
	}

	/// <summary>
	/// AgLFSSFile names a different coclass and Guid from AgLFFile, so neither type converts to the
	/// other implicitly.
	/// </summary>
	[ComImport]
	[Guid("EFDF9E23-F0DD-11D2-86C9-006008BF1B1A")]
	[CoClass(typeof(AgLFSSFileClass))]
	public interface AgLFSSFile : IAgLFSSFile
	{
	}

	[ComImport]
	[Guid("EFDF9E25-F0DD-11D2-86C9-006008BF1B1A")]
	[CoClass(typeof(AgLFSSSystemsClass))]
	public interface AgLFSSSystems : IAgLFSSSystems
	{
	}

	[ComImport]
	[Guid("E0187CA5-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFSampleGrpClass))]
	public interface AgLFSampleGrp : IAgLFSampleGrp
	{
	}

	[ComImport]
	[Guid("E0187CBD-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFSampleGrpsClass))]
	public interface AgLFSampleGrps : IAgLFSampleGrps
	{
	}

	[ComImport]
	[Guid("E0187CBF-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFSamplesClass))]
	public interface AgLFSamples : IAgLFSamples
	{
	}

	[ComImport]
	[Guid("904284B3-F1B8-11D2-86C9-006008BF1B1A")]
	[CoClass(typeof(AgLFSnapShotsClass))]
	public interface AgLFSnapShots : IAgLFSnapShots
	{
	}

	[ComImport]
	[Guid("FD5F0E5D-7B54-11D3-80FB-00C04F4D25D7")]
	[CoClass(typeof(AgLFSwathDataSamplesClass))]
	public interface AgLFSwathDataSamples : IAgLFSwathDataSamples
	{
	}

	[ComImport]
	[Guid("FD5F0E55-7B54-11D3-80FB-00C04F4D25D7")]
	[CoClass(typeof(AgLFSwathSegmentSamplesClass))]
	public interface AgLFSwathSegmentSamples : IAgLFSwathSegmentSamples
	{
	}

	[ComImport]
	[Guid("E0187CA0-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFSystemClass))]
	public interface AgLFSystem : IAgLFSystem
	{
	}

	[ComImport]
	[Guid("E0187CB5-A4BF-11D2-8685-006008BF1B1A")]
	[CoClass(typeof(AgLFSystemsClass))]
	public interface AgLFSystems : IAgLFSystems
	{
	}

	/// <summary>
	/// IAgLFSample through IAgLFAddtlData are the empty bases of AgLFSample through AgLFAddtlData
	/// below. A member added to one becomes required of any implementer of its derived interface.
	/// </summary>
	[ComVisible(false)]
	public interface IAgLFSample
	{
	}

	[ComVisible(false)]
	public interface IAgLFHarvGrainSample
	{
	}

	[ComVisible(false)]
	public interface IAgLFModeInstance
	{
	}

	[ComVisible(false)]
	public interface IAgLFHarvGrainModeInst
	{
	}

	[ComVisible(false)]
	public interface IAgLFHarvGrainFlowSDSample
	{
	}

	[ComVisible(false)]
	public interface IAgLFFlowSwathSegmentSample
	{
	}

	[ComVisible(false)]
	public interface IAgLFAddtlData
	{
	}

	/// <summary>
	/// No interface in this file derives from IAgLFModeInstAttrib.
	/// </summary>
	[ComVisible(false)]
	public interface IAgLFModeInstAttrib
	{
	}

	/// <summary>
	/// This interface has no ComImport or CoClass, unlike AgLFSamples above, so new AgLFSample()
	/// does not compile.
	/// </summary>
	[ComVisible(false)]
	public interface AgLFSample : IAgLFSample
	{
	}

	[ComVisible(false)]
	public interface AgLFHarvGrainSample : IAgLFHarvGrainSample
	{
	}

	[ComVisible(false)]
	public interface AgLFModeInstance : IAgLFModeInstance
	{
	}

	[ComVisible(false)]
	public interface AgLFHarvGrainModeInst : IAgLFHarvGrainModeInst
	{
	}

	[ComVisible(false)]
	public interface AgLFHarvGrainFlowSDSample : IAgLFHarvGrainFlowSDSample
	{
	}

	[ComVisible(false)]
	public interface AgLFFlowSwathSegmentSample : IAgLFFlowSwathSegmentSample
	{
	}

	[ComVisible(false)]
	public interface AgLFAddtlData : IAgLFAddtlData
	{
	}

	[ComVisible(false)]
	public interface AgLFSwathDataSample : IAgLFSwathDataSample
	{
	}

	[ComVisible(false)]
	public interface AgLFSwathSegmentSample : IAgLFSwathSegmentSample
	{
	}

	/// <summary>
	/// AgLFSSSystem and AgLFSnapShot have no base interface, unlike the AgLFSSSystems and
	/// AgLFSnapShots coclass interfaces.
	/// </summary>
	[ComVisible(false)]
	public interface AgLFSSSystem
	{
	}

	[ComVisible(false)]
	public interface AgLFSnapShot
	{
	}

	/// <summary>
	/// These event interfaces are empty, so implementing them adds no obligations.
	/// </summary>
	[ComVisible(false)]
	public interface AgLFHarvGrainSampleGrpEvents_Interface
	{
	}

	[ComVisible(false)]
	public interface AgLFStreamEvents3_Interface
	{
	}

	[ComVisible(false)]
	public interface AgLFHarvGrainSamplesEvents_Interface
	{
	}

	// Its event is reached through _IAgLFSampleGrpEvents_EventProvider's add_/remove_OnSampleInterval.
	[ComVisible(false)]
	public interface _IAgLFSampleGrpEvents_Event
	{
	}
}

namespace MiteTra
{
	using System.Runtime.InteropServices;

	// The provider's finalizer part: unadvises every sink still advised and releases the connection point.
	internal sealed partial class _IAgLFSampleGrpEvents_EventProvider
	{
		/// <summary>
		/// The finalizer runs only when Dispose was not called, because Dispose calls
		/// GC.SuppressFinalize after its own Cleanup. It unadvises sinks whose handlers were never
		/// removed.
		/// </summary>
		~_IAgLFSampleGrpEvents_EventProvider()
		{
			Cleanup();
		}

		/// <summary>
		/// Dispose and the finalizer both call Cleanup. A second run returns at once, because the
		/// first one leaves m_ConnectionPoint null.
		/// </summary>
		private void Cleanup()
		{
			// This is the same lock that add_OnSampleInterval and remove_OnSampleInterval take, so
			// cleanup cannot interleave with an add or a removal changing the list.
			lock (this)
			{
				// The connection point is null when no handler was added, after the last removal,
				// or after an earlier Cleanup. Init and the last removal set and clear it together
				// with the list, so returning here also avoids enumerating a null list.
				if (m_ConnectionPoint == null)
					return;
				// Each helper holds the cookie that Advise returned in add_OnSampleInterval. With
				// two handlers still added, this makes two Unadvise calls, one per cookie.
				foreach (_IAgLFSampleGrpEvents_SinkHelper helper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);
				// This drops the runtime callable wrapper's hold on the connection point that Init
				// obtained from the container.
				Marshal.ReleaseComObject(m_ConnectionPoint);
				// Clearing the connection point restores the state add_OnSampleInterval checks, so
				// a later add calls Init again.
				m_ConnectionPoint = null;
				// With the list null, remove_OnSampleInterval returns early, as it does before any
				// handler is added.
				m_aEventSinkHelpers = null;
			}
		}
	}
}
