/*
 * Creates or edits a state record. First load binds the country list and, for a positive ID, fills
 * the form from Web_CO_State.GetDataByPK. Save builds a CO_StateModel and rejects a name already
 * used in the same country. It then updates when iID is positive and inserts otherwise, keeping
 * the new ID in view state so later saves update it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Model;
using Raltatix.Data;
using Raltatix.Service;
using Raltatix.Web;

public partial class UserControls_System_UC_StateEdit : BasePage
{
    /// <summary>
    /// Permission is checked under the state list page's name.
    /// </summary>
    private const string currentPagePermissionName = "System/UC_StateList";

    /// <summary>
    /// Passed by reference so the permission check can set it.
    /// </summary>
    private bool isDelete = true;
    
    /// <summary>
    /// Record ID kept in view state; any value not greater than zero means a new state.
    /// </summary>
    public int iID
    {
        get
        {
            return Format.GetIntByObject(ViewState["iID"]);
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdStore, ref isDelete);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            // Countries must be bound before InitDropDownList selects the stored CountryID.
            Web_CO_Country.BindDropDownList(ddlCountry);
             
            if ((Request.Params["ID"] != null))
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }

            if (iID > 0)
            {
                DataView dv = Web_CO_State.GetDataByPK(iID);
                if (dv != null && dv.Count > 0)
                {
                    txtName.Text = Format.GetStringByObject(dv[0]["Name"]);
                    Format.InitDropDownList(ddlCountry, "", Format.GetStringByObject(dv[0]["CountryID"]));
                    txtAbbreviation.Text = Format.GetStringByObject(dv[0]["Abbreviation"]);
                    txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            CO_StateModel state = new CO_StateModel();
            state.Name = txtName.Text.Trim();
            state.Description = txtDescription.Text.Trim();
            // Abbreviations are stored in upper case.
            state.Abbreviation = txtAbbreviation.Text.Trim().ToUpper();
            state.CountryID = Format.GetIntByObject(ddlCountry.SelectedValue);
            state.ID = iID;
            // A clash is the same name, compared case-insensitively, in the same country,
            // excluding this record. Editing ID 5 in country 1 gives "... ID <> 5 and ID > 0 and
            // CountryID = 1"; a new state has ID 0.
            string filter =string.Format( "upper(Name) = upper('{0}') and ID <> {1} and ID > 0 and CountryID = {2}",
                Sql.FilterSelectString(state.Name), state.ID,state.CountryID);

            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", "CO_State", filter));
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Values Already Exist.", false);
                return;
            }
            if (iID > 0)
            {
               
                bool isSuccess=Web_CO_State.Update(state);
                if (isSuccess)
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("update_successfully"));
                    
                }
                else
                {
                    GenerateClientAlerm(Page, ProjectTextFactory.GetValueByTag("update_unsuccessfully"));
                }
            }
            else
            {
                // The stored result makes later saves on this page updates; 0 or less reports
                // failure.
                iID = Web_CO_State.Insert(state);
                if (iID > 0)
                {
                    GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_successfully"));
                    
                }
                else
                {
                    GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_unsuccessfully")); 
                }
            }
            
            
        }
    }
}
