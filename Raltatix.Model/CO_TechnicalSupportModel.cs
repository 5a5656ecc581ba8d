namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class CO_TechnicalSupportModel
    {
        public int TechnicalSupportID { get; set; }
        public int ProductID { get; set; }
        public string CustomerIdentificationNumber { get; set; }
        public string WebLink { get; set; }
        public string LoginID { get; set; }
        public string Password { get; set; }
        public string CompanyCode { get; set; }
        public string SupportType { get; set; }
        public string SupportCode { get; set; }
        public string SLA { get; set; }
        public string SupportDescription { get; set; }
        public string Notes { get; set; }
        public int ContactorID { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
    }
}
