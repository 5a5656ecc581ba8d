/*
 * Carries one HD_Diagrams row between the HD_Diagrams data class and its callers, one property per
 * column. Each property is a plain get/set over a private field with no checks or conversions.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace Raltatix.Data.HelpDesk
{
    public class HD_DiagramsModel
    {
        private int _id;
        private string _name;
        private string _description;
        private string _notes;
        private string _documents;
        private string _type;
        private string _documentstatus;
        /// <summary>
        /// The two DateTime fields are value types, so a model that was never filled reads as
        /// DateTime.MinValue rather than null. HD_Diagrams.SelectByPK returns exactly such a model
        /// when no row matches.
        /// </summary>
        private DateTime _createddate;
        private string _createdby;
        private DateTime _updateddate;
        private string _updatedby;

        /// <summary>
        /// ID stays 0 until set. HD_Diagrams.Add returns the new key but does not store it here, so
        /// callers must assign it themselves before updating or deleting.
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }
        public string Documents
        {
            get { return _documents; }
            set { _documents = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string DocumentStatus
        {
            get { return _documentstatus; }
            set { _documentstatus = value; }
        }
        public DateTime CreatedDate
        {
            get { return _createddate; }
            set { _createddate = value; }
        }
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        public DateTime UpdatedDate
        {
            get { return _updateddate; }
            set { _updateddate = value; }
        }
        public string UpdatedBy
        {
            get { return _updatedby; }
            set { _updatedby = value; }
        }
    }
}
