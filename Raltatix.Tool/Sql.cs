/*
 * Builds SQL Server statement text by joining strings. The filter methods strip or escape
 * characters in text supplied by callers, and GetValueByType turns each value into a SQL literal.
 * The insert and update builders take a table name and a Hashtable that maps column names to
 * values, and both use the same value renderer. The select and delete builders splice in condition
 * and order text written by the caller, adding the "where" or "order by" keyword when it is
 * missing. A builder returns an empty string when its table name is blank or, for insert and
 * update, when there are no fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace Raltatix.Tool
{
    /// <summary>
    /// Sql 的摘要说明
    /// </summary>
    public class Sql
    {
        /// <summary>
        /// 过滤Select 语句 的关键字
        /// </summary>
        public static string FilterSelectString(string value)
        {
            // Each Replace removes every occurrence of one character, and since all are replaced
            // with nothing the order does not matter: "a'b;c(1)" becomes "abc1".
            StringBuilder sb = new StringBuilder(value);

            sb.Replace("\"", string.Empty);

            sb.Replace("'", string.Empty);
            sb.Replace("[", string.Empty);
            sb.Replace("]", string.Empty);
            sb.Replace("%", string.Empty);
            sb.Replace(":", string.Empty);
            sb.Replace(";", string.Empty);
            sb.Replace("+", string.Empty);
            sb.Replace("{", string.Empty);
            sb.Replace("}", string.Empty);
            sb.Replace("(", string.Empty);
            sb.Replace(")", string.Empty);
            sb.Replace("|", string.Empty);
            sb.Replace("=", string.Empty);
            sb.Replace("&", string.Empty);

            return sb.ToString();
        }

        /// <summary>
        /// 过滤SQL Insert Update 等使用的内容
        /// </summary>
        public static string FilterInsertString(string value)
        {
            StringBuilder sb = new StringBuilder(value);

            // Doubling a single quote keeps it inside an N'...' literal: "O'Brien" becomes
            // "O''Brien".
            sb.Replace("'", "''");

            return sb.ToString();
        }

        /// <summary>
        /// Makes typed text a literal for a DataView RowFilter LIKE: the wildcards '*' and '%' and the
        /// brackets go inside brackets, and quotes are doubled.
        /// </summary>
        public static string FilterLikeString(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Putting a wildcard or bracket inside brackets makes it match only itself: "50%"
                // becomes "50[%]", and "[" becomes "[[]".
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else
                {
                    sb.Append(c);
                }
            }
            // Quotes are doubled after the bracketing step, and the quote is not one of the
            // bracketed characters, so the two steps cannot interfere: "it's*" becomes "it''s[*]".
            sb.Replace("'", "''");

            return sb.ToString();
        }

        /// <summary>
        /// 根据数据类型获取真正的值
        /// </summary>
        private static string GetValueByType(object obj)
        {
            string strValue = string.Empty;
            if (null != obj)
            {
                Type type = obj.GetType();
                // The full type name picks the form of the literal. Double, Decimal and Int32
                // values are written bare, so 5 gives "5". Any other type, such as Int64 or
                // Boolean, falls to the default case and is quoted, so true gives "N'True'".
                switch (type.FullName)
                {
                    case "System.Double":
                        strValue = obj.ToString();
                        break;
                    case "System.Decimal":
                        strValue = obj.ToString();
                        break;
                    case "System.Int32":
                        strValue = obj.ToString();
                        break;
                    case "System.String":
                        // A string becomes an N-prefixed literal with its quotes doubled: "a'b"
                        // gives "N'a''b'".
                        strValue = "N'" + FilterInsertString((string)obj) + "'";
                        break;
                    case "System.DateTime":
                        // DateTime.MinValue is treated as "no date" and written as SQL null
                        // instead of a quoted date.
                        if (((DateTime)obj).Equals(DateTime.MinValue))
                        {
                            strValue = "null";
                        }
                        else
                        {
                            strValue = "N'" + FilterInsertString(obj.ToString()) + "'";
                        }
                        break;
                    default:
                        strValue = "N'" + FilterInsertString(obj.ToString()) + "'";
                        break;
                }
            }
            else
            {
                // A null reference also becomes the bare keyword null, so it is never quoted.
                strValue = "null";
            }
            return strValue;
        }

        /// <summary>
        /// 获取INSER语句的第一个括号中的列名
        /// </summary>
        private static string GetFieldsOfInsert(ICollection fields)
        {
            string strFields = string.Empty;
            // Each key is written inside brackets with a trailing comma, then the final comma is
            // cut off: keys "Name" and "Age" give "[Name],[Age]". An empty collection gives "".
            foreach (IEnumerable items in fields)
            {
                strFields += string.Format("[{0}],", items);
            }
            if (strFields.EndsWith(","))
            {
                strFields = strFields.Substring(0, strFields.Length - 1);
            }
            return strFields;
        }

        /// <summary>
        /// 获取Insert语句的Values里的值
        /// </summary>
        private static string GetValuesOfInsert(ICollection values)
        {
            string strValues = string.Empty;
            foreach (object val in values)
            {
                // Values are rendered in the order the collection enumerates them, and the last
                // comma is trimmed the same way as for the column list.
                strValues += GetValueByType(val) + ",";

            }
            if (strValues.EndsWith(","))
            {
                strValues = strValues.Substring(0, strValues.Length - 1);
            }
            return strValues;
        }

        /// <summary>
        /// 获取完整的Insert语句
        /// </summary>
        public static string GetInsertSql(string tableName, Hashtable fieldsAndValues)
        {
            string retValue = string.Empty;
            // tableName must not be null, because Trim is called on it. A null or empty table of
            // fields, or a blank table name, gives an empty string.
            if ((null != fieldsAndValues) && (fieldsAndValues.Count > 0) && (tableName.Trim().Length > 0))
            {
                // The Keys and Values of one Hashtable enumerate in matching order, so column i
                // pairs with value i. The trailing "select scope_identity()" returns the new row's
                // identity when the batch runs. For example, table "User" with Name set to "Bob"
                // gives " insert into [User]([Name]) values(N'Bob') select scope_identity()".
                retValue = string.Format(" insert into [{0}]({1}) values({2}) select scope_identity()", tableName, GetFieldsOfInsert(fieldsAndValues.Keys), GetValuesOfInsert(fieldsAndValues.Values));
            }
            return retValue;
        }

        /// <summary>
        /// 获取 Update 语句的 set ... 这一部分
        /// </summary>
        private static string GetContentOfUpdate(Hashtable fieldsAndValues)
        {
            string strValues = string.Empty;
            if ((null != fieldsAndValues) && (fieldsAndValues.Count > 0))
            {
                foreach (DictionaryEntry de in fieldsAndValues)
                {
                    // Each entry becomes "[key] = literal,", for example "[Age] = 30,".
                    strValues += string.Format("[{0}] = {1},", de.Key, GetValueByType(de.Value));
                }
                if (strValues.EndsWith(","))
                {
                    strValues = strValues.Substring(0, strValues.Length - 1);
                }
            }
            return strValues;
        }

        /// <summary>
        /// 获得完整的Update语句
        /// </summary>
        public static string GetUpdateSql(string tableName, Hashtable fieldsAndValues, string condition)
        {
            string retValue = string.Empty;
            if ((null != fieldsAndValues) && (fieldsAndValues.Count > 0) && (tableName.Trim().Length > 0))
            {
                // The "where" keyword is added only when the text does not already contain "where"
                // anywhere, in any case: "id=1" becomes " where id=1", while "WHERE id=1" stays as
                // it is. condition must not be null.
                if (-1 == condition.IndexOf("where", StringComparison.OrdinalIgnoreCase))
                {
                    condition = " where " + condition;
                }
                retValue = string.Format(" update [{0}] set {1} {2} ", tableName, GetContentOfUpdate(fieldsAndValues), condition);
            }
            return retValue;
        }

        /// <summary>
        /// 获取Select SQL
        /// </summary>
        public static string GetSelectSql(string tableName, string columns, string condition, string order)
        {
            string retValue = string.Empty;
            if (tableName.Trim().Length > 0)
            {
                // An empty column list selects every column.
                if (columns.Length <= 0)
                {
                    columns = "*";
                }
                if (condition.Length <= 0)
                {
                    // An empty condition becomes a clause that is always true, so the statement
                    // always has a where clause: GetSelectSql("T", "") gives " select * from [T]
                    // where 1 = 1  ".
                    condition = " where 1 = 1 ";
                }
                else if (-1 == condition.IndexOf("where", StringComparison.OrdinalIgnoreCase))
                {
                    condition = " where " + condition;
                }
                if (order.Length > 0)
                {
                    // Sort text gets an " order by " prefix unless it already contains that
                    // phrase, and empty sort text adds nothing.
                    if (-1 == order.IndexOf("order by", StringComparison.OrdinalIgnoreCase))
                    {
                        order = " order by " + order;
                    }
                }
                retValue = string.Format(" select {0} from [{1}] {2} {3}", columns, tableName, condition, order);
            }
            return retValue;
        }

        /// <summary>
        /// 获取Select SQL
        /// </summary>
        public static string GetSelectSql(string tableName, string columns, string condition)
        {
            // Passing an empty order leaves the statement unsorted.
            return GetSelectSql(tableName, columns, condition, string.Empty);
        }

        /// <summary>
        /// 获取Select SQL
        /// </summary>
        public static string GetSelectSql(string tableName, string condition)
        {
            // Empty columns and an empty order give "select *" with no sorting.
            return GetSelectSql(tableName, string.Empty, condition, string.Empty);
        }

        /// <summary>
        /// 获取Delete SQL
        /// </summary>
        public static string GetDeleteSql(string tableName, string condition)
        {
            string retValue = string.Empty;
            if (tableName.Trim().Length > 0)
            {
                // The where prefix follows the same rule as in GetUpdateSql, so "id=1" gives "
                // delete from [T]  where id=1".
                if (-1 == condition.IndexOf("where", StringComparison.OrdinalIgnoreCase))
                {
                    condition = " where " + condition;
                }
                retValue = string.Format(" delete from [{0}] {1}", tableName, condition);
            }
            return retValue;
        }

    }
}
