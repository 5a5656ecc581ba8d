/*
 * Builds SOAP request envelopes and sends them through the inherited transport with a SOAPAction
 * header. Replies are parsed by an ipw80eg parser into the same parameter list used for requests.
 * Public wrappers map to action numbers that perform runs one at a time under the lock on t:
 * action 1 chains build, send and parse, while 3, 4 and 5 run those steps separately. Method name
 * and URI drive both the envelope and the derived soapAction, and fault details and response
 * values are read back from the parser by path.
 */
using System;

using nsoftware.core.j2cs;

namespace nsoftware.core {
internal class ipw80bl : ipw80t {
	private static string 						DefaultEnvelopePrefix = "SOAP-ENV";
	private static string 						EnvelopeNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
	private static string 						EncodingNamespace = "http://schemas.xmlsoap.org/soap/encoding/";
	
	private int 								currentAction = 0;
	private int 								valueFormat = 0;
	private string 								encodingStyle = ipw80bl.EncodingNamespace;
	private string 								header = "";
	private string 								methodName = "";
	private string 								methodUri = "";
	private string 								soapAction = "";
	/// <summary>
	/// Holds ipw80dn entries. Before a call they are the arguments added by b(name, value); after a
	/// parse, one entry per child of the response element.
	/// </summary>
	private ipw80c 								parameters = new ipw80c();
	/// <summary>
	/// Written as the prefix on the method element; when empty, an and the closing tag use a plain
	/// default xmlns instead.
	/// </summary>
	private string 								methodPrefix = "m";
	/// <summary>
	/// Local name of the encoding style attribute placed on Envelope after the envelope prefix, as
	/// in SOAP-ENV:encodingStyle.
	/// </summary>
	private string 								encodingStyleAttribute = "encodingStyle";
	ipw80eg 									xml = null;
	
	ipw80d2 owner = null;
	
	public ipw80bl(object parent, object context) : base(parent, context) {
		if(parent is ipw80d2) owner = (ipw80d2) parent;
		
		this.a(0L);
		this.p("text/xml");
		// The parser gets a null parent, so its own events never reach owner.
		xml = new ipw80eg(null, context);
		try {
			xml.e(true);
			xml.d(true);
			this.setParamCount(0);
		} catch (ipw80dh E) {
		}
	}

	/// <summary>
	/// The two IgnoreBad settings go to the parser alone. For the two prefix settings, setting.a()
	/// true returns the current value and false stores setting.f().
	/// </summary>
	protected internal override string cf(ipw80an setting) {
		if(setting.a("IgnoreBadAttributePrefixes") || setting.a("IgnoreBadElementPrefixes")) {
			return xml.cf(setting);
		} else if(setting.a("MethodNamespacePrefix")) {
			if(!setting.a())
				this.methodPrefix = setting.f();
			else
				return this.methodPrefix;
		} else if(setting.a("EncodingStyleNamespacePrefix")) {
			if(!setting.a())
				this.encodingStyleAttribute = setting.f();
			else
				return this.encodingStyleAttribute;
		} else
			return base.cf(setting);
		
		return ipw80fk.eo;
	}

	public void w() {
		this.e(3);
	}

	public void av() {
		this.e(5);
	}

	public void a0() {
		this.e(0);
	}

	public void ap() {
		this.e(2);
	}

	public void ah() {
		this.e(4);
	}

	public void q() {
		this.e(1);
	}

	/// <summary>
	/// Linear search with an exact, case-sensitive name match; the first match wins, and no match
	/// throws 174.
	/// </summary>
	public String g(string name) {
		for(int i = 0; i < this.parameters.af(); i++) {
			ipw80dn E = (ipw80dn) this.parameters.c(i);
			if(E.c().Equals(name)) {
				return E.a();
			}
		}
		
		throw (new ipw80dh(174, "The requested parameter was not found."));
	}

	public void a(string prefix, string uri) {
		// ipw80ef takes the URI first and the prefix second; an and envelopePrefix read them back
		// as a() and b().
		this.xml.ac().Add(new ipw80ef(uri, prefix));
	}

	public ipw80ef c(int index) {
		return this.xml.b(index);
	}

	public ipw80c af() {
		return this.xml.ac();
	}

	public int c() {
		return this.xml.ao();
	}

	public void b(string name, string value) {
		this.parameters.Add(new ipw80dn(name, value));
	}

	public ipw80c aw() {
		return this.parameters;
	}

	private void setParamCount(int count) {
		if(count < 0) {
			throw (new ipw80dh(202, "SOAPParamCount must be greater than or equal to 0."));
		}

		this.parameters.d(count);
	}

	public string a(string name) {
		return this.xml.o(name);
	}

	/// <summary>
	/// Value of the first parameter, which after a parse is the first child of the response
	/// element.
	/// </summary>
	public string aa() {
		if(this.parameters.af() == 0) {
			return ipw80fk.eo;
		} else {
			ipw80dn E = (ipw80dn) this.parameters.c(0);
			return (E != null) ? E.a() : ipw80fk.eo;
		}
	}

	public string ac() {
		return this.soapAction;
	}

	public void j(string value) {
		this.soapAction = (value != null) ? value : ipw80fk.eo;
	}

	public string h() {
		return this.encodingStyle;
	}

	public void f(string value) {
		this.encodingStyle = (value != null) ? value : ipw80fk.eo;
	}

	public string s() {
		return this.header;
	}

	public void d(string value) {
		this.header = (value != null) ? value : ipw80fk.eo;
	}

	public string f() {
		return this.methodName;
	}

	/// <summary>
	/// Setting either name or URI rebuilds soapAction as uri#name unless both are empty,
	/// overwriting any value set through j. For example, "urn:calc" and "Add" give "urn:calc#Add",
	/// and a name with no URI gives "#Add". Call j afterwards to keep a custom action.
	/// </summary>
	public void i(string value) {
		this.methodName = (value != null) ? value : ipw80fk.eo;
		if(!(this.methodUri.Length <= 0 && this.methodName.Length <= 0)) {
			this.soapAction = (this.methodUri + ("#" + this.methodName));
		}
	}

	public string o() {
		return this.methodUri;
	}

	public void e(string value) {
		this.methodUri = (value != null) ? value : ipw80fk.eo;
		if(!(this.methodUri.Length <= 0 && this.methodName.Length <= 0)) {
			this.soapAction = (this.methodUri + ("#" + this.methodName));
		}
	}

	/// <summary>
	/// Uses a4() and falls back to bn() only when a4() is empty.
	/// </summary>
	public string ab() {
		byte[] E = this.a4();
		return ipw80fa.a((E.Length != 0) ? E : this.bn());
	}

	/// <summary>
	/// Resets everything through action 2 first, then stores the text as bytes; null stores
	/// ipw80fk.b.
	/// </summary>
	public void k(String body) {
		this.ap();
		this.b((body != null) ? ipw80fa.b(body) : ipw80fk.b);
	}

	public int ad() {
		return this.valueFormat;
	}

	public void d(int format) {
		this.valueFormat = format;
	}

	public ipw80c @as() {
		return this.xml.aq();
	}

	public int u() {
		return this.xml.t().af();
	}

	public string b() {
		return this.xml.at();
	}

	public string ao() {
		return this.xml.aj();
	}

	public string e() {
		return this.xml.s();
	}

	public string t() {
		return this.xml.aa();
	}

	public void h(string path) {
		this.xml.h(path);
	}

	public string r() {
		return this.xml.@as();
	}

	/// <summary>
	/// Format 0 escapes the current element's text, 1 returns it raw, and 2 wraps it in its element
	/// tags; any other format gives "".
	/// </summary>
	public string am() {
		String E = "";
		switch(this.valueFormat) {
			case 0:
				E = escapeXml(this.xml.ab(), false);
				break;

			case 1:
				E = this.xml.ab();
				break;

			case 2:
				E = this.al();
				break;
		}
		
		return E;
	}

	/// <summary>
	/// Example: element name "sum" with text "3" gives "&lt;sum&gt;3&lt;/sum&gt;", and empty text
	/// gives "&lt;sum/&gt;"; the text is not escaped here.
	/// </summary>
	public string al() {
		if(this.xml.ab().Length > 0) {
			
			return "<"  + this.xml.at() + ">"  + this.xml.ab() + "</"  + this.xml.at() + ">"	;
		} else {
			return "<"  + this.xml.at() + "/>"	;
		}
	}

	/// <summary>
	/// &lt;, &gt; and &amp; are always escaped. A double quote becomes &amp;quot; only when
	/// inAttribute is true, which no caller here passes, and apostrophes are left alone. Example:
	/// a&lt;b &amp; "c" becomes a&amp;lt;b &amp;amp; "c".
	/// </summary>
	private static String escapeXml(string text, bool inAttribute) {
		ipw80a buf = new ipw80a();
		for(int i = 0; i < text.Length; i++) {
			char ch = text[i];
			switch(ch) {
				case '"': 
					if(inAttribute) {
						buf.a("&quot;");
					} else
						buf.a(ch);
					break;

				case '<': 
					buf.a("&lt;");
					break;

				case '>': 
					buf.a("&gt;");
					break;

				case '&': 
					buf.a("&amp;");
					break;

				default:
					buf.a(ch);
					break;
			}
		}

		return buf.b();
	}

	public void e(int action) {
		this.perform(action);
	}
	
	private void perform(int action) {
		if(action == 0) {
			this.bu();
		} else {
			lock(((ipw80fk) this).t) {
				if(this.currentAction != 0) {
					throw (new ipw80dh(168, "Busy performing current operation."));
				} else {
					this.au();
					this.currentAction = action;
				}
			}

			try {
				// Actions are 1 build, send and parse; 2 clear body, parser and parameters; 3
				// build only; 4 send the current body, then clear it; 5 parse the received
				// response. Action 0 skips the busy check and only calls bu.
				switch(action) {
					case 1:
						this.an();
						this.n(("SOAPAction: " + this.soapAction));
						// The header is added before base.e(2) so the request carries it.
						base.e(2);
						this.aj();
						break;

					case 2:
						this.b(ipw80fk.b);
						this.xml.ak();
						this.setParamCount(0);
						base.e(4);
						this.p("text/xml");
						break;

					case 3:
						this.an();
						break;

					case 4:
						this.n("SOAPAction: " + this.soapAction);
						base.e(2);
						this.b(ipw80fk.b);
						break;

					case 5:
						this.aj();
						break;
				}
			} catch (ipw80dh E) {
				this.ag(E);
				this.b(ipw80fk.b);
				if(this.ag().IndexOf("xml") > 0) {
					this.d();
				}
			} finally {
				// currentAction is cleared first, so cs and dl run after the busy state is
				// released.
				lock(((ipw80fk) this).t) {
					this.currentAction = 0;
					if(((ipw80fk) this).r != null) {
						if(((ipw80fk) this).r.b() == 201) {
							this.cs();
						}
						this.dl();
					}
				}
			}
		}
	}

	private String envelopePrefix() {
		// Returns the prefix of the first registered namespace whose URI matches the envelope
		// namespace under ipw80fa.b; otherwise returns SOAP-ENV.
		for(int i = 0; i < this.af().af(); i++) {
			ipw80ef E = (ipw80ef) this.af().e(i);
			if(ipw80fa.b(ipw80bl.EnvelopeNamespace, E.a()))
				return E.b();
		}
		
		return ipw80bl.DefaultEnvelopePrefix;
	}

	// Not exposed. Used to make the full HTTP body for the method call.
	protected internal void an() {
		// Name and URI are both required (errors 171 and 172) before any text is built. Example
		// with name Add, URI urn:calc, prefix m and one parameter a=1: <?xml
		// ...?><SOAP-ENV:Envelope xmlns:SOAP-ENV="..."
		// SOAP-ENV:encodingStyle="..."><SOAP-ENV:Body><m:Add
		// xmlns:m="urn:calc"><a>1</a></m:Add></SOAP-ENV:Body></SOAP-ENV:Envelope>.
		if(this.methodName.Length == 0) {
			throw (new ipw80dh(171, "No method name. Please specify a valid MethodName."));
		}

		if(this.methodUri.Length == 0) {
			throw (new ipw80dh(172, "No method URI. Please specify a valid MethodURI."));
		}

		String E = this.envelopePrefix();
		String F = ipw80bl.EnvelopeNamespace;
		ipw80a G = new ipw80a();
		
		G.a("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
		
		G.a("<" + E + ":Envelope xmlns:" + E +"=\"" + F + "\"");
		
		if(this.encodingStyle.Length > 0)
			G.a(" " + E + ":" + this.encodingStyleAttribute + "=\"" + this.encodingStyle + "\"");
		
		// Extra namespace declarations start at index 1, and any entry for the envelope namespace
		// is skipped because Envelope already declares it.
		for(int i = 1; i < this.c(); i++) {
			ipw80ef H = this.c(i);
			if(!ipw80fa.b(ipw80bl.EnvelopeNamespace, H.a()))
				G.a(" xmlns:" + H.b()+"=\"" + H.a() + "\"");
		}

		G.a(">");
		
		if(this.header.Length > 0) {
			G.a("<" + E + ":Header>" + this.header + "</" + E + ":Header>");
		}
		
		G.a("<" + E + ":Body><");
		
		if(this.methodPrefix.Length > 0) {
			G.a((this.methodPrefix + ":" + this.methodName + " xmlns:" + this.methodPrefix + "=\""));
		} else {
			G.a(this.methodName + " xmlns=\"");
		}
		
		G.a((this.methodUri + "\">"));
		for(int i = 0; i < this.parameters.af(); i++) {
			ipw80dn J = (ipw80dn) this.parameters.c(i);
			// Null entries are skipped, and a null name, value or attribute text becomes "".
			if(J == null) {
				continue;
				
			}
			String K = J.c();
			if((K == null))
				K = ("");
			String L = J.a();
			if((L == null)) {
				L = "";
			} else {
				// Values are escaped only in format 0 and attribute text only in format 1.
				// Non-empty attribute text gets a leading space so it follows the element name.
				if(this.valueFormat == 0) {
					L = escapeXml(L, false);
				}
			}

			String M = J.b();
			if((M == null)) {
				M = ("");
			} else {
				if(M.Length > 0) {
					if(this.valueFormat == 1) {
						M = escapeXml(M, false);
					}

					M = (" " + M);
				}
			}

			G.a("<" + K + M + ">" + L + "");
			G.a("</" + K + ">");
		}

		if(this.methodPrefix.Length > 0) {
			G.a("</" + this.methodPrefix + ":");
		} else {
			G.a("</");
		}
		
		G.a(this.methodName + "></" + E + ":Body>");
		
		G.a("</" + E + ":Envelope>");
		
		// The finished text is stored as the request body through b, the same setter action 2 uses
		// to clear it.
		this.b(ipw80fa.b(G.b()));
	}

	// Not exposed. Used to format the method call's response body.
	protected internal void d() {
		// Reparses whatever ab() returns each time it is called.
		this.xml.a(this.ab(), false);
	}

	// Not exposed. Used to format and process the method call's response body.
	protected internal void aj() {
		this.d();
		
		// A Fault element is selected and then error 173 is thrown, so perform's catch reports it
		// and the fault getters find the node.
		if(this.xml.f("/Envelope/Body/Fault")) {
			this.xml.h("/Envelope/Body/Fault");
			throw (new ipw80dh(173, "SOAP Fault. See the FaultCode or FaultString property for details."));
		}
		
		this.setParamCount(0);
		// Selects the first child of Body, the response element. Its child count bounds the loop,
		// and path indexes are 1-based.
		this.xml.h("/Envelope/Body/[1]");
		int E =  this.xml.t().af();
		
		for(int i = 1; i <= E; i++) {
			this.xml.h("/Envelope/Body/[1]/[" +  i + "]");
			ipw80a F = new ipw80a();
			bool first = true;
			// Each child's attributes are joined with spaces as name="value", without escaping.
			// Example: <x t="int">5</x> becomes parameter x with value 5 and attributes t="int".
			for(int j = 0; j < this.xml.ang.af(); j++) {
				ipw80o G = (ipw80o) this.xml.ang.c(j);
				if(!first)
					F.a(' ');
				F.a(G.d()).a("=\"").a(G.b()).a("\"");
				first = false;
			}

			this.parameters.Add(new ipw80dn(this.xml.at(), this.xml.ab(), F.b()));
		}
	}

	public String g() {
		// Each fault getter moves the parser's current element as a side effect and returns ""
		// when its node is absent.
		if(this.xml.f("/Envelope/Body/Fault/faultcode")) {
			this.xml.h("/Envelope/Body/Fault/faultcode");
			return this.xml.ab();
		}
		
		return "";
	}

	public string at() {
		if(this.xml.f("/Envelope/Body/Fault/faultstring")) {
			this.xml.h("/Envelope/Body/Fault/faultstring");
			return this.xml.ab();
		} 
		return "";
	}

	public String ar() {
		if(this.xml.f("/Envelope/Body/Fault/faultactor")) {
			this.xml.h("/Envelope/Body/Fault/faultactor");
			return this.xml.ab();
		}
		
		return "";
	}
	
	public override void cw(int code, String description) {
		if(this.owner != null) this.owner.a(code, description);
	}

	public override void cx(String text, int code, String description, String extra) {
		if(this.owner != null) this.owner.a(text, code, description);
	}

	public override void b0(String field, bool[] accept) {
		if(this.owner != null) this.owner.a(field, accept);
	}

	public override void cy(int code, String description) {
		base.cy(code, description);
		if(this.owner != null) {
			this.owner.b(code, description);
		}
	}

	public override void b1(string field, string value) {
		if(this.owner != null) this.owner.a(field, value);
	}

	public override void b2(string value0, string value1, string value2, string value3, string value4, bool flag) {
		if(this.owner != null) this.owner.a(value0, value1, value2, value3, value4, flag);
	}

	/// <summary>
	/// Transfer events reach the owner only for direction 1.
	/// </summary>
	public override void ch(int direction) {
		if(direction == 1) {
			if(this.owner != null) this.owner.a(direction);
		}
	}

	public override void ci(int direction, long bytesTransferred, byte[] text) {
		if(direction == 1) {
			// The owner gets ((ipw80fp)this).n[direction].a(bytesTransferred) in place of the text
			// argument.
			if(this.owner != null) this.owner.a(direction, bytesTransferred, ((ipw80fp)this).n[direction].a(bytesTransferred));
		}
	}

	public override void cj(int direction) {
		if(direction == 1) {
			if(this.owner != null) this.owner.b(direction);
		}
	}

	public override void ck(int code, string text) {
		if(this.owner != null) this.owner.c(code, text);
	}

}

} // core
