/**
 * 格式处理Class
 * 用处：数据格式化
 */

namespace Raltatix.Tool
{
	using System;
	using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Text.RegularExpressions;
    using System.Data;

	public class Format
	{
        public Format()
        {
        }

		/// <summary>
		/// Returns "" for null; otherwise ToString() with leading and trailing whitespace removed,
		/// so DBNull.Value also gives "". Most Get...ByObject and Format...(object) overloads below
		/// rely on this.
		/// </summary>
		public static string GetStringByObject(object obj)
		{
			if(obj==null)
				return "";

			return obj.ToString().Trim();
		}

		/// <summary>
		/// Trims first, then replaces every occurrence of oldString in the trimmed text.
		/// </summary>
		public static string GetStringByObject(object obj,string oldString,string newString)
		{
			string s=GetStringByObject(obj);

			return s.Replace(oldString,newString);
		}

		/*
		 *的格式化时间专用GetStringByObject（重载）
		 */
		public static string GetStringByObject(object obj,string format)
		{
			// Only DateTime, decimal and int values are given the format string, and their output
			// is not trimmed; any other type falls back to its trimmed ToString(), and null gives
			// "".
			string s=string.Empty;
			
			if(obj!=null)
			{
				if(obj is DateTime)
				{
					s=((DateTime)obj).ToString(format);
				}
				else if(obj is decimal)
				{
					s=((decimal)obj).ToString(format);
				}
				else if(obj is int)
				{
					s=((int)obj).ToString(format);
				}
				else
				{
					s=obj.ToString().Trim();
				}
			}

			return s;

		}

		public static int GetIntByString(string str)
		{
			// Null, empty or whitespace-only input gives 0 without trying to parse.
			if(str==null || str.Trim().Length<=0)
				return 0;

			// int.Parse uses the current culture; text such as "12.5", "abc" or a value beyond the
			// int range throws and is turned into 0, so a result of 0 cannot tell a failure from a
			// real zero.
			try
			{
				return int.Parse(str.Trim());
			}
			catch
			{
				return 0;
			}
		}

		public static int GetIntByObject(object obj)
		{
			return GetIntByString(GetStringByObject(obj));
		}

		public static decimal GetDecimalByString(string str)
		{
			if(str==null || str.Trim().Length<=0)
				return new decimal(0);

			// Parsing uses the current culture, so "12.5" reads as 12.5 only where '.' is the
			// decimal separator; any failure gives 0.
			try
			{
				return decimal.Parse(str.Trim());
			}
			catch
			{
				return new decimal(0);
			}
		}

		public static decimal GetDecimalByObject(object obj)
		{
			return GetDecimalByString(GetStringByObject(obj));
		}

		public static bool GetBoolByString(string str)
		{
			// bool.Parse accepts "true" or "false" in any letter case; null, "1", "yes" and other
			// text throw and come back as false.
			try
			{
				return bool.Parse(str);
			}
			catch
			{
				return false;
			}


		}

		public static bool GetBoolByObject(object obj)
		{
			return GetBoolByString(GetStringByObject(obj));
		}
        
        public static void InitDropDownList(DropDownList ddl,string text,string value)
        {
            // Index -1 clears the selection when nothing matches.
            int index=-1;

            // Matching is case-insensitive and ignores surrounding spaces on both sides. The Text
            // search runs first, and the Value search only runs if no Text matched, so a Text
            // match wins over a Value match.
            if(text.Trim().Length>0)
            {
                for(int i=0;i<ddl.Items.Count;i++)
                {
                    if(ddl.Items[i].Text.Trim().ToUpper()==text.Trim().ToUpper())
                    {
                        index=i;
                        break;
                    }
                }
            }

            if(value.Trim().Length>0&&index==-1)
            {
                for(int i=0;i<ddl.Items.Count;i++)
                {
                    if(ddl.Items[i].Value.Trim().ToUpper()==value.Trim().ToUpper())
                    {
                        index=i;
                        break;
                    }
                }
            }
            
            ddl.SelectedIndex=index;
        }

        public static void SetDropDownListIndexByText(DropDownList dropdown,string text)
        {
            int index=-1;

            if(text.Trim().Length>0)
            {
                for(int i=0;i<dropdown.Items.Count;i++)
                {
                    if(dropdown.Items[i].Text.Trim().ToUpper()==text.Trim().ToUpper())
                    {
                        index=i;
                        break;
                    }
                }
            }
            
            // Setting -1 when no item's text matches clears any earlier selection.
            dropdown.SelectedIndex=index;
        }

        public static void  SetDropDownListIndexByValue(DropDownList dropdown,string value)
        {
            // A null value leaves the current selection untouched, unlike an empty or blank value,
            // which clears it.
            if(value==null)
                return ;

            int index=-1;

            if(value.Trim().Length>0)
            {
                for(int i=0;i<dropdown.Items.Count;i++)
                {
                    if(dropdown.Items[i].Value.Trim().ToUpper()==value.Trim().ToUpper())
                    {
                        index=i;
                        break;
                    }
                }
            }
            
            dropdown.SelectedIndex=index;

        }

		/*
		 *根据指定间隔符格式化日期如:
		 *2003-11-05->2003/11/05 或 2003/11/05->2003-11-05
		 */
		public static string GetDateByCompart(string str,string compart)
		{
			// Each run of non-digit characters becomes one separator, including any at the ends,
			// so "2003.11.05 " with "/" gives "2003/11/05/".
			string str2=Regex.Replace(str,@"\D+",compart);
			return str2;
		}

		/*
		 * 日期类型格式化(初始化日期类型)
		 */
		public static DateTime GetDatebyString(string DateString,string format)
		{
			try
			{
				// Parsing uses the current culture; a null DateString throws inside the try and
				// also yields DateTime.MinValue.
				if (DateString.Length>0) // 如果有数据
				{
					return DateTime.ParseExact(DateString,format,null);
				}
				else // 如果没有数据
				{
					return DateTime.MinValue;
				}
			}
			catch
			{
				return DateTime.MinValue;
			}
		}

        /*
         * 根据指定的格式对日期进行转换.
		 *YYYY=年,MM=月,DD=日,HH=小时,MM=分钟,SS=秒
		 *20031106112005--YYYYMMDDHHMMSS格式输出
		 *11062003--MMDDYYYY格式输出
		 *200311061120--YYYYMMDDHHMM格式输出
		 *20031106--YYYYMMDD格式输出
		 *
         */
		public static string GetDateByFormat(string str,string oldFormat,string newFormat)
		{
			try
			{
				string s="";
				string m="";
				string d="";
				// Time parts default to "00", so date-only inputs still fill time-bearing output
				// formats.
				string h="00";
				string mi="00";
				string ss="00";

				// An empty oldFormat returns the input unchanged; an empty newFormat falls back to
				// YYYYMMDD. Both format names are upper-cased, so matching is case-insensitive.
				if(oldFormat==null || oldFormat=="")
				{
					return str;
				}

				oldFormat=oldFormat.ToUpper();

				if(newFormat==null || newFormat=="")
				{
					newFormat="YYYYMMDD";
				}
				else
					newFormat=newFormat.ToUpper();

				// Parts are cut at fixed character positions with no digit check. Input shorter
				// than the format throws in Substring and, through the catch, returns the original
				// string. For example, "11062003" read as MMDDYYYY gives s="2003", m="11", d="06";
				// written as YYYY-MM-DD this becomes "2003-11-06".
				if(oldFormat=="YYYYMMDD")
				{
					s=str.Substring(0,4);
					m=str.Substring(4,2);
					d=str.Substring(6,2);
				}
				else if(oldFormat=="MMDDYYYY")
				{
					s=str.Substring(4,4);
					m=str.Substring(0,2);
					d=str.Substring(2,2);
				}
				else if(oldFormat=="YYYYMMDDHHMM")
				{
					s=str.Substring(0,4);
					m=str.Substring(4,2);
					d=str.Substring(6,2);
					h=str.Substring(8,2);
					mi=str.Substring(10,2);
				}
				else if(oldFormat=="YYYYMMDDHHMMSS")
				{
					s=str.Substring(0,4);
					m=str.Substring(4,2);
					d=str.Substring(6,2);
					h=str.Substring(8,2);
					mi=str.Substring(10,2);
					ss=str.Substring(12,2);
				}
				else if(oldFormat=="YYYY/MM/DD")
				{
					s=str.Substring(0,4);
					m=str.Substring(5,2);
					d=str.Substring(8,2);
				}
				else if(oldFormat=="MM/DD/YYYY")
				{
					s=str.Substring(6,4);
					m=str.Substring(0,2);
					d=str.Substring(3,2);
				}
				else if(oldFormat=="YYYY-MM-DD")
				{
					s=str.Substring(0,4);
					m=str.Substring(5,2);
					d=str.Substring(8,2);
				}
				else if(oldFormat=="MM-DD-YYYY")
				{
					s=str.Substring(6,4);
					m=str.Substring(0,2);
					d=str.Substring(3,2);
				}
				else if(oldFormat=="MM-DD-YYYY HH:MM")
				{
					s=str.Substring(6,4);
					m=str.Substring(0,2);
					d=str.Substring(3,2);
					h=str.Substring(11,2);
					mi=str.Substring(14,2);
				}
				else
					return str;
				
				// Any output format not listed here returns the input unchanged.
				if(newFormat=="YYYYMMDD")
				{
					return s+m+d;
				}
				else if(newFormat=="MMDDYYYY")
				{
					return m+d+s;
				}
				else if(newFormat=="YYMMDDHHMM")
				{
					// Keeps only the last two digits of the year: "2003" becomes "03".
					return s.Substring(2,2)+m+d+h+mi;
				}				
				else if(newFormat=="YYYYMMDDHHMM")
				{
					return s+m+d+h+mi;
				}
				else if(newFormat=="YYYYMMDDHHMMSS")
				{
					return s+m+d+h+mi+ss;
				}
				else if(newFormat=="MMDDYYYY HH:MM:SS")
				{
					return m+d+s+" "+h+":"+mi+":"+ss;
				}				
				else if(newFormat=="YYYY/MM/DD")
				{
					return s+"/"+m+"/"+d;
				}
				else if(newFormat=="MM/DD/YYYY")
				{
					return m+"/"+d+"/"+s;
				}
				else if(newFormat=="MM-DD-YYYY")
				{
					return m+"-"+d+"-"+s;
				}
				else if(newFormat=="YYYY-MM-DD")
				{
					return s+"-"+m+"-"+d;
				}
				else if(newFormat=="MM-DD-YYYY HH:MM")
				{
					return m+"-"+d+"-"+s+" "+h+":"+mi;
				}
				else if(newFormat=="YYYY-MM-DD HH:MM")
				{
					return s+"-"+m+"-"+d+" "+h+":"+mi;
				}
				else if(newFormat=="MM-DD-YYYY HH:MM:SS")
				{
					return m+"-"+d+"-"+s+" "+h+":"+mi+":"+ss;
				}
                else if(newFormat.Equals("YYYY-MM-DD HH:MM:SS"))
                {
                    return s+"-"+m+"-"+d+" "+h+":"+mi+":"+ss;
                }
				else
					return str;
			}
			catch
			{
				return str;
			}
		}

        public static DateTime GetDateTimeByObject(object date)
        {
           // Null and DBNull map to DateTime.MinValue. Any other value goes to Convert.ToDateTime,
           // whose exceptions are not caught here.
           if(date==null||date.Equals(DBNull.Value))
            return DateTime.MinValue;
           else
            return Convert.ToDateTime(date);
        }

		/*
		 * 根据指定的格式对日期进行转换,成DateTime类型数据
		 *YYYY=年,MM=月,DD=日,HH=小时,MM=分钟,SS=秒
		 *20031106112005--YYYYMMDDHHMMSS格式
		 *11062003--MMDDYYYY格式
		 *200311061120--YYYYMMDDHHMM格式
		 *20031106--YYYYMMDD格式
		 *
		 */
		public static DateTime GetDateTimeByObject(string date,string formatString)
		{
			// After upper-casing, this target format matches the "YYYY-MM-DD HH:MM:SS" branch of
			// GetDateByFormat. An unrecognised source format passes the text through unchanged,
			// leaving Convert.ToDateTime to parse it with the current culture. A null date or any
			// parse failure ends in DateTime.MinValue.
			string dateTime=GetDateByFormat(date,formatString,"yyyy-MM-dd HH:MM:SS");
			
			try
			{
				if (dateTime.Length>0) // 如果有数据
				{
					return Convert.ToDateTime(dateTime);
				}
				else // 如果没有数据
				{
					return DateTime.MinValue;
				}
			}
			catch
			{
				return DateTime.MinValue;
			}

		}

		public static string GetNowDateByFormat(string format)
		{
			// The current local time is first written as 14 digits, then rearranged; an empty
			// format gives YYYYMMDD.
			return GetDateByFormat(DateTime.Now.ToString("yyyyMMddHHmmss"),"YYYYMMDDHHMMSS",format);
		}
 
		/*
		 * 类型Xml文件名或路径
		 */
		public static string FormatXml(string str)
		{
			// Whitespace-only input returns "" rather than the spaces.
			if(str==null || str.Trim()=="")
				return "";

			// '&' is escaped first so the '&' inside entities added by later steps is not escaped
			// again.
			str=str.Replace("&","&amp;");
			str=str.Replace("<","&lt;");
			str=str.Replace(">","&gt;");
			str=str.Replace("\"","&quot;");
			str=str.Replace("'","&apos;");

			return str;
		}

		public static string FormatXml(object obj)
		{
			return FormatXml(GetStringByObject(obj));
		}

		public static string UnFormatXml(string str)
		{
			if(str==null || str.Trim()=="")
				return "";

			// Reverses FormatXml; "&amp;" is undone first, so text that held "&amp;gt;" before
			// escaping may not come back unchanged.
			str=str.Replace("&amp;","&");
			str=str.Replace("@lt;","<");
			str=str.Replace("&lt;","<");
			str=str.Replace("&gt;",">");
			str=str.Replace("&quot;","\"");
			str=str.Replace("&apos;","'");

			return str;
		}

		public static string UnFormatXml(object obj)
		{
			return UnFormatXml(GetStringByObject(obj));
		}

		public static string FormatHtml(string str)
		{
			if(str==null || str.Trim()=="")
				return "";

			// Apostrophes are left as they are; '&' comes first for the same reason as in
			// FormatXml.
			str=str.Replace("&" ,"&amp;");
			str=str.Replace("\"" ,"&quot;");
			str=str.Replace("<" ,"&lt;");
			str=str.Replace(">" ,"&gt;");

			return str;
		}

		public static string FormatHtml(object obj)
		{
			return FormatHtml(GetStringByObject(obj));
		}

		public static string UnFormatHtml(string str)
		{
			if(str==null || str.Trim()=="")
				return "";

			// Decoding "&amp;" first means "&amp;lt;" becomes "<" rather than "&lt;".
			str=str.Replace("&amp;" ,"&");
			str=str.Replace("&quot;" ,"\"");
			str=str.Replace("&lt;" ,"<");
			str=str.Replace("&gt;" ,">");
            
			return str;
		}

		public static string UnFormatHtml(object obj)
		{
			return UnFormatHtml(GetStringByObject(obj));
		}

		/*
		 *为Sql语句中的一些特殊字符进行转换,例如'???'
		 * 暂时只添加了'的转换.
		 */
		public static string FormatSql(string str)
		{
			// Null or blank input gives an empty SQL literal ''. Otherwise the text is quoted with
			// each quote doubled, so it's becomes 'it''s'.
			if(str==null || str.Trim()=="")
				return "''";

			str="'"+str.Replace("'","''")+"'";

			return str;
		}
	
		/*
		 * 将文本域中的\n转换为表格中的换行符
		 */
		public static string FormatEnter(string str,string replace)
		{
			if(str==null || str.Trim()=="")
				return "";

            // The "\r\n" pair is replaced before a lone "\n" so that each Windows line break
            // yields one replacement, not two. A lone "\r" is left as it is.
            str=str.Replace("\r\n" ,replace);
			str=str.Replace("\n" ,replace);
            
			return str;
		}

		/*
		 * 去除字符串多余的空格
		 */
		public static string FormatNull(string str)
		{
			if(str==null||str.Trim()=="")
				return "";
			str=str.Trim();			
			// Copies characters and skips a space whenever the last kept character is also a
			// space, so "a   b" becomes "a b". Tabs and other whitespace are not collapsed.
			string returnStr = str[0].ToString();
			for(int i=1;i<str.Length;i++)
			{
				if(returnStr[returnStr.Length-1]==str[i] && str[i]==' ')
					continue;
				else
					returnStr+=str[i].ToString();
			}
			return returnStr;			
		}

		/*
		 *去除字符串中多余的'<'和'>'
		 */
		public static string FormatHtmlCode(string str)
		{
			if(str==null || str.Trim()=="")
				return str;
			// Removes the span from the first '<' up to the first '>', then repeats while a '>'
			// still follows the first '<'. For example, "a<b>c<d>e" becomes "ace". Text whose
			// first '>' comes before its first '<', such as "x>y<z>", is returned unchanged.
			int startIndex = str.IndexOf("<");
			int endIndex = str.IndexOf(">")+1;
			if(startIndex>-1 && endIndex>startIndex)
				str = str.Remove(startIndex ,endIndex - startIndex);
			if(str.IndexOf(">")>str.IndexOf("<")&& str.IndexOf("<")!=-1)
				str = FormatHtmlCode(str);
			return str;
		}

		/*
		 * 去除字符串中多余的'<'和'>',但用正则表达式
		 */
		public static string FormatHtmlCodeByRex(string str)
		{
			if(str==null || str.Trim()=="")
				return str;
			// The lazy pattern needs at least one character between the brackets and does not
			// cross line breaks, so "<>" and tags spanning lines stay.
			str=Regex.Replace(str,@"<.+?>","");
			return str;
		}

		//返回以&nbsp;组成的空格字符串
		public static string GetBlankByNumber(int i)
		{
			if(i<=0)
				return "";
			// Builds i copies, so 3 gives "&nbsp;&nbsp;&nbsp;".
			string s="&nbsp;";
			string nonstr="";
			while(i!=0)
			{
				nonstr+=s;
				i--;
			}
			return nonstr;
		}

		/*
		 * 根据传入重复次数,返回字符串
		 */
		public static string GetStringByNumber(int i,string str)
		{
			if(i<=0)
				return "";
			string nonstr="";
			while(i!=0)
			{
				nonstr+=str;
				i--;
			}
			return nonstr;
		}

		/*
		 *匹配时间段
		 * time1参数的范围是否在time2参数的范围内.
		 * 返回值:
		 *  下时-上时 ->时间只匹配小时/分钟 
		 *	-1 包括
		 *	0  部份包括
		 *  1  不包括
         *  2  参数错误
		 */
		public static int IsTimeBulk(string time1,string time2)
		{
            int num=1;

			// Returns 2 for empty input or any character other than digits, ':' or '|'. A null
			// argument throws here, outside the try.
			if(time1.Length<=0||time2.Length<=0||Regex.IsMatch(time1, @"[^0-9|:]") ||Regex.IsMatch(time2, @"[^0-9|:]"))
                num=2;
            else
            {
                try
                {
                    string hour1="";
                    string minute1="";
                    // Without ':' the minute stays "", so "9" against "9:30" compares "" with "30"
                    // and comes out negative.
                    if(time1.IndexOf(":")>-1)
                    {
                        hour1=time1.Split(':')[0].Trim();
                        minute1=time1.Split(':')[1].Trim();
                    }
                    else
                    {
                         hour1=time1.Trim();
                    }

                    if(hour1.Length<=0 || hour1.Length>2 || minute1.Length>2)
                        throw new Exception("Parameter Error");
                    
                    // Single digits are zero-padded so that the ordinal string comparison orders
                    // them numerically: "9" becomes "09" and sorts before "10".
                    if(hour1.Length==1)
                        hour1="0"+hour1;
                    if(minute1.Length==1)
                        minute1="0"+minute1;

                    string hour2="";
                    string minute2="";
                    if(time2.IndexOf(":")>-1)
                    {
                        hour2=time2.Split(':')[0].Trim();
                        minute2=time2.Split(':')[1].Trim();
                    }
                    else
                    {
                        hour2=time2.Trim();
                    }

                    if(hour2.Length<=0 || hour2.Length>2 || minute2.Length>2)
                        throw new Exception("Parameter Error");
                    
                    if(hour2.Length==1)
                        hour2="0"+hour2;
                    if(minute2.Length==1)
                        minute2="0"+minute2;

                    // The result is the sign from comparing hours, then minutes when the hours are
                    // equal. For example, "09:05" against "09:30" is negative. Any parse failure
                    // above yields 2.
                    num=hour1.CompareTo(hour2);
                    if(num==0)
                        num=minute1.CompareTo(minute2);
                }
                catch
                {
                    num = 2;    //参数错误
                }

            }
            
            return num;
		}

		/*
		 * 返回DataSet中第一个表的DefaultView
		 */
		public static DataView GetFromDataSet(DataSet ds)
		{
			// Returns null when the DataSet is null or has no tables. Otherwise it returns the
			// first table's shared DefaultView, so any sort or filter set on it stays on that
			// table.
			DataView dv=null;
			
			if (ds!=null && ds.Tables.Count>0)
			{
				dv=ds.Tables[0].DefaultView;
			}
			return dv;
		}

	
	}
}
