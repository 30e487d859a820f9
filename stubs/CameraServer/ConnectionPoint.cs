// Part of the plain stand-in for the camera's COM server (see Server.cs): the connection point
// through which its objects raise their events to the advised sinks.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CameraServer
{
    public class ConnectionPoint : IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private readonly Guid iid;
        private int lastCookie;

        public ConnectionPoint(Guid iid)
        {
            this.iid = iid;
        }

        public int SinkCount => sinks.Count;

        // Hands the point out as a COM wrapper, as COM would: the event providers release it with
        // Marshal.ReleaseComObject.
        public IConnectionPoint Find(Guid riid)
        {
            if (riid != iid)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            return (IConnectionPoint)Server.Wrap(this, Type.GetType("System.__ComObject"));
        }

        public void Raise(Action<object> call)
        {
            foreach (object sink in new List<object>(sinks.Values))
            {
                call(sink);
            }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
            {
                throw new COMException("Not advised: " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = iid;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = null;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            ppEnum = null;
        }
    }
}
