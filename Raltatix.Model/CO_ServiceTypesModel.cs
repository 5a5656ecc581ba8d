namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class CO_ServiceTypesModel
    {
        public int ServiceTypeID { get; set; }
        public string ServiceTypeName { get; set; }
        public string Description { get; set; }
    }
}
