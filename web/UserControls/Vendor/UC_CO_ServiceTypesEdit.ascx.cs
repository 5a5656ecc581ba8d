/*
 * Provides the edit form for one service type record. On the first request it sets up the return
 * button and, when the request carries a ServiceTypeID, fills the name and description boxes from
 * that stored row. The ID is kept in ViewState so that it survives postbacks. On save, it rejects
 * a name already used by another row, then updates the row when the ID is positive or inserts a
 * new one.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;
using Raltatix.Tool;

using Raltatix.Model;

public partial class UserControls_Vendor_UC_CO_ServiceTypesEdit : Raltatix.Web.BasePage {
	/// <summary>
	/// The permission key is checked in OnInit together with the save button.
	/// </summary>
	private const string currentPagePermissionName = "Vendor/UC_CO_ServiceTypes";
	public int ServiceTypeID
	{
		get { return Format.GetIntByObject(ViewState["ServiceTypeID"]); }
		set { ViewState["ServiceTypeID"] = value; }
	}

	#region 事件

		/// <summary>
		/// The permission check runs before base initialisation.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//检查权限
			IsPermissionToVisit(currentPagePermissionName, cmdStore); 
			
			base.OnInit(e); 
		}
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// This runs only on the first request; on postbacks the text boxes keep the values the
			// user posted.
			if(!IsPostBack)
			{
				//返回按钮的代码
				if(null != Request.UrlReferrer)
				{
					// The return button goes back to the referring page; the URL is
					// JavaScript-encoded so it fits inside the single-quoted script string.
					this.cmdReturn.Attributes.Add("onclick","window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
				}
				else
				{
					// With no referrer, the button is relabelled Close and closes the window
					// instead.
					this.cmdReturn.Value = "Close";
					this.cmdReturn.Attributes.Add("onclick","self.close();");
				}

				
				if(Request.Params["ServiceTypeID"] != null)
				{
					ServiceTypeID = Format.GetIntByObject(Request.Params["ServiceTypeID"]);
				}

				
				// An ID of zero or less means a new record, so the fields stay empty.
				if(ServiceTypeID > 0)
				{
					DataView dv = Raltatix.Web.Web_CO_ServiceTypes.GetDataByPK(ServiceTypeID);
					if(dv != null && dv.Count > 0)
					{
						this.txtModelTypeName.Text = Format.GetStringByObject(dv[0]["ServiceTypeName"]);
						
						this.txtDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
						
					}
				}
			}
		}
	#endregion

	#region 方法

		protected void cmdStore_Click(object sender, System.EventArgs e)
		{
			if (Page.IsValid)
			{
				//得到数据模型
				CO_ServiceTypesModel ServiceTypeModel = new CO_ServiceTypesModel();
				ServiceTypeModel.ServiceTypeID		= ServiceTypeID;
				ServiceTypeModel.ServiceTypeName		= this.txtModelTypeName.Text.Trim();
				ServiceTypeModel.Description		= this.txtDescription.Text.Trim();

				//检查重名问题
				string checkString = string.Format("upper(ServiceTypeName) = upper('{0}') and ServiceTypeID <> {1} and ServiceTypeID > 0",
					Sql.FilterSelectString(this.txtModelTypeName.Text.Trim()), ServiceTypeID);
				// The name is compared case-insensitively against every other row; for example,
				// editing ID 5 named "Repair" ignores row 5 but matches another row named
				// "REPAIR".
				DataView dvCount = this.GetDataViewFromDataSet(
					GetService.SelectByParameters("1", "CO_ServiceTypes", checkString));
				if(dvCount != null && dvCount.Count > 0)
				{
					GenerateClientAlerm(this.Page, "Error: Values Already Exist.", false);
					return;
				}

				// A positive ID means this is an existing row to update; otherwise a new row is
				// inserted.
				if(ServiceTypeID > 0)
				{
					//修改数据模型的内容
					bool bSucc = Raltatix.Web.Web_CO_ServiceTypes.Update(ServiceTypeModel);
					if(bSucc == false)
					{
						GenerateClientAlerm(this.Page, "Warning: Saved Unsuccessfully.", false);
					}
					else
					{
						GenerateClientAlerm(this.Page, "Success: Value(s) Added.");
					}
				}
				else
				{
					//增加数据模型的内容
					ServiceTypeID = Raltatix.Web.Web_CO_ServiceTypes.Insert(ServiceTypeModel);
					// The new ID is stored in ViewState, so a later save on this page updates that
					// row instead of inserting another; a value of zero or less means the insert
					// failed.
					if(ServiceTypeID <= 0)
					{
						GenerateClientAlerm(this.Page, "Warning: Saved Unsuccessfully.", false);
					}
					else
					{
						GenerateClientAlerm(this.Page, "Success: Value(s) Added.");
					}
				}
			}
		}
	#endregion
}
