/*
 * Sends a stored document to the browser as a file download on the first request. The numeric ID
 * query value selects DocumentName and Documentation from CO_Documentations. The bytes are written
 * in chunks under an attachment header. A missing or non-numeric ID, or an ID with no matching
 * row, instead produces script that shows an alert and closes the window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_UC_DocumentationDownload : Raltatix.Web.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.Page.EnableViewState = false;

            string tempId = Format.GetStringByObject(Request.QueryString["ID"]);
            long tempDocumentationId;

            // TryParse accepts only an integer, so only a parsed long is placed into the filter
            // text.
            if (tempId.Length > 0 && long.TryParse(tempId, out tempDocumentationId))
            {
                DataView tempDataView = GetDataViewFromDataSet(base.GetService.SelectByParameters("DocumentName,Documentation", "CO_Documentations", String.Format("DocumentationID = {0}", tempDocumentationId)));

                if (tempDataView != null && tempDataView.Count > 0)
                {
                    // URL-encoded so spaces and other characters in the name are safe inside the
                    // header value.
                    string tempFileName = HttpUtility.UrlEncode(Raltatix.Tool.Format.GetStringByObject(tempDataView[0]["DocumentName"]));

                    // The cast gives null when the column is not a byte array, and then neither a
                    // download nor an alert is produced.
                    byte[] tempContent = tempDataView[0]["Documentation"] as byte[];

                    if (tempContent != null)
                    {
                        Response.Clear();
                        Response.ContentType = "application/octet-stream";
                        Response.AddHeader("Content-Disposition", "attachment; filename=" + tempFileName);

                        int start = 0;
                        int bufferLength = 10000;
                        // With 25,000 bytes, three writes of 10,000, 10,000 and 5,000 are made,
                        // and Math.Min keeps the last chunk inside the array. Writing stops early
                        // if the client disconnects.
                        while (start < tempContent.Length && Response.IsClientConnected)
                        {
                            Response.OutputStream.Write(tempContent, start, Math.Min(bufferLength, tempContent.Length - start));
                            Response.Flush();
                            start += bufferLength;
                        }

                        // Closing the response and returning keeps any page markup from following
                        // the file bytes.
                        Response.Close();
                        return;
                    }
                }
                else
                {
                    this.GenerateClientJS(this.Page, "alert('No Data Found.'); self.close();");
                }
            }
            else
            {
                this.GenerateClientJS(this.Page, "alert('Query string has error.'); self.close();");
            }
        }
    }
}
