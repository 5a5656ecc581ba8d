/*
 * Turns a month number into its English month name. The number is converted to text and a single
 * digit gets a leading zero, so it can match the two-digit case labels "01" to "12". For example,
 * 3 becomes "3", then "03", then "March". Any number that matches no label gives an empty string:
 * 0 gives "00", 13 gives "13", and -1 gives "-1".
 */
namespace Raltatix.Tool
{
    /// <summary>
    /// DateTimes 的摘要说明
    /// </summary>
    public class DateTimes
    {
        /// <summary>
        /// 通过整型获取月份
        /// </summary>
        /// <param name="index">月份的整形</param>
        /// <returns>月份字符串</returns>
        public static string GetMonthByIndex(int index)
        {
            string strIndex = index.ToString();
            // Only one-character text is padded, so 10 to 12 stay as they are, and a negative
            // one-digit number already has two characters and is not padded.
            if (strIndex.Length == 1) strIndex = "0" + strIndex;
            string strValue = "";
            switch (strIndex)
            {
                case "01":
                    strValue = "January";
                    break;
                case "02":
                    strValue = "February";
                    break;
                case "03":
                    strValue = "March";
                    break;
                case "04":
                    strValue = "April";
                    break;
                case "05":
                    strValue = "May";
                    break;
                case "06":
                    strValue = "June";
                    break;
                case "07":
                    strValue = "July";
                    break;
                case "08":
                    strValue = "August";
                    break;
                case "09":
                    strValue = "September";
                    break;
                case "10":
                    strValue = "October";
                    break;
                case "11":
                    strValue = "November";
                    break;
                case "12":
                    strValue = "December";
                    break;
            }

            // The empty string set before the switch is returned unchanged when no case matched.
            return strValue;
        }

        public DateTimes()
        {
        }
    }
}
