/*
 * Supplies a template that adds one input control, with the stored ID, to the container each time
 * it is instantiated. The control is a check box when oneOrMore is true and a radio button
 * otherwise.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Raltatix.Web
{
    public class SelectedFiled : ITemplate
    {
        private bool oneOrMore;

        public SelectedFiled(bool oneOrMore,string ID)
        {
            this.oneOrMore = oneOrMore;
            this.ID = ID;
        }

        public HtmlInputControl HtmlInputControl
        {
            get { return _HtmlInputControl; }
            set { _HtmlInputControl = value; }
        }
        string ID = "";
        private HtmlInputControl _HtmlInputControl;
        /// <summary>
        /// Replaces HtmlInputControl on every call, so the property refers to the control created
        /// most recently.
        /// </summary>
        public void InstantiateIn(Control container)
        {
            if (oneOrMore) { HtmlInputControl = new HtmlInputCheckBox(); }
            else { HtmlInputControl = new HtmlInputRadioButton(); }

            HtmlInputControl.ID = ID;
            container.Controls.Add(HtmlInputControl);
        }
    }
}
