namespace nsoftware.core {
using System;
using nsoftware.core.j2cs;

internal class ResponseTokenizer {
    public static string CrLf = "\r\n";
    private string text; // block of text (headers, body parts) we are parsing
    private int end;     // end index in text deliminating block we are parsing
    private int pos = 0; // read index that is updated as we pull out tokens
    internal ResponseTokenizer(string source) {
        text = source;
        end = source.Length;
    }
    /// <summary>
    /// Drops the first and last characters, such as enclosing parentheses; the source needs at
    /// least two characters or Substring throws.
    /// </summary>
    internal ResponseTokenizer(string source, bool enclosed) : this(source.Substring(1, source.Length - 2)) {
    }
    internal string NextToken() { // read the next token from the block we are parsing
        return this.NextToken(true);
    }
    internal string NextToken(bool trim) { // the flag is not used
        try {
            // keep track of where token begins
            int valueEnd;
            int start = pos;

            char ch = text[pos++];
            string token;
            if (ch == '{') { // val is a literal with a length prefix
                // parse this thing differently
                // closeBrace is index of '}'
                int closeBrace, literalLength;
                closeBrace = text.IndexOf('}', pos);
                literalLength = ipw80dl.k(ipw80fa.a(text, start + 1, closeBrace));
                // The literal starts after the closing brace and the CRLF that follows it. For
                // "{3}\r\nabc", closeBrace is 2 and pos becomes 2 + 1 + 2 + 3 = 8.
                pos = closeBrace + 1 + ResponseTokenizer.CrLf.Length + literalLength; // advance past literal
                valueEnd = pos;
                if (pos < end && text[pos] == ' ') {
                    pos++;                    
                }
                token = ipw80fa.a(text, closeBrace + 1 + ResponseTokenizer.CrLf.Length, valueEnd);
            } else if (ch == '"') { // parse as quoted string            
                ipw80a buffer = new ipw80a();
                // ReadQuoted stops on the closing quote; adding 2 steps over that quote and one
                // separator after it.
                pos = ReadQuoted(text, pos, buffer) + 2;                
                token = buffer.b();
            } else if (ch == '(') { // value is a parenthesized list
                // scan for matching close parenthesis, ignore parentheses inside double quotes
                int depth = 1;
                while (pos < end) {                    
                    switch (text[pos++]) {                        
                        case '"':
                            pos = text.IndexOf('"', pos); // locate end of quoted string
                            while (text[pos - 1] == '\\') { // if escaped, skip it
                                pos = text.IndexOf('"', pos + 1);
                            }
                            pos++; // skip past quote
                            break;
                        case '{':
                            int closeBrace = text.IndexOf('}', pos);
                            int literalLength = ipw80dl.k(ipw80fa.a(text, pos, closeBrace));
                            pos = closeBrace + 1 + ResponseTokenizer.CrLf.Length + literalLength;
                            break;
                        case '(':
                            depth++;
                            break;
                        case ')':
                            depth--;
                            break;
                    }
                    if (depth == 0) {
                        break;
                    }
                }
                valueEnd = pos;
                if (pos < end && text[pos] == ' ') {
                    pos++;
                }
                token = ipw80fa.a(text, start, valueEnd);
            } else { // value not quoted, scan to the next space
                // IndexOf gives -1 when no space remains, so pos becomes 0; setting end + 1 lets
                // pos - 1 reach the end of the text for the last token.
                if ((pos = text.IndexOf(' ', pos) + 1) == 0) {
                    pos = end + 1;
                }
                token = ipw80fa.a(text, start, pos - 1);
            }
            return token;
            
        } catch (System.Exception) {
            // Any out-of-range index or missing delimiter lands here; the caller gets an empty
            // token and HasMore turns false.
            pos = end; // nothing usable left, advance pos to the end of text
            return "";
        }
    }
    internal string LastQuoted() { // scan for two trailing quotes and return value between them
        try {
            int closeQuote = text.LastIndexOf('"');
            int openQuote = text.LastIndexOf('"', closeQuote - 1);
            while (text[openQuote-1]=='\\') { // if escaped, skip it
                openQuote = text.LastIndexOf('"', openQuote - 1);
            }
            return ipw80fa.a(text, openQuote + 1, closeQuote);
        } catch (System.Exception) {
            return "";
        }

    }
    internal static int ReadQuoted(string source, int index, ipw80a buffer) {
        while (index < source.Length) {
            char ch = source[index];
            if (ch == '"') break;
            if (ch == '\\') { // it's escaped
                index++;                 
                char next = index < source.Length ? source[index] : '\\';
                // Only \" and \\ collapse to one character; any other escape, such as \n, keeps
                // both characters. A lone trailing backslash is kept once.
                if (next != '"' && next != '\\') {
                    buffer.a(ch);
                    ch = next;
                }
            }
            buffer.a(ch);
            index++;
        }
        return index; // return position of the closing quote
    }
    internal static string Quote(string value) {
        ipw80a buffer = new ipw80a();
        for (int index = 0; index < value.Length; index++) {
            char ch = value[index];
            if (ch == '\\' || ch == '"') {
                // A backslash or quote in the first or last position is dropped rather than
                // escaped.
                if (index == 0 || index + 1 == value.Length) {
                    continue;
                }
                buffer.a('\\');
            }
            buffer.a(ch);
        }
        return '"' + buffer.b() + '"';
    }
    internal bool HasMore() {
        return pos < end;
    }
}
} // namespace nsoftware.core
