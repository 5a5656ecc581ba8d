/*
 * Manual test page for outgoing messages. Each button passes its trimmed text boxes to one sender:
 * SMPP, SNPP or SMTP through a shared protocol object, FreeSMTP.send, or a fax object. It then
 * writes a script alert with the true or false outcome.
 */
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System;

public partial class test : System.Web.UI.Page
{
    /// <summary>
    /// A new instance is created with each page object, so every request gets its own.
    /// </summary>
    private Raltatix.Web.Protocol protocol = new Raltatix.Web.Protocol();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void cmdSMPP_Click(object sender, EventArgs e)
    {
        bool isSend = protocol.SMPP(smppServerName.Text.Trim(), smppUserId.Text.Trim(), smppPassword.Text.Trim(), smppAddress.Text.Trim(), smppMessage.Text.Trim(), smppSystemType.Text.Trim());

        // The bool formats as True or False, so the alert reads send True or send False.
        Response.Write(string.Format("<script language='javascript'>alert('send {0}')</script>", isSend));

    }
    protected void cmdSNPP_Click(object sender, EventArgs e)
    {
        bool isSend = protocol.SNPP(snppServerName.Text.Trim(), snppCallerId.Text.Trim(),snppPagerId.Text.Trim(), snppMessage.Text.Trim());

        Response.Write(string.Format("<script language='javascript'>alert('send {0}')</script>", isSend));
    }
    protected void cmdSMTP_Click(object sender, EventArgs e)
    {
          bool isSend = protocol.SMTP(txtFrom.Text.Trim(), txtTo.Text.Trim(), txtSubject.Text.Trim(), txtBody.Text.Trim());

        Response.Write(string.Format("<script language='javascript'>alert('send {0}')</script>", isSend));
    }
    protected void cmdFreeSMTP_Click(object sender, EventArgs e)
    {
        bool isSend =false;
        // FreeSMTP.send returns no result, so success means it did not throw; any exception leaves
        // isSend false.
        try
        {

        Raltatix.Web.FreeSMTP.send(txtFreeFrom.Text.Trim(), txtFreeTo.Text.Trim(), txtFreeSubject.Text.Trim(), txtFreeBody.Text.Trim(), txtFreeServer.Text.Trim());
        
        isSend = true;
        }
        catch
        {}

        Response.Write(string.Format("<script language='javascript'>alert('send {0}')</script>", isSend));
    }
    protected void cmdFax_Click(object sender, EventArgs e)
    {
        Raltatix.Web.DITFaxman faxobj = new Raltatix.Web.DITFaxman();
        // The selected cover page value is passed as is, with no trimming.
        bool send = faxobj.Send(txtFaxNumber.Text.Trim(), txtRecipName.Text.Trim(), txtComments.Text.Trim(), ddlCoverpage.SelectedValue);

        Response.Write(string.Format("<script language='javascript'>alert('send {0}')</script>",send));
    }
}
