using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DataTech.FaxManNet;

/// <summary>
///DITFaxman 的摘要说明
/// </summary>

namespace Raltatix.Web
{
    public class DITFaxman
    {
        /// <summary>
        /// Sends the specified fax number.
        /// </summary>
        /// <param name="faxNumber">传真号码.</param>
        /// <param name="name">传真名称</param>
        /// <param name="comments">传真内容</param>
        /// <param name="coverpage">发送封面</param>
        /// <returns></returns>
        public bool Send(string faxNumber, string name, string comments, string coverpage)
        {
            // Any failure, such as an unreachable fax device, is reported only as false.
            try
            {
                FaxMan client = new FaxMan();

                Fax fax = new Fax();
                //接受方传真号码
                fax.FaxNumber = faxNumber;
                fax.Name = name;
                fax.Comments = comments;
                //封面页面
                fax.Coverpage = coverpage;

                client.SendFax(fax);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
