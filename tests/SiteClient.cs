using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Raltatix.Tests
{
    /// <summary>
    /// A browser session on the running site (scripts/test starts it; SITE_URL names it): gets
    /// pages and posts their forms back with every field the browser would send.
    /// </summary>
    public class SiteClient
    {
        public static readonly string BaseUrl = (Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8090").TrimEnd('/') + "/";
        private readonly HttpClient http;

        public string Html { get; private set; }
        public Uri Url { get; private set; }
        public HttpResponseMessage Response { get; private set; }

        public SiteClient()
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(5) };
        }

        public string Get(string path)
        {
            return Read(http.GetAsync(new Uri(new Uri(BaseUrl), path)).Result);
        }

        /// <summary>
        /// Posts the form of the last page: its fields, overridden by <paramref name="fields"/>,
        /// plus the button that was pressed (a name, or null for a postback through __EVENTTARGET).
        /// </summary>
        public string Post(string button, IDictionary<string, string> fields = null)
        {
            Dictionary<string, string> form = FormFields(Html);
            if (fields != null)
                foreach (var f in fields) form[f.Key] = f.Value;
            if (button != null)
                form[button] = "x";
            Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            Uri target = new Uri(Url, WebUtility.HtmlDecode(action.Groups[1].Value));
            return Read(http.PostAsync(target, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>Posts the form of the last page with a file chosen in its file field.</summary>
        public string PostFile(string fileField, string fileName, byte[] content, string button = null)
        {
            var form = new MultipartFormDataContent();
            foreach (var f in FormFields(Html))
                form.Add(new StringContent(f.Value), f.Key);
            if (button != null)
                form.Add(new StringContent("x"), button);
            form.Add(new ByteArrayContent(content), fileField, fileName);
            return Read(http.PostAsync(Url, form).Result);
        }

        /// <summary>Logs in through the login page; true when the frame opens.</summary>
        public bool Login(string loginName, string password)
        {
            Get("Login.aspx");
            Post("UC_UserLogin1$cmdStore", new Dictionary<string, string> {
                { "UC_UserLogin1$txtLoginName", loginName }, { "UC_UserLogin1$txtLoginPassword", password } });
            return Url.AbsolutePath.EndsWith("/Default.aspx", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Opens a user control in the content frame, as the menu does.</summary>
        public string Open(string page)
        {
            return Get("Content.aspx?Page=" + page);
        }

        private string Read(HttpResponseMessage response)
        {
            Response = response;
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            if ((int)response.StatusCode >= 500)
                throw new Exception(Url + " answered " + (int)response.StatusCode + ": " + Regex.Replace(Html, "<[^>]*>", " "));
            return Html;
        }

        /// <summary>The name and value of every field a browser would post from this page.</summary>
        public static Dictionary<string, string> FormFields(string html)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attr(m.Value, "name"), type = (Attr(m.Value, "type") ?? "text").ToLower();
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, "checked", RegexOptions.IgnoreCase)) continue;
                form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match m in Regex.Matches(html, "<textarea[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Value, "name");
                if (name != null) form[name] = WebUtility.HtmlDecode(m.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(html, "<select[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Value, "name");
                var options = Regex.Matches(m.Groups[1].Value, "<option[^>]*>", RegexOptions.IgnoreCase).Cast<Match>().ToList();
                var chosen = options.FirstOrDefault(o => Regex.IsMatch(o.Value, "selected", RegexOptions.IgnoreCase)) ?? options.FirstOrDefault();
                if (name != null && chosen != null) form[name] = WebUtility.HtmlDecode(Attr(chosen.Value, "value") ?? "");
            }
            return form;
        }

        public static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The messages the page raises with AlertMessage(...).</summary>
        public IEnumerable<string> Alerts()
        {
            return Regex.Matches(Html, "AlertMessage\\([\"']((?:[^\"'\\\\]|\\\\.)*)[\"']").Cast<Match>().Select(m => Regex.Unescape(m.Groups[1].Value));
        }
    }
}
