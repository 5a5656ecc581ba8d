namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class CO_DocumentationsModel
    {
        public int DocumentationID { get; set; }
        public string DocumentName { get; set; }
        public int FoldTypeID { get; set; }
        public int RelatedID { get; set; }
        public string Note { get; set; }
        public byte[] Documentation { get; set; }
    }
}
