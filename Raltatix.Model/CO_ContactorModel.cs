namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class CO_ContactorModel
    {
        public int ContactorID { get; set; }
        public int ContactorTypeID { get; set; }
        public string OrganizationName { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zip { get; set; }
        public string Division { get; set; }
        public string Group { get; set; }
        public string Email { get; set; }
        public string Pager { get; set; }
        public string URL { get; set; }
        public string PhoneOfficeAndExtension { get; set; }
        public string Phone1 { get; set; }
        public string Ext1 { get; set; }
        public string Phone2 { get; set; }
        public string Ext2 { get; set; }
        public int ServiceType { get; set; }
        public bool Prequalified { get; set; }
        public DateTime PrequalifiedOn { get; set; }
        public DateTime NextReviewDate { get; set; }
        public string Status { get; set; }
        public DateTime StatusDate { get; set; }
        public string License { get; set; }
        public string TIN { get; set; }
        public string Rating { get; set; }
        public string Notes { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
    }
}
