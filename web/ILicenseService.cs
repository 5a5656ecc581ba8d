using System.Web;

namespace Raltatix.Web
{
    /// <summary>
    /// Covers login, license issue and check, trial days, deregistration and contract number lookup
    /// by license.
    /// </summary>
    public interface ILicenseService
    {
        bool Login(string userName, string password);

        string GetSystemLicense(int productType, string company, string license, string cpuSerialNumber, string setupDate);

        string GetProbationDays(string userName, string password);

        string GetProbationDays();

        /// <param name="ProductType"></param>
        /// <param name="Company"></param>
        /// <param name="License"></param>
        /// <returns></returns>
        bool LogoutRegister(int ProductType, string Company, string License);

        /// <summary>
        /// 检验注册码
        /// </summary>
        /// <param name="cpuSerial">CPU序列号</param>
        /// <param name="license">注册码</param>
        /// <param name="setupDate">安装日期</param>
        /// <returns></returns>
        bool IsRegister(string cpuSerial, string license, string setupDate);
        

        /// <summary>
        /// 通过注册码找合约表
        /// </summary>
        /// <param name="license">注册码</param>
        /// <returns></returns>
        string GetUserNumber(string license);
    }
}
