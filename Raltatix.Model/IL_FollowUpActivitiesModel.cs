namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class IL_FollowUpActivitiesModel
    {
        public int ID { get; set; }
        public int IssueDetailID { get; set; }
        public string ActivityTitle { get; set; }
        public string ActivityStatus { get; set; }
        public bool Alert { get; set; }
        public DateTime AlertDate { get; set; }
        public string AlertMessage { get; set; }
        public int AssignedBy { get; set; }
        public int AssignedToID { get; set; }
        public int CompletedByID { get; set; }
        public string Description { get; set; }
        public DateTime ActualStartDate { get; set; }
        public DateTime ActualEndDate { get; set; }
        public DateTime PlannedStartDate { get; set; }
        public DateTime PlannedEndDate { get; set; }
        public string Notes { get; set; }
        public string NotifyTo { get; set; }
        public string Priority { get; set; }
        public string Recurrence { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }
    }
}
