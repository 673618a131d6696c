/*
 * Bridges a COM connection point's sample-interval events to .NET handlers. Adding a handler first
 * finds the connection point if needed, then advises one sink helper per handler and keeps it in a
 * list with its cookie. Removing a handler unadvises the first matching sink. Once the list
 * empties, the connection point is released, so a later add starts over.
 */
namespace MiteTra
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	
	#pragma warning disable 1591
	
	internal sealed partial class _IAgLFSampleGrpEvents_EventProvider : _IAgLFSampleGrpEvents_Event , IDisposable
	{
		public void add_OnSampleInterval (_IAgLFSampleGrpEvents_OnSampleIntervalEventHandler handler)
		{
			lock (this)
			{
				// The connection point and the list are created together on the first add, and
				// again after the last removal.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
	
				_IAgLFSampleGrpEvents_SinkHelper helper = new _IAgLFSampleGrpEvents_SinkHelper();
	
				int cookie;
				// Advise returns the cookie that Unadvise needs later, so it is stored on the
				// helper.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnSampleIntervalDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			} // lock (this)
		}
	
		public void remove_OnSampleInterval (_IAgLFSampleGrpEvents_OnSampleIntervalEventHandler handler)
		{
			lock (this)
			{
				// Null when nothing was ever added or every sink has been removed.
				if (m_aEventSinkHelpers == null)
					return;
	
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; index < count; index++)
				{
					_IAgLFSampleGrpEvents_SinkHelper helper = (_IAgLFSampleGrpEvents_SinkHelper) m_aEventSinkHelpers[index];
					// Only the first matching sink is removed, so a handler added twice needs two
					// removals.
					if ((helper.m_OnSampleIntervalDelegate != null) && (helper.m_OnSampleIntervalDelegate.Equals(handler)))
					{
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
	
						// count was read before RemoveAt, so 1 means the list is now empty.
						if (count == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Breaking also keeps the loop from reading past the shortened list.
						break;
					}
				}
			} // lock (this)
		}
	
		public _IAgLFSampleGrpEvents_EventProvider (object container)
		{
			// The cast throws if container does not implement IConnectionPointContainer.
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}
	
		public void Dispose ()
		{
			Cleanup();
			System.GC.SuppressFinalize(this);
		}

		private void Init ()
		{
			IConnectionPoint pCP = null;
			Guid IID_IAgLFSampleGrpEvents = new Guid(0x6c098f31, 0x1218, 0x11d3, 0x80, 0xc5, 0x00, 0xc0, 0x4f, 0x4d, 0x25, 0xd7);
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_IAgLFSampleGrpEvents, out pCP);
			m_ConnectionPoint = (IConnectionPoint) pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
}
