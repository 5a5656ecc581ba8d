/*
 * Fills a template file by replacing each brace-delimited placeholder with the matching value from
 * a hashtable. GetNewString reads the file and collects the placeholders with a non-greedy regex.
 * It strips the SpecialString characters from each placeholder to get the field name, then
 * substitutes that field's value into the text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;

using Raltatix.Tool;

namespace Raltatix.Web
{
	public class StringReplace
	{
        /// <summary>
        /// 要替换的特殊字符
        /// </summary>
        public string SpecialString
        {
            get { return _specialString; }
            set { _specialString = value; }
        }

        /// <summary>
        /// 模板文件名，路径为绝对路径
        /// </summary>
		private string fileName = "";
        /// <summary>
        /// 默认替换用特殊字符
        /// </summary>
		private string _specialString = "{}#";
        /// <summary>
        /// 构造函数，模板文件名为绝对路径
        /// </summary>
        /// <param name="fileName">模板文件名，路径为绝对路径</param>
		public StringReplace(string fileName)
        {
			this.fileName = fileName;
		}
        /// <summary>
        /// 得到最终字符。
        /// hashtable键by字段名，值by字段值
        /// </summary>
        /// <param name="ht">存储字段名，和字段值</param>
        /// <returns></returns>
        public string GetNewString(Hashtable ht)
        {
            string strSource = Files.GetContent(fileName);
            StringBuilder sb = new StringBuilder(strSource);

            // Each replace covers every occurrence of that placeholder, so a repeated placeholder
            // is filled on its first pass and later passes find nothing. For example, "{V_Name}"
            // maps to the field V_Name and is replaced by the value under that key. A key missing
            // from the table looks up null.
            string[] strChange = GetChangeString(sb.ToString());
            for (int i = 0; i < strChange.Length; i++) 
            {
                string field = FilterSpecialString(strChange[i]);
                sb.Replace(strChange[i], Format.GetStringByObject(ht[field]));
            }
			return sb.ToString();
		}

        /// <summary>
        /// 返回替换用字符串集合。特殊字符{}#
        /// 如： ["{V_ID}","{V_Name}"]
        /// </summary>
        /// <param name="source">模板文件</param>
        /// <returns></returns>
		private string[] GetChangeString(string source)
        {
            // The lazy pattern stops at the first closing brace, so "{A}x{B}" yields "{A}" and
            // "{B}" rather than one span. Because '.' does not match a line break, a placeholder
            // split across lines is not found.
            MatchCollection mc = Regex.Matches(source,"{.*?}",RegexOptions.IgnoreCase);
            string[]  changeString = new string[mc.Count];
            for (int i = 0; i < changeString.Length; i++) 
            {
                changeString[i] = mc[i].ToString();
            }
            return changeString;
		}
        /// <summary>
        /// 去除特殊字符，变为字段
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private string FilterSpecialString(string field)
        {
            // Removes every SpecialString character anywhere in the text, not only at the ends,
            // and then trims the result. With the default "{}#", "{ V_ID }" becomes "V_ID".
            char[] specialChar = SpecialString.ToCharArray();
            for (int i = 0; i < specialChar.Length; i++) 
            {
                field = field.Replace(specialChar[i].ToString(),"").Trim();
            }
            return field;
        }
    }
}
