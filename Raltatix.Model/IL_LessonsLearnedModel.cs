namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class IL_LessonsLearnedModel
    {
        public int ID { get; set; }
        public int IssueDetailID { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Recommendations { get; set; }
        public string Notes { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public int UpdatedBy { get; set; }
    }
}
