/*
 * Bridges managed delegates to the COM connection point of one ICameraDetectorEvents source. On
 * the first add_ call, Init looks up the connection point and creates the sink list. Each add_
 * advises a new sink that carries one delegate and its cookie. Each remove_ unadvises the first
 * sink holding an equal delegate of its own kind; after the last one it releases the connection
 * point, so the next add_ starts over. All state changes happen under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
namespace IomLegacyRCW
{
	internal sealed partial class ICameraDetectorEvents_EventProvider : ICameraDetectorEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak so this provider does not keep the COM object alive; Init reads Target only when a
		/// first handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Sinks currently advised, in add order; null before the first add_ and after the last
		/// remove_, set and cleared together with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs under the lock when m_ConnectionPoint is null; FindConnectionPoint takes the IID of
		/// the outgoing interface, so the GUID below must match the interface the sinks implement.
		/// </summary>
		private void Init()
		{
			Guid guid = new Guid("{B7E24BFB-0B56-4D01-BA0A-A1E040FB9733}");
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call makes a separate sink, so adding the same delegate twice advises twice and
		/// needs two removes.
		/// </summary>
		public void add_InsertionStateChanged(ICameraDetectorEvents_InsertionStateChangedEventHandler a)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ICameraDetectorEvents_SinkHelper cameraDetectorEvents_SinkHelper = new ICameraDetectorEvents_SinkHelper();
				// The sink is advised before its delegate is set; an event in that gap finds a
				// null delegate, which the sink ignores. If Advise throws, the sink never enters
				// the list.
				m_ConnectionPoint.Advise(cameraDetectorEvents_SinkHelper, out cameraDetectorEvents_SinkHelper.m_dwCookie);
				cameraDetectorEvents_SinkHelper.m_InsertionStateChangedDelegate = a;
				m_aEventSinkHelpers.Add(cameraDetectorEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Searches from the front and removes only the first sink whose InsertionStateChanged
		/// delegate equals a; sinks for other events hold null here. Example: with sinks A, B, C
		/// and a equal to B, index 1 matches, B is unadvised, and since count was 3 the connection
		/// point stays.
		/// </summary>
		public void remove_InsertionStateChanged(ICameraDetectorEvents_InsertionStateChangedEventHandler a)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						while (true)
						{
							ICameraDetectorEvents_SinkHelper cameraDetectorEvents_SinkHelper = (ICameraDetectorEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (cameraDetectorEvents_SinkHelper.m_InsertionStateChangedDelegate != null && cameraDetectorEvents_SinkHelper.m_InsertionStateChangedDelegate.Equals(a))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(cameraDetectorEvents_SinkHelper.m_dwCookie);
								// count was read before RemoveAt, so 1 means the list is now
								// empty; both fields go null and the next add_ calls Init again.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
							if (num >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		public void add_StateChanged(ICameraDetectorEvents_StateChangedEventHandler a)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ICameraDetectorEvents_SinkHelper cameraDetectorEvents_SinkHelper = new ICameraDetectorEvents_SinkHelper();
				m_ConnectionPoint.Advise(cameraDetectorEvents_SinkHelper, out cameraDetectorEvents_SinkHelper.m_dwCookie);
				cameraDetectorEvents_SinkHelper.m_StateChangedDelegate = a;
				m_aEventSinkHelpers.Add(cameraDetectorEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Compares only the StateChanged delegate; sinks made for the other two events are never
		/// removed here.
		/// </summary>
		public void remove_StateChanged(ICameraDetectorEvents_StateChangedEventHandler a)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						while (true)
						{
							ICameraDetectorEvents_SinkHelper cameraDetectorEvents_SinkHelper = (ICameraDetectorEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (cameraDetectorEvents_SinkHelper.m_StateChangedDelegate != null && cameraDetectorEvents_SinkHelper.m_StateChangedDelegate.Equals(a))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(cameraDetectorEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
							if (num >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Every event kind shares one sink list and one connection point.
		/// </summary>
		public void add_AcquisitionStateChanged(ICameraDetectorEvents_AcquisitionStateChangedEventHandler a)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ICameraDetectorEvents_SinkHelper cameraDetectorEvents_SinkHelper = new ICameraDetectorEvents_SinkHelper();
				m_ConnectionPoint.Advise(cameraDetectorEvents_SinkHelper, out cameraDetectorEvents_SinkHelper.m_dwCookie);
				cameraDetectorEvents_SinkHelper.m_AcquisitionStateChangedDelegate = a;
				m_aEventSinkHelpers.Add(cameraDetectorEvents_SinkHelper);
			}
		}

		public void remove_AcquisitionStateChanged(ICameraDetectorEvents_AcquisitionStateChangedEventHandler a)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						while (true)
						{
							ICameraDetectorEvents_SinkHelper cameraDetectorEvents_SinkHelper = (ICameraDetectorEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (cameraDetectorEvents_SinkHelper.m_AcquisitionStateChangedDelegate != null && cameraDetectorEvents_SinkHelper.m_AcquisitionStateChangedDelegate.Equals(a))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(cameraDetectorEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
							if (num >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Unadvises every sink still in the list by its cookie and releases the connection point,
		/// as the last remove does. Also runs on the finalizer thread, where an exception would end
		/// the process, so what Unadvise or the release throws is dropped.
		/// </summary>
		~ICameraDetectorEvents_EventProvider()
		{
			try
			{
				lock (this)
				{
					// A set connection point implies a set list, since Init assigns both and every
					// release clears both.
					if (m_ConnectionPoint != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int num = 0; num < count; num++)
						{
							ICameraDetectorEvents_SinkHelper cameraDetectorEvents_SinkHelper = (ICameraDetectorEvents_SinkHelper)m_aEventSinkHelpers[num];
							m_ConnectionPoint.Unadvise(cameraDetectorEvents_SinkHelper.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// a must expose IConnectionPointContainer; the cast throws otherwise, before any field is
		/// set.
		/// </summary>
		public ICameraDetectorEvents_EventProvider(object a)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)a, false);
		}

		public void Dispose()
		{
			// A finalizer cannot be called directly in C#, so Finalize runs through reflection;
			// SuppressFinalize then keeps the garbage collector from running it again.
			typeof(ICameraDetectorEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
