/*
 * Builds SqlParameter objects of type SqlDbType.DateTime after checking the date against a fixed
 * range. The first overload throws when the date is out of range. The second overload writes
 * DBNull instead when its Null flag is set, and otherwise passes the date through unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient; namespace Raltatix.Tool
{
    public class SqlServerParameterConstructor
    {
        /// <summary>
        /// Only dates strictly after 1753-01-01 12:00 and strictly before 9999-01-01 are accepted,
        /// so DateTime.MinValue throws, and so does 1753-01-01 12:00 itself, because the test uses
        /// &lt;=.
        /// </summary>
        public static SqlParameter CreateParameter(string ParameterName, DateTime Value)
        {
            //只有掺入的日期不是null  而且年份大于等于公元1753年 和 年份小于9999 才是正确的
            if (Value.Equals(null) || Value <= new DateTime(1753, 1, 1, 12, 0, 0) || Value >= new DateTime(9999, 1, 1))
            {
                throw new Exception("DateTime  overflow!");
            }
            SqlParameter p = new SqlParameter(ParameterName, System.Data.SqlDbType.DateTime);
            p.Value = Value;
            return p;

        }

        /// <summary>
        /// When Null is true, an out-of-range date such as DateTime.MinValue becomes DBNull.Value.
        /// When Null is false, the date is assigned with no range check at all.
        /// </summary>
        public static SqlParameter CreateParameter(string ParameterName, DateTime Value, bool Null)
        {
            SqlParameter p = new SqlParameter(ParameterName, System.Data.SqlDbType.DateTime);
            //只有掺入的日期不是null  而且年份大于等于公元1753年 和 年份小于9999 才是正确的
            if (Null && (Value.Equals(null) || Value <= new DateTime(1753, 1, 1, 12, 0, 0) || Value >= new DateTime(9999, 1, 1)))
            {
                p.Value = DBNull.Value;
            }
            else
            {
                p.Value = Value;
            }
            return p;
        }

        public static SqlParameter CreateParameter(string ParameterName, int value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public static SqlParameter CreateParameter(string ParameterName, bool value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public static SqlParameter CreateParameter(string ParameterName, SqlDbType type, int Length, string value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
