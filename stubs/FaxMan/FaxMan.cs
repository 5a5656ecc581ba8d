// Stand-in for the fax component (a library that drives a fax modem, which this machine lacks):
// the members Raltatix.Web.DITFaxman calls. With no modem attached every fax is refused.
using System;

namespace DataTech.FaxManNet
{
    public class Fax
    {
        public string FaxNumber { get; set; }
        public string Name { get; set; }
        public string Comments { get; set; }
        public string Coverpage { get; set; }
    }

    public class FaxMan
    {
        public void SendFax(Fax fax)
        {
            throw new InvalidOperationException("No fax modem is attached; the fax to " + fax.FaxNumber + " was not sent.");
        }
    }
}
