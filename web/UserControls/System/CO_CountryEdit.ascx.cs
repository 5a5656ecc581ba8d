/*
 * Edits one country record. On the first request Page_Load reads the ID query parameter into view
 * state. It then loads that row through Web_CO_Country and fills the three text boxes. It also
 * points the Return button at the referring page, or turns it into a Close button when there is no
 * referrer. On postback cmdStore_Click builds a CO_CountryModel from the trimmed inputs and
 * rejects a name already used by another record. It then updates when iID is positive and inserts
 * otherwise, keeping the new ID so later clicks update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Tool;
using Raltatix.Web;
using Raltatix.Model;

public class UserControls_System_CO_CountryEdit : BasePage
{
    private string tableName = "CO_Country";
    private const string currentPagePermissionName = "";

    protected TextBox txtName;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtSymbol;
    protected TextBox txtDescription;
    protected Button cmdStore;
    protected HtmlInputButton cmdReturn;

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdStore);
        base.OnInit(e);
    }

    public int iID
    {
        // Kept in view state because Page_Load sets it only on the first request, while
        // cmdStore_Click reads it on postbacks.
        get { return Format.GetIntByObject(ViewState["iID"]); }
        set { ViewState["iID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer != null)
            {
                // JavaScriptStringEncode escapes the referrer so it can sit inside the
                // single-quoted script literal.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            //init controls
            if (iID > 0)
            {
                // If no row comes back the boxes stay empty but iID stays positive, so a store
                // click still takes the update path.
                DataView dv = Web_CO_Country.GetDataByPK(iID);
                if (dv != null && dv.Count > 0)
                {
                    txtName.Text = Format.GetStringByObject(dv[0]["Name"]);
                    txtSymbol.Text = Format.GetStringByObject(dv[0]["Symbol"]);
                    txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
        {
            return;
        }

        CO_CountryModel model = new CO_CountryModel();
        model.Name = txtName.Text.Trim();
        model.Description = txtDescription.Text.Trim();
        // The symbol is stored in upper case, so " us " becomes "US".
        model.Symbol = txtSymbol.Text.Trim().ToUpper();

        model.ID = iID;

        // This is a case-insensitive name match against other records with positive IDs. For a new
        // record iID is 0, so any existing row with a positive ID and the same name blocks the
        // insert.
        string condition = string.Format("upper(Name) = upper('{0}') and ID <> {1} and ID > 0",
            Sql.FilterSelectString(txtName.Text.Trim()), iID);
        DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByParameters("1", "CO_Country", condition));
        if (dv != null && dv.Count > 0)
        {
            base.GenerateClientAlerm(this.Page, "Error: Values Already Exist.");
            return;
        }

        if (iID > 0)
        {
            bool ret = Web_CO_Country.Update(model);
            if (ret)
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("update_successfully"));
            }
            else
            {
                base.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("update_unsuccessfully"));
            }
        }
        else
        {
            // Writing the returned ID back means a second click updates this row instead of
            // inserting it again.
            iID = Web_CO_Country.Insert(model);
            if (iID > 0)
            {
                base.GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_successfully"));
            }
            else
            {
                base.GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_unsuccessfully"));
            }
        }
    }
}
