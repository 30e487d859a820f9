/*
 * Receives ICameraDetectorEvents callbacks from the COM source and forwards each to its stored
 * delegate when one is set. The provider fills one delegate per instance, so the other two
 * callbacks reaching this sink do nothing.
 */
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ICameraDetectorEvents_SinkHelper : ICameraDetectorEvents
	{
		public ICameraDetectorEvents_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;

		public ICameraDetectorEvents_StateChangedEventHandler m_StateChangedDelegate;

		public ICameraDetectorEvents_AcquisitionStateChangedEventHandler m_AcquisitionStateChangedDelegate;

		/// <summary>
		/// Written by IConnectionPoint.Advise; Unadvise needs this value to detach the sink. It
		/// stays zero until Advise succeeds.
		/// </summary>
		public int m_dwCookie;

		public void InsertionStateChanged(enInsertionState val)
		{
			if (m_InsertionStateChangedDelegate != null)
			{
				m_InsertionStateChangedDelegate(val);
			}
		}

		public void StateChanged(enCameraState val)
		{
			if (m_StateChangedDelegate != null)
			{
				m_StateChangedDelegate(val);
			}
		}

		public void AcquisitionStateChanged(enCameraAcquisitionState val)
		{
			if (m_AcquisitionStateChangedDelegate != null)
			{
				m_AcquisitionStateChangedDelegate(val);
			}
		}

		internal ICameraDetectorEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_InsertionStateChangedDelegate = null;
			m_StateChangedDelegate = null;
			m_AcquisitionStateChangedDelegate = null;
		}
	}
}
