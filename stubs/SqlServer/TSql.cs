// SQL Server stand-in over MariaDB: the rule-based rewriter of the T-SQL that SQL Server accepts
// and MariaDB (in sql_mode MSSQL, which already takes [brackets] and N'..') does not:
//   a + 'b' + c (a chain with a string in it)  -> CONCAT(a, 'b', c)
//   CONVERT(nvarchar(10), x) / CONVERT(int, x) -> CAST(x AS CHAR) / CAST(x AS SIGNED)
//   getdate(), scope_identity(), @@identity    -> NOW(), LAST_INSERT_ID()
//   a second statement with no ';' before it  -> '; ' inserted (insert ... values(..) select ..., delete .. insert ..)
//   '3/15/2009 2:05:00 PM', '03-15-2009'       -> '2009-03-15 14:05:00', '2009-03-15' (the culture's or en-US dates)
//   N'True' / N'False'                         -> 1 / 0
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class TSql
    {
        private static readonly Regex Token = new Regex(
            @"\s+|--[^\r\n]*|/\*[\s\S]*?\*/|[Nn]?'(?:[^']|'')*'?|\[[^\]]*\]?|""[^""]*""?|@@?\w+|\d+(?:\.\d+)?|[\w$#]+|<>|!=|<=|>=|[\s\S]");
        private static readonly Regex DateText = new Regex(
            @"^\d{1,2}[-/.]\d{1,2}[-/.]\d{4}(\s+\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?(\s*[AaPp]\.?[Mm]\.?)?)?$");
        private static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "upper", "lower", "ltrim", "rtrim", "substring", "left", "right", "replace", "concat" };

        private sealed class Node
        {
            public string Text;
            public List<Node> Kids;     // a parenthesised group when not null
            public bool Closed;
            public char Kind => Kids != null ? 'g' : char.IsWhiteSpace(Text[0]) || Text.StartsWith("--") || Text.StartsWith("/*") ? ' '
                : Text[0] == '\'' || (Text.Length > 1 && (Text[0] == 'N' || Text[0] == 'n') && Text[1] == '\'') ? 's'
                : char.IsLetterOrDigit(Text[0]) || Text[0] == '_' || Text[0] == '[' || Text[0] == '@' || Text[0] == '"' || Text[0] == '#' ? 'w' : 'p';
        }

        /// <summary>True for the procedures that build a statement from the SQL fragments they are given.</summary>
        public static bool TakesFragments(string procedure) =>
            procedure.StartsWith("SP_Table_", StringComparison.OrdinalIgnoreCase) || procedure.StartsWith("UP_Get", StringComparison.OrdinalIgnoreCase);

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            List<string> tokens = new List<string>();
            foreach (Match m in Token.Matches(sql))
                tokens.Add(m.Value);
            int i = 0;
            return Emit(Parse(tokens, ref i, 0), true);
        }

        private static List<Node> Parse(List<string> tokens, ref int i, int depth)
        {
            List<Node> list = new List<Node>();
            while (i < tokens.Count)
            {
                string t = tokens[i++];
                if (t == "(")
                {
                    Node group = new Node { Kids = Parse(tokens, ref i, depth + 1) };
                    group.Closed = i <= tokens.Count && tokens[i - 1] == ")";
                    list.Add(group);
                }
                else if (t == ")" && depth > 0)
                    return list;
                else
                    list.Add(new Node { Text = t });
            }
            return list;
        }

        private static string Emit(List<Node> nodes, bool top)
        {
            int n = nodes.Count;
            string[] text = new string[n];
            for (int k = 0; k < n; k++)
                text[k] = nodes[k].Kids != null ? "(" + Emit(nodes[k].Kids, false) + (nodes[k].Closed ? ")" : "") : Literal(nodes[k]);

            // Units: the significant nodes, with a word and its argument group, and a.b chains, taken together.
            List<int[]> units = new List<int[]>();   // start, end (exclusive), isText
            for (int k = 0; k < n; k++)
            {
                if (nodes[k].Kind == ' ')
                    continue;
                int start = k, isText = nodes[k].Kind == 's' && text[k].EndsWith("'") ? 1 : 0;
                while (nodes[k].Kind == 'w' && k + 2 < n && nodes[k + 1].Text == "." && nodes[k + 2].Kind == 'w')
                    k += 2;
                if (nodes[k].Kind == 'w')
                {
                    int g = Next(nodes, k);
                    if (g < n && nodes[g].Kind == 'g')
                    {
                        string name = nodes[k].Text.ToLowerInvariant();
                        if (name == "getdate") text[k] = "NOW";
                        else if (name == "scope_identity") text[k] = "LAST_INSERT_ID";
                        else if (name == "convert") { string cast = Cast(nodes[g].Kids); if (cast != null) { text[k] = cast; text[g] = ""; isText = cast.EndsWith("AS CHAR)") ? 1 : 0; } }
                        if (TextFunctions.Contains(name)) isText = 1;
                        for (int s = k + 1; s < g; s++) text[s] = "";
                        k = g;
                    }
                    else if (nodes[k].Text.Equals("@@identity", StringComparison.OrdinalIgnoreCase))
                        text[k] = "LAST_INSERT_ID()";
                }
                units.Add(new[] { start, k + 1, isText });
            }

            // a + 'b' + c  ->  CONCAT(a, 'b', c)
            for (int u = 0; u + 2 < units.Count; u++)
            {
                int last = u;
                bool hasText = units[u][2] == 1;
                while (IsOperand(nodes, units[u]) && last + 2 < units.Count && IsPlus(nodes, units[last + 1]) && IsOperand(nodes, units[last + 2]))
                {
                    last += 2;
                    hasText |= units[last][2] == 1;
                }
                if (last == u || !hasText)
                    continue;
                List<string> args = new List<string>();
                for (int a = u; a <= last; a += 2)
                    args.Add(Join(text, units[a][0], units[a][1]).Trim());
                for (int s = units[u][0]; s < units[last][1]; s++)
                    text[s] = "";
                text[units[u][0]] = "CONCAT(" + string.Join(", ", args) + ")";
                u = last;
            }

            // A statement that SQL Server would start without a ';' gets one.
            if (top)
            {
                string first = null;
                bool values = false;
                foreach (int[] unit in units)
                {
                    string word = nodes[unit[0]].Kind == 'w' ? nodes[unit[0]].Text.ToLowerInvariant() : null;
                    if (nodes[unit[0]].Text == ";") { first = null; continue; }
                    if (first == null) { first = word ?? ""; values = false; continue; }
                    if (word == "values") values = true;
                    bool starts = word == "insert" || word == "update" || word == "delete"
                        || (word == "select" && ((first == "insert" && values) || first == "update" || first == "delete"));
                    if (starts)
                    {
                        text[unit[0]] = "; " + text[unit[0]];
                        first = word;
                        values = false;
                    }
                }
            }
            return Join(text, 0, n);
        }

        private static int Next(List<Node> nodes, int k)
        {
            k++;
            while (k < nodes.Count && nodes[k].Kind == ' ') k++;
            return k;
        }

        private static bool IsPlus(List<Node> nodes, int[] unit) => unit[1] - unit[0] == 1 && nodes[unit[0]].Text == "+";

        private static bool IsOperand(List<Node> nodes, int[] unit)
        {
            char kind = nodes[unit[0]].Kind;
            return kind == 's' || kind == 'g' || (kind == 'w' && !Regex.IsMatch(nodes[unit[0]].Text, "^(and|or|not|like|in|is|select|where|set|values|on|when|then|else|case)$", RegexOptions.IgnoreCase));
        }

        private static string Join(string[] text, int from, int to)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int k = from; k < to; k++) sb.Append(text[k]);
            return sb.ToString();
        }

        /// <summary>CONVERT(type, expr[, style]) as CAST(expr AS type), for the types the code converts to.</summary>
        private static string Cast(List<Node> args)
        {
            int comma = args.FindIndex(a => a.Text == ",");
            if (comma < 0)
                return null;
            string type = Emit(args.GetRange(0, comma), false).Trim().ToLowerInvariant();
            int end = args.FindIndex(comma + 1, a => a.Text == ",");
            string expr = Emit(args.GetRange(comma + 1, (end < 0 ? args.Count : end) - comma - 1), false).Trim();
            string to = Regex.IsMatch(type, @"^n?(var)?char\s*(\(\s*(\d+|max)\s*\))?$") ? "CHAR"
                : Regex.IsMatch(type, "^(big|small|tiny)?int$") ? "SIGNED"
                : Regex.IsMatch(type, "^(small)?datetime2?$") ? "DATETIME"
                : type == "date" ? "DATE"
                : Regex.IsMatch(type, @"^(decimal|numeric)\s*(\(.*\))?$") ? "DECIMAL" + type.Substring(type.IndexOf('l') + 1).Trim()
                : null;
            return to == null ? null : "CAST(" + expr + " AS " + to + ")";
        }

        /// <summary>A string literal holding a date in the culture's (or en-US) form becomes ISO; 'True'/'False' become 1/0.</summary>
        private static string Literal(Node node)
        {
            int open = node.Text.IndexOf('\'');
            if (node.Kind != 's' || node.Text.Length - open < 2 || !node.Text.EndsWith("'"))
                return node.Text;
            string value = node.Text.Substring(open + 1, node.Text.Length - open - 2);
            if (value.Equals("True", StringComparison.OrdinalIgnoreCase)) return "1";
            if (value.Equals("False", StringComparison.OrdinalIgnoreCase)) return "0";
            DateTime date;
            if (DateText.IsMatch(value.Trim())
                && (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                    || DateTime.TryParse(value, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.AllowWhiteSpaces, out date)))
                return "'" + date.ToString(value.Contains(":") ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
            return node.Text;
        }
    }
}
