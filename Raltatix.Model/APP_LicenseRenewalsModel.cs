namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class APP_LicenseRenewalsModel
    {
        public int RenewalID { get; set; }
        public int LicenseModelID { get; set; }
        public string LicenseTerm { get; set; }
        public string RenewalType { get; set; }
        public DateTime RenewedOn { get; set; }
        public decimal Amount { get; set; }
        public DateTime NextRenewalDate { get; set; }
        public int Unit { get; set; }
        public decimal MultiplyingFactor { get; set; }
        public string PONumber { get; set; }
        public string ContractID { get; set; }
        public string Notes { get; set; }
    }
}
