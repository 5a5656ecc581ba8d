/*
 * Acts as a GridView template that adds a Label to each cell. When the row binds, the label's text
 * comes from whichever handler is subscribed to BindingText, called with the row's DataRowView.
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
    public class RelateTextField : ITemplate
    {
        public delegate string GennerateText(object DataItem);
        GennerateText _bindingtext;
        /// <summary>
        /// Custom accessors over a multicast delegate. When several handlers are attached, all of
        /// them run, but only the last one's return value is shown.
        /// </summary>
        public event GennerateText BindingText
        {
            add { _bindingtext += value; }
            remove { _bindingtext -= value; }
        }

        public void InstantiateIn(Control container)
        {
            Label lbl = new Label();
            lbl.ID = "lblText";
            lbl.DataBinding += new EventHandler(lbl_DataBinding);
            container.Controls.Add(lbl);
        }

        private void lbl_DataBinding(object sender, EventArgs e)
        {
            string Text = "";
            Label lbl = (Label)sender;
            GridViewRow row = (GridViewRow)lbl.NamingContainer;
            // The cast requires rows bound to DataRowView items; other data sources throw here.
            object data = (DataRowView)row.DataItem;
            // With no subscriber, the label is set to an empty string.
            if (_bindingtext != null)
            {
                Text = _bindingtext(data);
            }
            lbl.Text = Text;
        }
    }
}
