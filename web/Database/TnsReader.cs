/*
 * Reads an Oracle tnsnames file, whose path comes from an XML settings file, and turns it into a
 * TnsNamesColl of host and SID pairs. getOracles loads the text once with # comments removed, then
 * parses it twice. getSIDsByReadingTnsnamesfile strips every parenthesised block to leave the
 * alias names, and getHostsByReadingTnsnamesfile picks the HOST values out of the unstripped text.
 * The two lists are matched only by position, so the result relies on each entry holding exactly
 * one HOST. Resolving the settings path needs a live HttpContext.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using Raltatix.Tool;
namespace Raltatix.Web.Database
{
    /// <summary>
    /// TnsReader 的摘要说明
    /// </summary>
    public class TnsReader
    {
        public TnsReader()
        {
        }

        public const string SettingsTnsfile = "TnsnamesFile";
        /// <summary>
        /// Filters the infos.
        /// </summary>
        /// <param name="Str">The STR.</param>
        /// <returns></returns>
        private static string filterInfos(string Str)
        {
            Regex reg = null;
            MatchCollection matchesCollection = null;

            // Removes innermost groups first: the pattern matches a parenthesised run with no
            // parenthesis inside, so each pass peels one nesting level. Example: "A=(B=(C=1))"
            // becomes "A=(B=)" and then "A=".
            reg = new Regex(@"\([^\(^\)]+\)");
            while (reg.IsMatch(Str))
            {
                matchesCollection = reg.Matches(Str);

                foreach (Match m in matchesCollection)
                {
                    Str = Str.Replace(m.Value, "");
                }
            }

            // Once the groups are gone, whitespace and line breaks are dropped too, so "ORCL ="
            // and "TEST =" on separate lines join as "ORCL=TEST=".
            reg = new Regex(@"[\n\r\s]+");
            Str = reg.Replace(Str, "");
            return Str;
        }

        /// <summary>
        /// Gets the tnsfilepath.
        /// </summary>
        /// <returns></returns>
        private static string getTnsfilepath()
        {
            // The OracleConfig app setting is a virtual path mapped through the current request,
            // and the tns file path is the text of its Settings/tnspath node.
            string text = ConfigurationManager.AppSettings["OracleConfig"];
            string fileName = HttpContext.Current.Server.MapPath(text);
            XmlDoc doc = new XmlDoc(fileName);
            return XmlUtils.GetXmlNodeText(doc.GetXmlNode("Settings/tnspath"));
        }

        /// <summary>
        /// 获取tnsnames.ora的内容
        /// </summary>
        /// <returns></returns>
        private static string getTnsfileContent()
        {
            try
            {
                Regex reg = null;
                string filepath = getTnsfilepath();
                string filecontent = "";

                // A missing file leaves the content empty, so the parsers get an empty string and
                // getOracles returns an empty collection.
                if (File.Exists(filepath))
                {
                    System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding(932);
                    StreamReader sr = new StreamReader(filepath, gb2312);
                    filecontent = sr.ReadToEnd();
                    sr.Close();
                }

                //filter out natations
                reg = new Regex(@"#[^\n]*\n");
                MatchCollection matchesCollection = null;

                // Each match runs from # through its newline, so whole comment lines and trailing
                // comments are cut before any parsing.
                matchesCollection = reg.Matches(filecontent);

                foreach (Match m in matchesCollection)
                {
                    filecontent = filecontent.Replace(m.Value, "");
                }

                return filecontent;
            }
            catch
            {
                // Any failure while reading the settings or the file yields empty content instead
                // of an exception.
                return "";
            }
        }

        /// <summary>
        /// Gets the sIDs by reading tnsnamesfile.
        /// </summary>
        /// <param name="filecontent">The filecontent.</param>
        /// <returns></returns>
        private static ArrayList getSIDsByReadingTnsnamesfile(string filecontent)
        {
            ArrayList sids = new ArrayList();
            filecontent = filterInfos(filecontent);
            string[] strtemps;
            // After filtering, each alias ends with '=', so splitting gives the names plus a
            // trailing empty piece. Empty pieces and EXTPROC_CONNECTION_DATA are skipped. Example:
            // "ORCL=TEST=" gives ORCL and TEST.
            strtemps = filecontent.Split(new char[] { '=' });
            if (strtemps.Length < 1)
            {
                return null;
            }
            foreach (string s in strtemps)
            {
                if (s != String.Empty && s != "EXTPROC_CONNECTION_DATA")
                {
                    sids.Add(s);
                }

            }
            return sids;

        }

        /// <summary>
        /// Gets the hosts by reading tnsnamesfile.
        /// </summary>
        /// <param name="filecontent">The filecontent.</param>
        /// <returns></returns>
        private static ArrayList getHostsByReadingTnsnamesfile(string filecontent)
        {
            ArrayList hosts = new ArrayList();
            //regular expression to determine one node (tns)
            Regex compreg = new Regex(@"\(\s*HOST[^\)]*\)");
            MatchCollection matchesCollection = null;
            matchesCollection = compreg.Matches(filecontent);
            foreach (Match m in matchesCollection)
            {
                // Example: the match "(HOST = db1)" loses its parentheses to become "HOST = db1",
                // splits on '=', and index 1 trimmed gives "db1". Hosts come in file order, one
                // per HOST clause.
                hosts.Add(m.Value.Replace("(", "").Replace(")", "").Split(new char[] { '=' })[1].Trim());
            }
            return hosts;
        }

        /// <summary>
        /// Gets the oracles.
        /// </summary>
        /// <returns></returns>
        public static TnsNamesColl getOracles()
        {
            string filecontent = getTnsfileContent();
            ArrayList sids = getSIDsByReadingTnsnamesfile(filecontent);
            ArrayList hosts = getHostsByReadingTnsnamesfile(filecontent);
            TnsNamesColl tncoll = new TnsNamesColl();
            OraTnsNamesInfo tnInfo = null;
            // Pairing is positional. When the counts differ, for instance when one entry lists two
            // addresses, no entries are added and the collection comes back empty.
            if (sids.Count == hosts.Count)
            {
                for (int i = 0; i < sids.Count; i++)
                {
                    tnInfo = new OraTnsNamesInfo();
                    tnInfo.HostName = hosts[i].ToString();
                    tnInfo.SID = sids[i].ToString();
                    tncoll.Add(tnInfo);
                }
            }
            return tncoll;
        }


    }

}
