namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class App_LicenseModelsModel
    {
        public int LicenseModelID { get; set; }
        public string ModelName { get; set; }
        public int ModelTypeID { get; set; }
        public int ContactorID { get; set; }
        public int ProductID { get; set; }
        public string SoftwareEdition { get; set; }
        public string Version { get; set; }
        public string ModelDescription { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
    }
}
