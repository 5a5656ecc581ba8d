/*
 * Maps a LicenseServiceType value to an ILicenseService implementation.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


/// <summary>
///LicenseServiceFactory 的摘要说明
/// </summary>

namespace Raltatix.Web
{
    public class LicenseServiceFactory
    {
        public static ILicenseService GetInstance(LicenseServiceType type)
        {
            ILicenseService licenseService;
            // MyLicenseService is the only handled case; any other value, such as an int cast to
            // the enum, gives null, so callers must check the result.
            switch (type)
            {
                case LicenseServiceType.MyLicenseService:
                    licenseService = new MyLicenseService();
                    break;
                default:
                    licenseService = null;
                    break;
            }
            return licenseService;
        }

        public enum LicenseServiceType
        {
            /// <summary>
            /// Set to 1 explicitly, so a stored or configured value of 1 selects MyLicenseService.
            /// </summary>
            MyLicenseService = 1
        }
    }
}
