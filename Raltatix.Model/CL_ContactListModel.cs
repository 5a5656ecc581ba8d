namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class CL_ContactListModel
    {
        public int ContactID { get; set; }
        public string ContactType { get; set; }
        public string ContactSubType { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public string Specialty { get; set; }
        public int BusinessUnitID { get; set; }
        public string Location { get; set; }
        public string Pager { get; set; }
        public string MobilePhone { get; set; }
        public string Fax { get; set; }
        public string CompanyName { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneOffice { get; set; }
        public string Ext { get; set; }
        public string OfficeAddressLine1 { get; set; }
        public string OfficeAddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string MailStop { get; set; }
        public string URL { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string Notes { get; set; }
    }
}
