// Stand-in for the licence web service proxy (a web reference to the maker's licence server,
// which cannot be had). It always refuses: no login, no licence, no trial days, no user count.
using System.Web.Services;
using System.Web.Services.Protocols;

namespace LicenseService
{
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol
    {
        public bool Login(string userName, string password)
        {
            return false;
        }

        public string GetLicenseByUserID(int productType, string company, string license, string cpuSerialNumber, string setupDate)
        {
            return string.Empty;
        }

        public string GetProbationDays()
        {
            return string.Empty;
        }

        public bool LogoutRegister(int productType, string company, string license)
        {
            return false;
        }

        public bool IsRegister(string cpuSerial, string license, string setupDate)
        {
            return false;
        }

        public string GetUserNumber(string license)
        {
            return string.Empty;
        }
    }
}
