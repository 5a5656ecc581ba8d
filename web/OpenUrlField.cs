/*
 * Acts as a GridView template that puts one HtmlAnchor in each cell. When the row binds, the
 * anchor reads the row's DataRowView and shows "Edit" or the key column's value. Its onclick calls
 * the page's OpenUrl script with the URL pattern filled in with that key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;

namespace Raltatix.Web
{
    public class OpenUrlField : ITemplate
    {
        string _url = "Content.aspx?Page=Product/UC_ProductKeyView&amp;ProductKeyID={0}";
        string _keyfield = "";

        public void InstantiateIn(Control container)
        {
            HtmlAnchor anchor = new HtmlAnchor();
            anchor.ID = "ViewUrl";
            anchor.DataBinding += new EventHandler(anchor_DataBinding);
            container.Controls.Add(anchor);
        }

        private void anchor_DataBinding(object sender, EventArgs e)
        {
            HtmlAnchor anchor = (HtmlAnchor)sender;
            // Works only inside GridView rows bound to DataRowView items; any other container or
            // data item makes these casts throw.
            GridViewRow row = (GridViewRow)anchor.NamingContainer;
            DataRowView data = (DataRowView)row.DataItem;

            // The href points back to the current URL with "#" so the click stays on the page, and
            // the onclick script does the navigation.
            anchor.HRef = HttpContext.Current.Request.Url + "#";
            // Update mode shows the fixed text "Edit"; View mode shows the key value itself as the
            // link text.
            if (_type == FieldType.Update)
            {
                anchor.InnerText = "Edit";                
            }
            else {
                anchor.InnerText = Raltatix.Tool.Format.GetStringByObject(data[_keyfield]);
            }
            
            // The key value is escaped for use inside a single-quoted script literal.
            anchor.Attributes.Add("onclick", "OpenUrl('" + string.Format(_url, HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(data[_keyfield]))) + "')");
        }
        /// <summary>
        /// Url should hold a {0} placeholder. For example, with "Content.aspx?ID={0}" and a key of
        /// 42, the onclick becomes OpenUrl('Content.aspx?ID=42').
        /// </summary>
        public OpenUrlField(string Url, FieldType Type, string keyfield)
	    {
		    _url = Url;
            _type = Type;
            _keyfield = keyfield;
	    }

        private FieldType _type;
        public enum FieldType
        {
            View,
            Update
        }
    }
}
