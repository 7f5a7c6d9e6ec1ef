// Stand-in for the licence web-service proxy ScaleDataGather.ServiceReference1.ZaltarixWebService
// (a SOAP web reference), outside code that cannot be had here. Written from its callers
// (FrmBanner.cs, SerialFrm.cs). It is a licence server that always refuses: every call throws
// WebException, as an unreachable server does, so the callers fall back to their local checks.
using System;
using System.Net;

namespace ScaleDataGather.ServiceReference1
{
    public class ZaltarixWebService
    {
        public ZaltarixWebService()
        {
        }

        public int Overdue(string mac)
        {
            throw Refused();
        }

        public int SerialActivation(string mac, string serial)
        {
            throw Refused();
        }

        public bool IsHasSerialNO(string mac)
        {
            throw Refused();
        }

        public string GetUserSerial(string mac)
        {
            throw Refused();
        }

        public DateTime GetUserDate(string mac)
        {
            throw Refused();
        }

        private static WebException Refused()
        {
            return new WebException("The licence server refused the request.", WebExceptionStatus.ConnectFailure);
        }
    }
}
