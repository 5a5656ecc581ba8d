using System;

using Raltatix.Data;
using Raltatix.Service;
using Raltatix.Tool;

using System.Data;
using System.Collections;
using System.IO;

namespace Raltatix.Web
{
    /// <summary>
    /// Observer that emails issue follow-up alerts due on the given day and clears their pending
    /// flag once sent.
    /// </summary>
    public class WebILFollowUpActivities : IObserver
    {
        protected MailClass myMail;

        protected string tableName;
        protected string logFile;

        public WebILFollowUpActivities()
        {
            myMail = new MailClass();

            tableName = "IL_FollowUpActivities";
        }
        /// <summary>
        /// Loads every follow-up still flagged IsSystemSend = 1. Rows whose alert is off or not due
        /// today stay flagged and are checked again on the next call.
        /// </summary>
        public void Alert(DateTime dt)
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();

            string strText = string.Format(@"
select act.*, det.IssueName
From IL_FollowUpActivities act
left join IL_IssueDetails det on act.IssueDetailID = det.ID
where act.IsSystemSend = 1
");
            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByText(strText));

            if (dv != null && dv.Count > 0)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    bool isOk = SendMail(dv[i], dt);
                    if (isOk)
                    {
                        // Only a successful send bumps AlertSendTime and clears IsSystemSend, so a
                        // failed send is retried on a later call.
                        int alertSendTime = Raltatix.Tool.Format.GetIntByObject(dv[i]["AlertSendTime"]);

                        Hashtable ht = new Hashtable();
                        ht["AlertSendTime"] = ++alertSendTime;
                        ht["IsSystemSend"] = 0;

                        svc.UpdateByText(Sql.GetUpdateSql(tableName, ht, string.Format("ID = {0}",dv[i]["ID"])));
                    }
                }
            }
        }

        private bool SendMail(DataRowView drv,DateTime today)
        {
            bool isOk = false;

            bool isSendMail = Raltatix.Tool.Format.GetBoolByObject(drv["Alert"]);
            if (isSendMail)
            {
                // TotalDays is truncated toward zero, so AlertDate counts as due anywhere strictly
                // within one day either side of today's midnight. For example, -0.5 days gives 0
                // and is sent.
                int diffDay = ((int)Raltatix.Tool.Format.GetDateTimeByObject(drv["AlertDate"]).Subtract(today.Date).TotalDays);
                if (diffDay.Equals(0))
                {
                    string notifyTo = Raltatix.Tool.Format.GetStringByObject(drv["NotifyTo"]);
                    if (notifyTo.Length > 0)
                    {
                        string AlertMessage = Raltatix.Tool.Format.GetStringByObject(drv["AlertMessage"]);

                        string templateFile = SystemStringSingleton.Instance.IssueEmailNotification;
                        string emailContent = AlertMessage;
                        // Without an existing template file, the raw AlertMessage is sent as the
                        // body.
                        if (templateFile.Length > 0 && File.Exists(templateFile))
                        {
                            // Template field names differ from the columns: IssueTitle is filled
                            // from IssueName and Status from ActivityStatus.
                            Hashtable ht = new Hashtable();
                            ht["IssueTitle"] = Raltatix.Tool.Format.GetStringByObject(drv["IssueName"]);
                            ht["ActivityTitle"] = Raltatix.Tool.Format.GetStringByObject(drv["ActivityTitle"]);
                            ht["Status"] = Raltatix.Tool.Format.GetStringByObject(drv["ActivityStatus"]);
                            ht["Priority"] = Raltatix.Tool.Format.GetStringByObject(drv["Priority"]);
                            ht["AlertMessage"] = AlertMessage;

                            StringReplace sr = new StringReplace(templateFile);
                            emailContent = sr.GetNewString(ht);
                        }

                        isOk = myMail.Send(notifyTo, "Issue Management - Follow Up Activity", emailContent);

                        // The outcome is logged only when a log file path is configured.
                        string logFile = SystemStringSingleton.Instance.LogFilePath;
                        if (logFile.Length > 0)
                        {
                            string str = string.Format("Follow Up Activities (ID: {0}) auto send email to {1} {2}.", drv["ID"], notifyTo, isOk ? "successfully" : "unsuccessfully");
                            ExceptionLog.WriteLog(str, logFile);
                        }
                    }
                }
            }

            return isOk;
        }
    }
}
