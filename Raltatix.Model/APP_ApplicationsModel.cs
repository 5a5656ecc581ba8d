namespace Raltatix.Model
{
    using System;
    /// <summary>
    /// Plain property bag; the table class sends every property, in this order, as a parameter
    /// of its Insert and Update procedures.
    /// </summary>
    public class APP_ApplicationsModel
    {
        public int APPID { get; set; }
    }
}
