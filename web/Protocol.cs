using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using nsoftware.BribeNex;

/// <summary>
///Protocol 的摘要说明
/// </summary>

namespace Raltatix.Web
{
    public class Protocol
    {
        public Protocol()
        {
        }

        /// <summary>
        /// 通过SMTP发送电子邮件
        /// </summary>
        /// <param name="from">发件人 </param>
        /// <param name="to">收件人</param>
        /// <param name="subject">标题</param>
        /// <param name="body">内容</param>
        /// <param name="server">邮件服务器地址</param>
        /// <returns>
        /// false：发送失败
        /// true：发送成功
        /// </returns>
        public bool SMTP(string from, string to, string subject, string body, string server, string userId,string password)
        {
            // Every exception is caught and reported as false, so callers cannot tell a bad
            // address from a server failure.
            try
            {
                Smtp mail = new Smtp();
                //发件人的Email地址
                mail.From = @from;
                //邮件要发送的地址
                mail.SendTo = to;
                //邮件的标题
                mail.Subject = subject;
                //邮件的正文
                mail.MessageText = body;
                //邮件服务器的域名或IP地址
                mail.MailServer = server;
                mail.User = userId;
                mail.Password = password;

                mail.Send();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 通过SMTP发送电子邮件
        /// </summary>
        /// <param name="from">发件人 </param>
        /// <param name="to">收件人</param>
        /// <param name="subject">标题</param>
        /// <param name="body">内容</param>
        /// <returns>
        /// false：发送失败
        /// true：发送成功
        /// </returns>
        public bool SMTP(string from, string to, string subject, string body)
        {
            try
            {
                Smtp mail = new Smtp();
                //发件人的Email地址
                mail.From = @from;
                //邮件要发送的地址
                mail.SendTo = to;
                //邮件的标题
                mail.Subject = subject;
                //邮件的正文
                mail.MessageText = body;
                //邮件服务器的域名或IP地址
                mail.MailServer = "localhost";

                mail.Send();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 通过SNPP发送呼叫器消息
        /// </summary>
        /// <param name="ServerName">服务器文本框</param>
        /// <param name="CallerId">CallerId</param>
        /// <param name="PagerId">PagerID</param>
        /// <param name="Message">信息</param>
        /// <returns>
        /// false：发送失败
        /// true：发送成功
        /// </returns>
        public bool SNPP(string ServerName, string CallerId, string PagerId, string Message)
        {
            try
            {
                Snpp snppClient = new Snpp();

                // The runtime license has to be set before the component is used.
                snppClient.RuntimeLicense = "YOUR_BRIBENEX_RUNTIME_LICENSE";
                snppClient.About = string.Empty;

                // Firewall type none means the port setting has no effect.
                snppClient.Firewall.Port = 1080;
                snppClient.Firewall.FirewallType = FirewallTypes.fwNone;

                snppClient.ServerName = ServerName;             //Server Name
                snppClient.CallerId = CallerId;                 //CallerID
                snppClient.PagerId = PagerId;           //Destination PagerID
                // A newline is added to end the message text.
                snppClient.Message = Message + "\n";                 //message string

                snppClient.Send();
                snppClient.Disconnect();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 通过SMPP SPDU协议发送手机短消息
        /// </summary>
        /// <param name="ServerName">服务器文本框</param>
        /// <param name="userId">账号</param>
        /// <param name="password">密码</param>
        /// <param name="address">发送短信的接收方</param>
        /// <param name="message">message</param>
        /// <returns>
        /// false：发送失败
        /// true：发送成功
        /// </returns>
        public bool SMPP(string ServerName, string userId, string password, string address, string message, string systemType)
        {
            try
            {
                Smpp client = new Smpp();

                #region Runtime License
                client.RuntimeLicense = "YOUR_BRIBENEX_RUNTIME_LICENSE";
                client.About = string.Empty;
                #endregion

                #region connection properties
                client.Firewall.Port = 1080;
                client.Firewall.FirewallType = FirewallTypes.fwNone;

                // An empty server name falls back to localhost.
                client.SMPPServer = ServerName.Length > 0 ? ServerName : "localhost";     //Server address
                if (systemType.Length > 0) client.SystemType = systemType;               //System Type
                #endregion

                #region login
                // Connect logs in before the recipients and message are set.
                client.Connect(userId, password);               //login to server with username, pwd
                #endregion

                #region message
                // add recipient address fields
                client.Recipients.Add(new SMPPRecipient(address, 0));

                // Lowest priority and a null service type are sent for every message.
                client.MessagePriority = SmppMessagePriorities.mpePriority0;    //Message priority field
                client.ServiceType = SmppServiceTypes.stNULL;   //Service type field
                client.SendMessage(message);           //message string
                #endregion

                client.Disconnect();                            //done with session
                return true;
            }
            catch (BribeNexException)
            {
                return false;
            }
        }
    }
}
