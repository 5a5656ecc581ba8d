/*
 * Watches parse events on a stream and hands chunks of raw text to m_jabber. When m_jabber is set,
 * every character passed to aj is buffered, and element depth is counted. The buffer goes to l
 * when the outer stream element opens, to an when each direct child closes, and to ab when the
 * stream closes, and it is cleared after each. A root element other than stream in the streams
 * namespace is reported through ag with code 603. Without m_jabber no buffer is made and tag
 * events are ignored.
 */
namespace nsoftware.core
{
    using System;
    using nsoftware.Sys.Internal.Private;

    using nsoftware.core.j2cs;

    internal class ipw80cb : ipw80eg
    {
        private ipw80e8 m_jabber;
        private ipw80a m_buffer;
        /// <summary>
        /// Nesting level: 0 outside the stream element, 1 inside it, and 2 or more inside a stanza.
        /// </summary>
        private int m_depth = 0;

        public ipw80cb(ipw80e8 p_jabber, object p_config): base(null, p_config) {
		    m_jabber = p_jabber;
		    if (p_jabber != null) m_buffer = new ipw80a();
	    }
	
	    /// <summary>
	    /// The character is buffered before base.aj runs, so a tag event raised during parsing
	    /// finds its own text already in the buffer.
	    /// </summary>
	    protected internal override  void aj(char p_ch) {
		    if (m_buffer != null) m_buffer.a(p_ch);
		    base.aj(p_ch);
		    dl();
	    }
	
	    public override void ak() {
		    m_depth = 0;
		    if (m_buffer != null) m_buffer.b(0);
		    base.ak();
	    }
	
	    public string a() {
		    if (m_buffer == null) return ipw80fk.eo;
		    return m_buffer.b();
	    }
	
	    /// <summary>
	    /// The depth grows even when the root check fails.
	    /// </summary>
	    public override void al(string p_prefix, string p_localName, string p_qName, bool p_isEmpty) {
		    if (m_jabber != null) {
			    if (m_depth == 0) {
				    if (ipw80fa.b(p_localName, "stream") && ipw80fa.b(p_prefix, StreamsNamespace)) {
					    m_jabber.l(a());
					    m_buffer.b(0);
				    }
				    else {
					    String s = "XML data is invalid: expected \"stream\" open tag but found \"" + p_localName + "\".";
					    ag(new ipw80dh(603, s));
				    }
			    }
			    m_depth++;
		    }
	    }
	
	    /// <summary>
	    /// Depth drops before the test, so the close tag that returns to 1 ends a stanza. Example:
	    /// for stream, message, body, closing body goes 3→2 with no call, and closing message goes
	    /// 2→1 and calls an.
	    /// </summary>
	    public override void am(string p_prefix, string p_localName, string p_qName, bool p_isEmpty) {
		    if (m_jabber != null)
		    {
			    m_depth--;
			    if (m_depth == 0) {
				    if (ipw80fa.b(p_localName, "stream") && ipw80fa.b(p_prefix, StreamsNamespace)) {
					    m_jabber.ab(a());
					    m_buffer.b(0);
				    }
				    else {
					    String s = "XML data is invalid: expected \"stream\" close tag but found \"" + p_localName + "\".";
					    ag(new ipw80dh(603, s));
				    }
			    }
			    else if (m_depth == 1) {
				    m_jabber.an(a());
				    m_buffer.b(0);
			    }

		    }
	    }

        private static string StreamsNamespace = "http://etherx.jabber.org/streams";
    }
}
