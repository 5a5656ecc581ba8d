namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class CO_ProductKeysModel
    {
        public int ProductKeyID { get; set; }
        public int ProductID { get; set; }
        public string ProductCode { get; set; }
        public string Description { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string ProductKey { get; set; }
        public string Notes { get; set; }
        public int CreatedBy { get; set; }
        public int ModifiedBy { get; set; }
    }
}
