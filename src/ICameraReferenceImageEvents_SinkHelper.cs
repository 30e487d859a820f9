/*
 * Receives ICameraReferenceImageEvents callbacks from the COM source and forwards each to its
 * delegate when set. The provider fills only one of the three delegates per instance, so the other
 * callbacks reaching this sink are dropped.
 */
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ICameraReferenceImageEvents_SinkHelper : ICameraReferenceImageEvents
	{
		public ICameraReferenceImageEvents_OnStartAcquireImageEventHandler m_OnStartAcquireImageDelegate;

		public ICameraReferenceImageEvents_OnAcquireImageEventHandler m_OnAcquireImageDelegate;

		public ICameraReferenceImageEvents_OnStopAcquireImageEventHandler m_OnStopAcquireImageDelegate;

		/// <summary>
		/// Cookie from IConnectionPoint.Advise; the provider passes it to Unadvise to detach this
		/// sink.
		/// </summary>
		public int m_dwCookie;

		public void OnStartAcquireImage()
		{
			if (m_OnStartAcquireImageDelegate != null)
			{
				m_OnStartAcquireImageDelegate();
			}
		}

		public void OnAcquireImage(int imageIndex, int imageCount)
		{
			if (m_OnAcquireImageDelegate != null)
			{
				m_OnAcquireImageDelegate(imageIndex, imageCount);
			}
		}

		/// <summary>
		/// error and errMsg reach the handler exactly as received; this sink does not inspect them.
		/// </summary>
		public void OnStopAcquireImage(bool error, string errMsg)
		{
			if (m_OnStopAcquireImageDelegate != null)
			{
				m_OnStopAcquireImageDelegate(error, errMsg);
			}
		}

		internal ICameraReferenceImageEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStartAcquireImageDelegate = null;
			m_OnAcquireImageDelegate = null;
			m_OnStopAcquireImageDelegate = null;
		}
	}
}
