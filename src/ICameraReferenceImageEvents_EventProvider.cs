/*
 * Connects managed delegates for the reference-image start, per-image and stop events to one COM
 * connection point. The first add_ call runs Init, which finds the connection point and starts the
 * sink list. Each add_ advises a fresh ICameraReferenceImageEvents_SinkHelper holding one delegate
 * and its cookie. Each remove_ unadvises the first sink with an equal delegate of its own kind and
 * releases the connection point once no sink is left. All three event kinds share one list and one
 * connection point under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
namespace IomLegacyRCW
{
	internal sealed partial class ICameraReferenceImageEvents_EventProvider : ICameraReferenceImageEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak so that holding this provider does not keep the control object alive; dereferenced
		/// only inside Init.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Null exactly when m_ConnectionPoint is null: Init sets both, and the last remove or the
		/// finalizer clears both.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Reached only from the add_ methods, under the lock; the GUID is the IID that
		/// FindConnectionPoint uses to select the outgoing interface.
		/// </summary>
		private void Init()
		{
			Guid guid = new Guid("{E63896CB-4621-48B4-9215-856EF05C5E3A}");
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// One handler per sink: adding a delegate twice gives two sinks, each invoked per event,
		/// and two removes are needed.
		/// </summary>
		public void add_OnStartAcquireImage(ICameraReferenceImageEvents_OnStartAcquireImageEventHandler a)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ICameraReferenceImageEvents_SinkHelper cameraReferenceImageEvents_SinkHelper = new ICameraReferenceImageEvents_SinkHelper();
				// Advise writes the cookie straight into the sink's field; if it throws, nothing
				// is added to the list and an earlier Init is not undone.
				m_ConnectionPoint.Advise(cameraReferenceImageEvents_SinkHelper, out cameraReferenceImageEvents_SinkHelper.m_dwCookie);
				cameraReferenceImageEvents_SinkHelper.m_OnStartAcquireImageDelegate = a;
				m_aEventSinkHelpers.Add(cameraReferenceImageEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Only the first sink whose OnStartAcquireImage delegate equals a is removed; a handler
		/// never added leaves everything unchanged. Example: sinks [X, Y] and a equal to X: index 0
		/// matches, X is removed and unadvised, count was 2, so the connection point stays for Y.
		/// </summary>
		public void remove_OnStartAcquireImage(ICameraReferenceImageEvents_OnStartAcquireImageEventHandler a)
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
							ICameraReferenceImageEvents_SinkHelper cameraReferenceImageEvents_SinkHelper = (ICameraReferenceImageEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (cameraReferenceImageEvents_SinkHelper.m_OnStartAcquireImageDelegate != null && cameraReferenceImageEvents_SinkHelper.m_OnStartAcquireImageDelegate.Equals(a))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(cameraReferenceImageEvents_SinkHelper.m_dwCookie);
								// count predates RemoveAt, so 1 here means the list just became
								// empty; releasing and nulling the connection point lets a later
								// add_ call Init afresh.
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
		/// Stores the handler in the sink's OnAcquireImage slot; the other two slots stay null.
		/// </summary>
		public void add_OnAcquireImage(ICameraReferenceImageEvents_OnAcquireImageEventHandler a)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ICameraReferenceImageEvents_SinkHelper cameraReferenceImageEvents_SinkHelper = new ICameraReferenceImageEvents_SinkHelper();
				m_ConnectionPoint.Advise(cameraReferenceImageEvents_SinkHelper, out cameraReferenceImageEvents_SinkHelper.m_dwCookie);
				cameraReferenceImageEvents_SinkHelper.m_OnAcquireImageDelegate = a;
				m_aEventSinkHelpers.Add(cameraReferenceImageEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Compares only OnAcquireImage delegates, so sinks for the start and stop events are
		/// skipped.
		/// </summary>
		public void remove_OnAcquireImage(ICameraReferenceImageEvents_OnAcquireImageEventHandler a)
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
							ICameraReferenceImageEvents_SinkHelper cameraReferenceImageEvents_SinkHelper = (ICameraReferenceImageEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (cameraReferenceImageEvents_SinkHelper.m_OnAcquireImageDelegate != null && cameraReferenceImageEvents_SinkHelper.m_OnAcquireImageDelegate.Equals(a))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(cameraReferenceImageEvents_SinkHelper.m_dwCookie);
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
		/// Stores the handler in the OnStopAcquireImage slot, the callback that carries the error
		/// flag and message.
		/// </summary>
		public void add_OnStopAcquireImage(ICameraReferenceImageEvents_OnStopAcquireImageEventHandler a)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ICameraReferenceImageEvents_SinkHelper cameraReferenceImageEvents_SinkHelper = new ICameraReferenceImageEvents_SinkHelper();
				m_ConnectionPoint.Advise(cameraReferenceImageEvents_SinkHelper, out cameraReferenceImageEvents_SinkHelper.m_dwCookie);
				cameraReferenceImageEvents_SinkHelper.m_OnStopAcquireImageDelegate = a;
				m_aEventSinkHelpers.Add(cameraReferenceImageEvents_SinkHelper);
			}
		}

		/// <summary>
		/// Same front-to-back search, on the OnStopAcquireImage delegate.
		/// </summary>
		public void remove_OnStopAcquireImage(ICameraReferenceImageEvents_OnStopAcquireImageEventHandler a)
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
							ICameraReferenceImageEvents_SinkHelper cameraReferenceImageEvents_SinkHelper = (ICameraReferenceImageEvents_SinkHelper)m_aEventSinkHelpers[num];
							if (cameraReferenceImageEvents_SinkHelper.m_OnStopAcquireImageDelegate != null && cameraReferenceImageEvents_SinkHelper.m_OnStopAcquireImageDelegate.Equals(a))
							{
								m_aEventSinkHelpers.RemoveAt(num);
								m_ConnectionPoint.Unadvise(cameraReferenceImageEvents_SinkHelper.m_dwCookie);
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
		~ICameraReferenceImageEvents_EventProvider()
		{
			try
			{
				lock (this)
				{
					// The list is non-null whenever the connection point is, so Count is read only
					// while both are set.
					if (m_ConnectionPoint != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int num = 0; num < count; num++)
						{
							ICameraReferenceImageEvents_SinkHelper cameraReferenceImageEvents_SinkHelper = (ICameraReferenceImageEvents_SinkHelper)m_aEventSinkHelpers[num];
							m_ConnectionPoint.Unadvise(cameraReferenceImageEvents_SinkHelper.m_dwCookie);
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
		/// a must expose IConnectionPointContainer, or the cast throws before the weak reference is
		/// made.
		/// </summary>
		public ICameraReferenceImageEvents_EventProvider(object a)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)a, false);
		}

		public void Dispose()
		{
			// Runs the finalizer's cleanup now through reflection, since C# cannot call Finalize
			// directly, then SuppressFinalize prevents a second run.
			typeof(ICameraReferenceImageEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
