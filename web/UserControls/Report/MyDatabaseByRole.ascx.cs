/*
 * Shows three DBA role counts for one user. On the first load, when iUserID is positive,
 * MyDatabaseByRole.GetData is queried for that user. The PrimaryDBA, SecondaryDBA and TertiaryDBA
 * values of the first result are written into three labels.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Raltatix.Bll;
using Raltatix.Web;
using Raltatix.Tool;

public partial class Report_MyDatabaseByRole : BasePage
{
    #region properties
    public int iUserID
    {
        get
        {
            // iUserID is kept only in view state, so it must be set through this property before
            // it is positive.
            return Raltatix.Tool.Format.GetIntByObject( ViewState[ "iUserID" ] );
        }
        set
        {
            ViewState[ "iUserID" ] = value;
        }
    }
    #endregion

    protected void Page_Load( object sender, EventArgs e )
    {
        // With a user ID of zero or below, nothing is queried and the labels keep their markup
        // text.
        if ( !IsPostBack && iUserID > 0 )
        {
            MyDatabaseByRole oMyDatabaseByRole = new MyDatabaseByRole();
            List<MyDatabaseByRole> loMyDatabaseByRole = oMyDatabaseByRole.GetData( iUserID );
            // Only the first item is used; an empty list leaves the labels unchanged.
            if ( loMyDatabaseByRole.Count > 0 )
            {
                lblPrimaryNumber.Text = loMyDatabaseByRole[ 0 ].PrimaryDBA.ToString();
                lblSecondaryNumber.Text = loMyDatabaseByRole[ 0 ].SecondaryDBA.ToString();
                lblTertiaryNumber.Text = loMyDatabaseByRole[ 0 ].TertiaryDBA.ToString();
            }
        }
    }
}
