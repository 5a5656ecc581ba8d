namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class APP_ArchitectureModel
    {
        public int ID { get; set; }
        public string ArchitectureType { get; set; }
        public string SubType { get; set; }
        public string Detail { get; set; }
        public string DevelopmentPlatform { get; set; }
        public string PlatformVersion { get; set; }
        public string SDK { get; set; }
        public string Notes { get; set; }
        public int CreatedBy { get; set; }
        public int UpdatedBy { get; set; }
    }
}
