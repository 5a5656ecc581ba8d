/*
 * Implements ILicenseService by forwarding each call to one LicenseService.Service web-service
 * proxy shared by the whole application domain. The proxy is built on first use with the
 * LicenseServiceUrl app setting, the process's default credentials and a cookie container. Because
 * the proxy and its cookies are static, a Login by one caller affects later calls made through the
 * same proxy by any caller. Results come back from the service unchanged, except the two-argument
 * GetProbationDays, which gives an empty string when login fails.
 */
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Net;


/// <summary>
///MyLicenseService 的摘要说明
/// </summary>

namespace Raltatix.Web
{
    public class MyLicenseService : ILicenseService
    {
        /// <summary>
        /// Static field, so every instance and request shares one proxy.
        /// </summary>
        static LicenseService.Service _LicenseServices = null;
        static LicenseService.Service LicenseServices
        {
            get
            {
                // Built only on first access; every later call reuses the same proxy and its
                // settings, so a change to LicenseServiceUrl takes effect only after the
                // application restarts.
                if (_LicenseServices == null)
                {
                    _LicenseServices = new LicenseService.Service();
                    _LicenseServices.Url = ConfigurationManager.AppSettings["LicenseServiceUrl"];
                    _LicenseServices.UseDefaultCredentials = true;
                    // The container keeps the cookies the service returns and sends them back on
                    // later calls through this shared proxy.
                    _LicenseServices.CookieContainer = new CookieContainer();
                }
                return _LicenseServices;
            }
        }

        public bool Login(string userName, string password)
        {
            return LicenseServices.Login(userName, password);
        }

        public string GetSystemLicense(int productType, string company, string license, string cpuSerialNumber, string setupDate)
        {
            // Forwards to the service's GetLicenseByUserID with the arguments in the same order.
            return LicenseServices.GetLicenseByUserID(productType, company, license, cpuSerialNumber, setupDate);
        }

        /// <summary>
        /// 获取试用期限
        /// </summary>
        /// <returns></returns>
        public string GetProbationDays(string userName, string password)
        {
            string _result = string.Empty;
            // A failed login skips the service call and returns string.Empty, so callers cannot
            // tell this from an empty answer.
            if (Login(userName, password))
            {
                _result = LicenseServices.GetProbationDays();
            }
            return _result;
        }
        //获取最近的试用期限
        public string GetProbationDays()
        {
            // Makes no login of its own; it runs with whatever cookies earlier calls left in the
            // shared container.
            return LicenseServices.GetProbationDays();
        }

        /// <summary>
        /// 注销注册
        /// </summary>
        /// <param name="ProductType"></param>
        /// <param name="Company"></param>
        /// <param name="License"></param>
        /// <returns></returns>
        public bool LogoutRegister(int ProductType, string Company, string License)
        {
            return LicenseServices.LogoutRegister(ProductType, Company, License);
        }

        /// <summary>
        /// 判断服务器端是否存在该license
        /// </summary>
        /// <param name="cpuSerial"></param>
        /// <param name="license"></param>
        /// <param name="setupDate"></param>
        /// <returns></returns>
        public bool IsRegister(string cpuSerial, string license, string setupDate)
        {
            return LicenseServices.IsRegister(cpuSerial, license, setupDate);
        }
        /// <summary>
        /// 通过明码获取用户数
        /// </summary>
        /// <param name="license"></param>
        /// <returns></returns>
        public string GetUserNumber(string license)
        {
            return LicenseServices.GetUserNumber(license);
        }
    }
}
