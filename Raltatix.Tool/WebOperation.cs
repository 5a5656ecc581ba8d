/*
 *用来处理Web相关周边技术 
 */ 
namespace Raltatix.Tool
{
	using System;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Text.RegularExpressions;

	public class WebOperation
	{
		public WebOperation(string url)
		{
			// A null url throws here, because Trim is called on it.
			this.url=url.Trim();
		}		

		private string url="";

		/*
		 * 判断指定字符串是否是一个合法的url地址
		 */
		public bool IsValidateUrl()
		{
			// The pattern is not anchored, so a match anywhere in the text counts.
			return Regex.IsMatch(url,@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?",RegexOptions.IgnoreCase);
		}
		
		/*
		 * 获取指定url地址的Html源代码
		 */
		public string GetHtmlByUrl()
		{
			string html="";
			// Any failure while requesting or reading yields "".
			try
			{
				HttpWebRequest httpReq = (HttpWebRequest) WebRequest.Create(url);
                httpReq.AllowAutoRedirect = true;  
                httpReq.Accept = "*/*";  
                httpReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; Maxthon; .NET CLR 1.1.4322)";
                System.Net.WebResponse wResponse = httpReq.GetResponse();  
               
                // Decodes with the charset declared in the response, or the system default code page
                // when none is declared.
                StreamReader sr = new StreamReader(wResponse.GetResponseStream(),GetResponseEncoding(wResponse));    

				html=sr.ReadToEnd();		
				sr.Close();
			}
			catch
			{
			}
			return html;
		}

		private static Encoding GetResponseEncoding(WebResponse response)
		{
			string contentType = response.ContentType;
			if (contentType != null)
			{
				// Takes the charset parameter, with or without quotes; for example,
				// charset="utf-8" gives "utf-8".
				Match m = Regex.Match(contentType, @"charset\s*=\s*""?([^\s;""]+)", RegexOptions.IgnoreCase);
				if (m.Success)
				{
					// An unknown charset name throws ArgumentException and falls through to
					// Encoding.Default.
					try { return Encoding.GetEncoding(m.Groups[1].Value); }
					catch (ArgumentException) { }
				}
			}
			return Encoding.Default;
		}

	}
}
