using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.ComponentModel;

namespace nsoftware.BribeNex {
	/// <summary>
	///   The Rest control is a REST and XPath client.
	/// </summary>
	[LicenseProvider(typeof(RestExtraValues))]
	[DefaultEvent("OnStatus")]
	public class Rest : System.Web.UI.Control, nsoftware.core.ipw80b4 
	{
		internal nsoftware.core.ipw80ev obj;
		private string rtk;
		private License lob;
		private static readonly object licenseManagerLock = new object();
		private static object GetHttpContextBase() { return System.Web.HttpContext.Current; }
		private static object GetHttpContext() {
			// Reading HttpContext.Current can throw where System.Web is not usable. A null return
			// is treated the same as "no request".
			try { return GetHttpContextBase(); } catch { return null; }
		}
		public  Rest() : this(null) {}
		private bool rtk_pass = false;
		
		public Rest(System.ComponentModel.IContainer container) {
			if (container != null) container.Add(this);
			LicenseContext ctx;
			try {
				
				// The engine takes this control twice, presumably as owner and as event sink,
				// since this class implements ipw80b4. The setter calls that follow put the engine
				// into the same state as the properties' DefaultValue attributes.
				obj = new nsoftware.core.ipw80ev(this, this);
				// In order these set Accept "", AuthScheme 0, BuildDOM true, FollowRedirects 0,
				// LocalFile "", Password "", Timeout 60, TransferredDataLimit 0, URL "", User "",
				// Validate true, XErrorPath "" and XPath "". These are the same calls the property
				// setters make. Keep them in step with the DefaultValue attributes, or designer
				// serialization will skip values that are no longer the real defaults.
				obj.ab( "" ) ;
				obj.n( 0 ) ;
				obj.b( true ) ;
				obj.o( 0 ) ;
				obj.ai( "" ) ;
				obj.al( "" ) ;
				obj.aq( 60 ) ;
				((nsoftware.core.ipw80t)obj).a( 0L ) ;
				obj.y( "" ) ;
				obj.ah( "" ) ;
				obj.a( true ) ;
				obj.e( "" ) ;
				obj.a( "" ) ;
				
			} catch (nsoftware.core.ipw80dh e) {  }
			// Inside a live ASP.NET request at runtime, validation runs under a temporary license
			// context. The catch means failure does not stop the page from constructing the
			// control, and no License object is kept in lob.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				// LicenseManager.CurrentContext is process-wide. The lock on the LicenseManager
				// type serializes this swap against other instances constructing at the same time.
				lock (typeof(LicenseManager)) {
					ctx = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new nsoftware.core.ipw80av();
						// LockContext stops other code from replacing the context while validation
						// runs. The finally block unlocks it and restores the saved context, so a
						// validation failure never leaves the process on the temporary context.
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Rest), this);
					} catch (Exception) { } finally {
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = ctx;
					}
				}
			} else {
				// Outside a request, such as at design time, validation is not wrapped. A failure
				// therefore throws out of the constructor, and the returned license is kept for
				// disposal.
				lob = LicenseManager.Validate(typeof(Rest), this);
			}
		}
		/// <summary>
		/// lob is non-null only on the path outside a request. It is nulled after disposal so a
		/// second Dispose does not release it twice; obj.Dispose is called on every Dispose.
		/// </summary>
		private void MyDispose() {
			if (lob != null) { lob.Dispose(); lob = null; }
			obj.Dispose();
		}
		
		///<summary>The RuntimeLicense that was used to unlock the component.</summary>
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[Category("REST")]
		[Description("Runtime license key (derived automatically from the development license).")]
		public string RuntimeLicense {
			get {
				// A key cached from an earlier set or derivation is returned without calling the
				// engine again.
				if (!(rtk == null || rtk.Length == 0)) return rtk;
				try {
					int rnd = 0;
					// The key is derived once and cached in rtk. A failed derivation is swallowed,
					// and the getter then returns "" rather than null.
					rtk = nsoftware.core.ipw80d9.a(0x22, typeof(Rest), ref rnd);
				} catch (Exception) { }
				return (rtk == null) ? "" : rtk;
			}
			set {
				// null or "" leave the current key untouched. The literal "-" is the only way to
				// clear the cache so the next get derives it again.
				if (value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;
			}
		}
		
		///<summary>Deterministic destructor.</summary>
		public override void Dispose() {
			// base.Dispose runs even if releasing the engine throws.
			try {
				MyDispose();
			} finally {
				base.Dispose();
			}
		}
		
		protected override void Render(HtmlTextWriter output){
			// The placeholder table is drawn only when there is no HTTP context, meaning on a
			// design surface. At request time nothing is rendered.
			if (HttpContext.Current == null) {
				// Placeholders: {0} is this control's ToString, {1} its ID and {2} the caption
				// text.
				output.Write(String.Format(@aspxRenderTemplate,this, this.ID, "IP*Works! V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
			}
		}
		
		private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";		
		
		///<summary>Information about the component.</summary>
		[Editor(typeof(AboutRestTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ParenthesizePropertyName(true)]
		[DefaultValue("IP*Works! V8 - www.vendor.example")]
		[Description("Information about the component. Click to visit the product web page.")]
		public string About {
			get { return "IP*Works! V8 - www.vendor.example"; }
			// The setter ignores values, so About always returns the fixed string.
			set { }
		}
		
		///<summary>This event is fired for plain text segments of the input stream.</summary>
		///<remarks>
		///<para>The XML document is received in pieces by the component and reported to your application through this event. This information
		///is the element's content when XElement points to an element in the document.</para>
		///</remarks>
		public delegate void OnCharactersHandler(object sender, RestCharactersEventArgs e);
		[Description("Fired for plain text segments of the input stream.")]
		public event OnCharactersHandler OnCharacters;
		///<summary>This event is fired when a comment section is encountered.</summary>
		public delegate void OnCommentHandler(object sender, RestCommentEventArgs e);
		[Description("Fired when a comment section is encountered.")]
		public event OnCommentHandler OnComment;
		///<summary>This event is fired when the component connects to the server.</summary>
		///<remarks>
		///<para>This event is fired when the component connects to the server, or if the connection attempt was unsuccessful.</para>
		///</remarks>
		public delegate void OnConnectedHandler(object sender, RestConnectedEventArgs e);
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected;
		///<summary>This event is fired to indicate changes in the connection state.</summary>
		///<remarks>
		///<para>The component will go through a series of states during the lifetime of a connection.  For example, when a new connection is initiated, the component will move from the unconnected to host lookup state.  Next, it will try to find the host that was supplied in the Host property.  Once it has found it, it will begin trying to make a connection to each of the IP addresses that were returned.  Once this connection is established, the component will be in the connected state.  This can be useful information to a user if the application seems slow while connecting.</para>
		///</remarks>
		public delegate void OnConnectionStatusHandler(object sender, RestConnectionStatusEventArgs e);
		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;
		///<summary>This event fires when a connection is closed.</summary>
		///<remarks>
		///<para>This event is fired when a connection is closed either normally or because of an error. This event provides a way for an application to be notified when a connection is closed due to inactivity or server timeouts.</para>
		///</remarks>
		public delegate void OnDisconnectedHandler(object sender, RestDisconnectedEventArgs e);
		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected;
		///<summary>This event is fired when an end-element tag is encountered.</summary>
		///<remarks>
		///<para>The end-element tag is received in two different situations: when one is actually in the</para>
		///<para>document, and when OwnTag is True and the current element</para>
		///<para>has been processed:</para>
		///<para> </para>
		///<para>One (XElement="8.7" OwnTag="True"):</para>
		///<para> </para>
		///<para>-start_document</para>
		///<para>   -start_element (XElement="8.7")</para>
		///<para>      -characters (Data="One")</para>
		///<para>      -end_element (XElement="8.7")</para>
		///<para> -end_document</para>
		///<para> </para>
		///<para>Two:</para>
		///<para>start_document</para>
		///<para> -start_element (XElement="8")</para>
		///<para>    -start_element (XElement="8.7")</para>
		///<para>       -characters (Data="One")</para>
		///<para>       -end_element (XElement="8.7")</para>
		///<para>    -start_element (XElement="8.8")</para>
		///<para>       -characters (Data="Two")</para>
		///<para>       -end_element (XElement="8.8")</para>
		///<para> -end_element (XElement="8")</para>
		///<para>-end_document</para>
		///<para> </para>
		///<para> </para>
		///<para>The end-element event, however, is not received when one is at one of the elements of the document and OwnTag is False.</para>
		///<para> </para>
		///</remarks>
		public delegate void OnEndElementHandler(object sender, RestEndElementEventArgs e);
		[Description("Fired when an end-element tag is encountered.")]
		public event OnEndElementHandler OnEndElement;
		///<summary>This event is fired when leaving the scope of a namespace declaration.</summary>
		///<remarks>
		///<para>This event is fired after an element event (OnStartElement or OnEndElement) is fired where the namespace is</para>
		///<para>out of scope, that is when leaving the element that declares it, with the prefix of the namespace.</para>
		///<para> </para>
		///<para>For example, consider the following XML document:</para>
		///<para> </para>
		///<para>&lt;root&gt;</para>
		///<para>  &lt;a:tag xmlns:a="Namespace_A"&gt;</para>
		///<para>    &lt;b:tag xmlns:b="Namespace_B"/&gt;</para>
		///<para>    &lt;c:tag xmlns:c="Namespace_C"/&gt;</para>
		///<para>  &lt;/a:tag&gt;</para>
		///<para>&lt;/root&gt;</para>
		///<para>The sequence of events parsing this document is as follows:</para>
		///<para>  OnStartElement:  at &lt;root&gt; (No prefix mappings; on the default [no namespace] list)</para>
		///<para>  OnStartPrefixMapping: at &lt;a:tag  (Registers prefix mapping of Namespace_A to "a:")</para>
		///<para>  OnStartElement:  at &lt;a:tag (Prefix mapping list contains the current a: mapping; all other prefix mappings are NOT in-scope)</para>
		///<para>  OnStartPrefixMapping: at &lt;b:tag (Registers prefix mapping of Namespace_B to "b:")</para>
		///<para>  OnStartElement:  at &lt;b:tag (Prefix mapping list contains the current a: and b: mappings; all other prefix mappings are NOT in-scope)</para>
		///<para>  OnEndElement: at /&gt; (Prefix mapping list does not change)</para>
		///<para>  OnEndPrefixMapping: prefix="b" (Removes the prefix mapping of Namespace_B to "b:")</para>
		///<para>  OnStartPrefixMapping: at &lt;c:tag (Registers prefix mapping of Namespace_C to "c:")</para>
		///<para>  OnStartElement:  at &lt;c:tag (Prefix mapping list contains the current a: and c: mappings; all other prefix mappings are NOT in-scope)</para>
		///<para>  OnEndElement: at /&gt; (Prefix mapping list does not change.)</para>
		///<para>  OnEndPrefixMapping: prefix="c" (Removes the prefix mapping of Namespace_C to "c:")</para>
		///<para>  OnEndElement: at &lt;/a:tag&gt; (Prefix mapping list does not change.)</para>
		///<para>  OnEndPrefixMapping: prefix="a" (Removes the prefix mapping of Namespace_A to "a:")</para>
		///<para>  OnEndElement: at &lt;/root&gt; (Prefix mapping list is cleared; on the default [no namespace] list)</para>
		///</remarks>
		public delegate void OnEndPrefixMappingHandler(object sender, RestEndPrefixMappingEventArgs e);
		[Description("Fired when leaving the scope of a namespace declaration.")]
		public event OnEndPrefixMappingHandler OnEndPrefixMapping;
		///<summary>This event is fired when information about an error condition occurs.</summary>
		///<remarks>
		///<para>If the component does not have an event handler defined for OnError and an error condition occurs, an exception will be thrown.</para>
		///</remarks>
		public delegate void OnErrorHandler(object sender, RestErrorEventArgs e);
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		///<summary>This event is fired every time an entity needs to be evaluated.</summary>
		///<remarks>
		///<para>This event is received when there is a need to evaluate an entity. A parsing example is given:</para>
		///<para> </para>
		///<para>For this example, we will consider the following element in the document:</para>
		///<para> </para>
		///<para>&lt;orb/&gt;</para>
		///<para>to parse this event, the following structure is followed:</para>
		///<para> </para>
		///<para>-start_element (XElement="/rolodex")</para>
		///<para>   -start_element (XElement="/rolodex/card[0]")</para>
		///<para>      -start_element (XElement="/rolodex/card[0]/orb")</para>
		///<para>      -end_element (XElement="/rolodex/card[0]/orb")</para>
		///<para>      -eval_entity (Value="" Entity="&amp;custom;")</para>
		///<para>   -end_element (XElement="/rolodex/card[0]")</para>
		///<para>-end_element (XElement="/rolodex")</para>
		///<para> </para>
		///<para>In this event handler is where the proper characters would go. The XML document is capable of including custom entities in the XML. A common</para>
		///<para>predefined entity is '&amp;amp;'. The result of this event is placed into the document, and parsing continues.</para>
		///<para> </para>
		///<para>The entity parameter is the name of the entity that needs to be evaluated. This can be used to look up values in a table. The value parameter</para>
		///<para>is what is to be substituted for the entity. If there is no table of substitution available, the simplest approach to substitute the data</para>
		///<para>would be to place the value in the event handler.</para>
		///</remarks>
		public delegate void OnEvalEntityHandler(object sender, RestEvalEntityEventArgs e);
		[Description("Fired every time an entity needs to be evaluated.")]
		public event OnEvalEntityHandler OnEvalEntity;
		///<summary>This event is fired every time a header line comes in.</summary>
		public delegate void OnHeaderHandler(object sender, RestHeaderEventArgs e);
		[Description("Fired every time a header line comes in.")]
		public event OnHeaderHandler OnHeader;
		///<summary>This event is fired when a section of ignorable whitespace is encountered.</summary>
		public delegate void OnIgnorableWhitespaceHandler(object sender, RestIgnorableWhitespaceEventArgs e);
		[Description("Fired when a section of ignorable whitespace is encountered.")]
		public event OnIgnorableWhitespaceHandler OnIgnorableWhitespace;
		///<summary>This event is fired when a meta section is encountered.</summary>
		public delegate void OnMetaHandler(object sender, RestMetaEventArgs e);
		[Description("Fired when a meta section is encountered.")]
		public event OnMetaHandler OnMeta;
		///<summary>This event is fired when a processing instruction section is encountered.</summary>
		///<remarks>
		///<para>This field gives the entire section of the processing instruction. In the case of a processing instruction such as: &lt;?xml version="1.0" encoding="UTF-8"?&gt;, the Text field would be equal to 'xml version="1.0" encoding="UTF-8"' .</para>
		///<para> </para>
		///</remarks>
		public delegate void OnPIHandler(object sender, RestPIEventArgs e);
		[Description("Fired when a processing instruction section is encountered.")]
		public event OnPIHandler OnPI;
		///<summary>This event is fired when a redirection is received from the server.</summary>
		///<remarks>
		///<para>This event is fired when the server returns a redirect response to the component.  You may use this event to determine whether the component should actually follow the redirect.  It is fired if the FollowRedirect property is set to frAsk.</para>
		///<para> </para>
		///<para>The Accept parameter of this event is set to true by default and may be set to false to indicate that the redirect should not be followed.  If this is the case, Get, Post, or Put will return 302, (moved temporarily) as the status code.  The component will then throw an error.</para>
		///<para> </para>
		///</remarks>
		public delegate void OnRedirectHandler(object sender, RestRedirectEventArgs e);
		[Description("Fired when a redirection is received from the server.")]
		public event OnRedirectHandler OnRedirect;
		///<summary>This event is fired when the server sets a cookie.</summary>
		public delegate void OnSetCookieHandler(object sender, RestSetCookieEventArgs e);
		[Description("Fired for every cookie set by the server.")]
		public event OnSetCookieHandler OnSetCookie;
		///<summary>This event is fired when a special section is encountered.</summary>
		public delegate void OnSpecialSectionHandler(object sender, RestSpecialSectionEventArgs e);
		[Description("Fired when a special section is encountered.")]
		public event OnSpecialSectionHandler OnSpecialSection;
		///<summary>This event is fired when a begin-element tag is encountered in the document.</summary>
		///<remarks>
		///<para>There is no constraint on what can be done in this event handler.  It is guaranteed that the PI event will be received before any document events.</para>
		///<para>This event is triggered by a begin-element tag including the start of the document.</para>
		///</remarks>
		public delegate void OnStartElementHandler(object sender, RestStartElementEventArgs e);
		[Description("Fired when a begin-element tag is encountered in the document.")]
		public event OnStartElementHandler OnStartElement;
		///<summary>This event is fired when entering the scope of a namespace declaration.</summary>
		///<remarks>
		///<para>This event is fired before any element event (OnStartElement or OnEndElement) is fired where the namespace is</para>
		///<para>in scope, that is when first declared, with the prefix and URI of the namespace.</para>
		///<para> </para>
		///<para>For information on namespaces in general, see the article "Namespaces in XML 1.0" at the following URL:</para>
		///<para> </para>
		///<para>http://www.w3.org/TR/REC-xml-names/</para>
		///<para> </para>
		///</remarks>
		public delegate void OnStartPrefixMappingHandler(object sender, RestStartPrefixMappingEventArgs e);
		[Description("Fired when entering the scope of a namespace declaration.")]
		public event OnStartPrefixMappingHandler OnStartPrefixMapping;
		///<summary>This event is fired when the HTTP status line is received from the server.</summary>
		///<remarks>
		///<para>This event is fired when the status line is received from the server, usually after some other</para>
		///<para>action has occurred such as Get, Put, or Doreq.  This is a line like "HTTP/1.0 404 Not Found" or</para>
		///<para>something similar- it is the first response from the server.</para>
		///<para> </para>
		///<para>The value returned in statusCode is the HTTP status code - such as 404 in the above example.</para>
		///<para> </para>
		///</remarks>
		public delegate void OnStatusHandler(object sender, RestStatusEventArgs e);
		[Description("Fired when the HTTP status line is received from the server.")]
		public event OnStatusHandler OnStatus;
				[Description("Gets or sets an object that can be used to synchronize access to this component."),
				Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public object SyncRoot {
					// The getter and setter both go to the engine, so the lock object is held
					// there rather than in this control.
					get { return obj.dj(); }
					set { ((nsoftware.core.ipw80fk)obj).d(value); }
				}
		
				/// <summary>
				/// Each bridge below builds its event args only when a handler is subscribed, so an
				/// unsubscribed event costs no allocation.
				/// </summary>
				void nsoftware.core.ipw80b4.a(byte[] text) {
					if (OnCharacters != null) {
						RestCharactersEventArgs e = new RestCharactersEventArgs { _TextB = text };
						try {
							OnCharacters(this, e);
							
						} catch (Exception ex) {
							// Every event bridge follows the same pattern: an exception from page
							// code is wrapped with code -1 and the prefix "External application
							// error: " and passed to obj.ag. It is then reported through OnError
							// if one is attached. For example, a handler throwing "bad" yields
							// Description "External application error: bad".
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.a(string text) {
					if (OnComment != null) {
						RestCommentEventArgs e = new RestCommentEventArgs { _Text = text };
						try {
							OnComment(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.a(int statusCode, string description) {
					if (OnConnected != null) {
						RestConnectedEventArgs e = new RestConnectedEventArgs { _StatusCode = statusCode, _Description = description };
						try {
							OnConnected(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.a(string connectionEvent, int statusCode, string description) {
					if (OnConnectionStatus != null) {
						RestConnectionStatusEventArgs e = new RestConnectionStatusEventArgs { _ConnectionEvent = connectionEvent, _StatusCode = statusCode, _Description = description };
						try {
							OnConnectionStatus(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.b(int statusCode, string description) {
					if (OnDisconnected != null) {
						RestDisconnectedEventArgs e = new RestDisconnectedEventArgs { _StatusCode = statusCode, _Description = description };
						try {
							OnDisconnected(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.a(string nameSpace, string element, string QName, bool isEmpty) {
					if (OnEndElement != null) {
						RestEndElementEventArgs e = new RestEndElementEventArgs { _Namespace = nameSpace, _Element = element, _QName = QName, _IsEmpty = isEmpty };
						try {
							OnEndElement(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.b(string prefix) {
					if (OnEndPrefixMapping != null) {
						RestEndPrefixMappingEventArgs e = new RestEndPrefixMappingEventArgs { _Prefix = prefix };
						try {
							OnEndPrefixMapping(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				/// <summary>
				/// This bridge deliberately does not re-raise OnError when OnError itself throws.
				/// That avoids recursion; the failure only reaches obj.ag.
				/// </summary>
				void nsoftware.core.ipw80b4.c(int errorCode, string description) {
					if (OnError != null)  {
						RestErrorEventArgs e = new RestErrorEventArgs { _ErrorCode = errorCode, _Description = description };
						try {
							OnError(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
						}
						
					}
				}
				void nsoftware.core.ipw80b4.a(string entity, string[] value) {
					if (OnEvalEntity != null) {
						// The engine passes the entity value in a one-element array so the
						// handler's edit can flow back. The value is copied into the event args
						// here and written back to slot 0 after the handler runs.
						RestEvalEntityEventArgs e = new RestEvalEntityEventArgs { _Entity = entity, _Value = value[0] };
						try {
							OnEvalEntity(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						// This write-back runs even when the handler threw, so whatever the
						// handler had assigned to Value before failing still reaches the parser.
						// With no OnEvalEntity subscriber, slot 0 is left exactly as the engine
						// supplied it.
						value[0] = e._Value;
					}
				}
				void nsoftware.core.ipw80b4.a(string field, string value) {
					if (OnHeader != null) {
						RestHeaderEventArgs e = new RestHeaderEventArgs { _Field = field, _Value = value };
						try {
							OnHeader(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.c(string text) {
					if (OnIgnorableWhitespace != null) {
						RestIgnorableWhitespaceEventArgs e = new RestIgnorableWhitespaceEventArgs { _Text = text };
						try {
							OnIgnorableWhitespace(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.d(string text) {
					if (OnMeta != null) {
						RestMetaEventArgs e = new RestMetaEventArgs { _Text = text };
						try {
							OnMeta(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.e(string text) {
					if (OnPI != null) {
						RestPIEventArgs e = new RestPIEventArgs { _Text = text };
						try {
							OnPI(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.a(string location, bool[] accept) {
					if (OnRedirect != null) {
						// The accept flag also travels in a one-element array so the handler's
						// decision can be returned. The args start with the engine's current
						// value, so a handler that does nothing keeps it.
						RestRedirectEventArgs e = new RestRedirectEventArgs { _Location = location, _Accept = accept[0] };
						try {
							OnRedirect(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						// The decision is copied back even if the handler threw. If no OnRedirect
						// handler is attached, accept[0] keeps the value the engine put there.
						accept[0] = e._Accept;
					}
				}
				void nsoftware.core.ipw80b4.a(string name, string value, string expires, string domain, string path, bool secure) {
					if (OnSetCookie != null) {
						RestSetCookieEventArgs e = new RestSetCookieEventArgs { _Name = name, _Value = value, _Expires = expires, _Domain = domain, _Path = path, _Secure = secure };
						try {
							OnSetCookie(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.b(string sectionId, string text) {
					if (OnSpecialSection != null) {
						RestSpecialSectionEventArgs e = new RestSpecialSectionEventArgs { _SectionId = sectionId, _Text = text };
						try {
							OnSpecialSection(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.b(string nameSpace, string element, string QName, bool isEmpty) {
					if (OnStartElement != null) {
						RestStartElementEventArgs e = new RestStartElementEventArgs { _Namespace = nameSpace, _Element = element, _QName = QName, _IsEmpty = isEmpty };
						try {
							OnStartElement(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.c(string prefix, string URI) {
					if (OnStartPrefixMapping != null) {
						RestStartPrefixMappingEventArgs e = new RestStartPrefixMappingEventArgs { _Prefix = prefix, _URI = URI };
						try {
							OnStartPrefixMapping(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
				void nsoftware.core.ipw80b4.b(string HTTPVersion, int statusCode, string description) {
					if (OnStatus != null) {
						RestStatusEventArgs e = new RestStatusEventArgs { _HTTPVersion = HTTPVersion, _StatusCode = statusCode, _Description = description };
						try {
							OnStatus(this, e);
							
						} catch (Exception ex) {
							nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
							obj.ag(ex2);
							if (OnError != null) OnError(this, new RestErrorEventArgs { _ErrorCode = -1, _Description = ex2.Message });
						}
						
					}
				}
		///<summary>Collection of cookies.</summary>
		///<remarks>
		///This property includes cookies for both sending and receiving.  To send cookies, use AddCookie before connecting to the server.
		///</remarks>
		[Description("Collection of cookies.")][Category("REST")][Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HTTPCookieList Cookies { get { return new HTTPCookieList(obj.bq(), false); } }
		
		///<summary>This property includes firewall information.</summary>
		///<remarks>
		///A set of properties related to firewall access.
		///
		///This property includes firewall information. If a firewall is being used, the appropriate information can be set before establishing a connection.
		///</remarks>
		[Category("REST")][DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("A set of properties related to firewall access."), Browsable(true)] 
		public Firewall Firewall { 
				get { 
					nsoftware.core.ipw80ae retval = obj.cz();
					// A null engine firewall yields null. The ShouldSerializeFirewall method below
					// then makes the designer skip it.
					return (retval == null) ? null : new Firewall(retval); 
				}
				set {
					try {
						// Passing null hands null to the engine. A non-null value is unwrapped to
						// the engine object it holds.
						obj.a( (value != null) ? ((Firewall)value).Unwrap() : null );
					} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
				}
			}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() { return Firewall != null; }
		///<summary>The namespace of the current element.</summary>
		///<remarks>
		///This property is used to reference a list of namespaces in the document.  When an element has at least one namespace, the namespace is defined for every element in the current "subtree" of the document, that is, all its children and children's children (and so on) recursively.
		///</remarks>
		[Description("A collection of namespaces in the current stack.")][Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)][Category("REST")]
		public XMLNamespaceList Namespaces { get { return new XMLNamespaceList(obj.g(), false); } }
		
		///<summary>This property contains a collection of the last headers received from the server.</summary>
		///<remarks>
		///This property contains a collection of the last headers received from the server.
		///
		///ParsedHeaders format
		///ParsedHeaders contains a collection of the last headers received from the server in a parsed format.
		///</remarks>
		[Category("REST")][DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Collection of headers returned from the last retrieval.")][Browsable(false)]
		public HeaderList ParsedHeaders { get { return new HeaderList(obj.a2(), true); } }
		
		///<summary>This property includes proxy information.</summary>
		///<remarks>
		///A set of properties related to proxy access.
		///
		///This property includes proxy information. If the Firewall property has already been set it will usually not be necessary to use this property.
		///</remarks>
		[Browsable(true)][Category("REST")][DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("A set of properties related to proxy access.")] 
		public Proxy Proxy { 
				get { 
					nsoftware.core.ipw80de retval = obj.bh();
					// As with Firewall, a null engine proxy is returned as null and is not
					// serialized.
					return (retval == null) ? null : new Proxy(retval); 
				}
				set {
					try {
						obj.a( (value != null) ? ((Proxy)value).Unwrap() : null );
					} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
				}
			}
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeProxy() { return Proxy != null; }
		///<summary>A collection of the attributes of the current element.</summary>
		///<remarks>
		///This property is a list of attribute names of the current element.  If the current element has no attributes, this is empty.
		///
		///Each of the XAttribute properties refer to the attribute at the corresponding index.  This list can be used along with XAttribute to retrieve the value of a particular attribute in the list.
		///</remarks>
		[Description("A collection of attributes of the current element.")][Category("REST")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
		public XMLAttributeList XAttributes { get { return new XMLAttributeList(obj.t(), true); } }
		
		///<summary>This property is a list of the child elements of the current element.</summary>
		///<remarks>
		///This property is a list of child elements of the current element.
		///
		///This property is a list of child elements of the current element. If the current element has no children, this list will be empty. Each of the X properties will refer to the child at the corresponding index.
		///</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Collection of child elements of the current element.")][Browsable(false)]
		[Category("REST")]
		public XMLElementList XChildren { get { return new XMLElementList(obj.f(), true); } }
		
		///<summary>A list of acceptable MIME types for the request.</summary>
		///<remarks>
		///The Accept property provides the MIME types acceptable in the response. This should be a list of Internet Media Types, such as "text/html" and "image/gif". When the list contains more than one value, they should be comma-separated.
		///Presently the accept types supported by the XPath engine are "text/html", "text/xml", and "text/plain". If any acceptable types outside of that limit are set, they will not be returned by the server if a matching type is not included in the list.
		///</remarks>
		[Browsable(true)]
		[Description("A list of acceptable MIME types for the request.")]
		[DefaultValue("")]
		[Category("REST")]
		public string Accept {
			get { return obj.bb(); }
		    set {
				try {
					// Each setter turns an engine ipw80dh error into BribeNexRestException so
					// callers catch a single type.
					obj.ab( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>The type of athentication to be performed by the server.</summary>
		///<remarks>
		///The authorization scheme to be used when server authorization is to be performed.
		///</remarks>
		[Category("REST")][DefaultValue(RestAuthSchemes.authBasic)][Browsable(true)]
		[Description("The authorization scheme to be used when server authorization is to be performed.")]
		public RestAuthSchemes AuthScheme {
			get { return (RestAuthSchemes) obj.ax(); }
		    set {
				try {
					obj.n( (int) value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>Whether or not to build the XML DOM.</summary>
		///<remarks>
		///When this property is True, the XML document is loaded into memory for parsing. This occurs as the document is received. Unless BuildDOM is set to True, the document cannot be completely parsed.
		///</remarks>
		[Category("REST")][Browsable(true)][DefaultValue(true)]
		[Description("When True, an internal object model of the XML document is created.")]
		public bool BuildDOM {
			get { return obj.s(); }
		    set {
				try {
					obj.b( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>Shows whether the component is connected.</summary>
		///<remarks>
		///This property is set to True if the component is connected to a service, and False if it is not.  An application can use this property to check if the service is connected.
		///</remarks>
		[Category("REST")][DefaultValue(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Shows whether the component is connected.")][Browsable(false)] 
		public bool Connected {
			get { return obj.cu(); }
			set {
				try {
					// Setting this forwards to the engine even though the property is hidden from
					// the designer and reads as a state flag.
					obj.d( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
			}
		}
		
		///<summary>Content type for posted data.</summary>
		///<remarks>
		///The type of content in the request.
		///</remarks>
		[Description("Content type for posted data.")][DefaultValue("")][Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("REST")]
		public string ContentType {
			get { return obj.ag(); }
		    set {
				try {
					obj.p( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>Determinieds what happens when the server issues a redirect.</summary>
		///<remarks>
		///Determines what happens when the server issues a redirect.
		///</remarks>
		[Category("REST")][DefaultValue(RestFollowRedirects.frNever)][Browsable(true)]
		[Description("Determines what happens when the server issues a redirect.")]
		public RestFollowRedirects FollowRedirects {
			get { return (RestFollowRedirects) obj.bp(); }
		    set {
				try {
					obj.o( (int) value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>The email address of the HTTP agent.</summary>
		///<remarks>
		///The email address of the HTTP agent (optional).
		///</remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("REST")]
		[Description("The email address of the HTTP agent (optional).")][DefaultValue("")]
		public string From {
			get { return obj.a8(); }
		    set {
				try {
					obj.x( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>The HTTP method to use for the request.</summary>
		///<remarks>
		///The HTTP method used for the request.
		///</remarks>
		[Description("The HTTP method used for the request.")][DefaultValue("")][Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("REST")]
		public string HTTPMethod {
			get { return obj.bi(); }
		    set {
				try {
					obj.ar( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>Shows the status of the current operation.</summary>
		///<remarks>
		///This property reflects the current state of the component.  If this is True, the component is not busy with a current task, and is ready to execute commands or check its properties.  If this is False, some task is being performed, and properties and commands are unavailable.
		///</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		[Description("The current status of the component.")][ReadOnly(true)][DefaultValue(true)]
		[Category("REST")]
		public bool Idle { 
			get { return obj.az(); } 
		}
		
		///<summary>The maximum age of the desired document.</summary>
		///<remarks>
		///A date determining the maximum age of the desired document.
		///</remarks>
		[Browsable(false)][Category("REST")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("A date determining the maximum age of the desired document.")][DefaultValue("")]
		public string IfModifiedSince {
			get { return obj.a6(); }
		    set {
				try {
					obj.aa( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}

		///<summary>Stores the transferred information locally.</summary>
		///<remarks>
		///The path to a local file for downloading.  If the file exists, it is overwritten.
		///</remarks>
		[Category("REST")][Description("The path to a local file for downloading.  If the file exists, it is overwritten. (optional)")] 
		[DefaultValue("")][Browsable(true)]
		public string LocalFile {
			get { return obj.bv(); }
		    set {
				try {
					obj.ai( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>The local host through which connections are initiated or accepted.</summary>
		///<remarks>
		///The name of the local host or user-assigned IP interface through which connections are initiated or accepted. This is useful for situations where the local machine has more than one IP address or interface and it is desirable to use  one other than the default. If user-assigned IP interfaces are being used this should be set to the IP of the desired interface. If this setting is not provided, the default interface will be used.
		///</remarks>
		[Browsable(true)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("REST")][DefaultValue("")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		public string LocalHost {
			get { return obj.z(); }
		    set {
				try {
					obj.ap( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>Further headers chosen by the user (optional).</summary>
		///<remarks>
		///Other headers as determined by the user (optional).
		///</remarks>
		[Description("Other headers as determined by the user (optional).")][Browsable(false)]
		[Category("REST")][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string OtherHeaders {
			get { return obj.v(); }
		    set {
				try {
					obj.n( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>A password if authentication is to be used.</summary>
		///<remarks>
		///A password if authentication is to be used.
		///</remarks>
		[Category("REST")]
		[DefaultValue("")]
		[Description("A password if authentication is to be used.")][Browsable(true)]
		public string Password {
			get { return obj.ay(); }
		    set {
				try {
					obj.al( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		///<summary>The data to post with the URL if the POST method is used.</summary>
		///<remarks>
		///The data to post with the URL if the POST method is used.
		///</remarks>
		[Description("The data to post with the URL if the POST method is used.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Category("REST")]
		public byte[] PostDataB {
			get { return obj.bn(); }
		    set {
				try {
					// The caller's array is cloned, so changing it after assignment does not alter
					// the data to be posted. The getter returns obj.bn directly.
					obj.b( (value != null) ? (byte[]) value.Clone() : null );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		///<summary>The data to post with the URL if the POST method is used.</summary>
		///<remarks>
		///The data to post with the URL if the POST method is used.
		///</remarks>
		[Category("REST")][Browsable(false)][DefaultValue("")]
		[Description("The data to post with the URL if the POST method is used.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string PostData {
			// The text form is converted from and to the same byte buffer as PostDataB, so setting
			// either one replaces the other.
			get { return nsoftware.core.j2cs.ipw80f.a(obj.bn()); }
		    set {
				try {
					obj.b( nsoftware.core.j2cs.ipw80f.a(value) );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		public void SetPostData(byte[] value, int offset, int length) {
			try {
				// Only the range from offset for length bytes is handed to the engine. Range
				// checking is left to ipw80fa.j.
				obj.b( nsoftware.core.ipw80fa.j(value, offset, length) );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		///<summary>URL/document that refers to the desired URL.</summary>
		///<remarks>
		///Referer URL/document (optional).
		///</remarks>
		[Browsable(false)]
		[Category("REST")][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Referer URL/document (optional).")][DefaultValue("")]
		public string Referer {
			get { return obj.bc(); }
		    set {
				try {
					obj.an( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>The first line of the last server response.</summary>
		///<remarks>
		///The status line is returned in the standard HTTP format:
		///
		///"HTTP/1.0 200 OK"
		///</remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("REST")]
		[ReadOnly(true)]
		[Description("The first line of the last server response.")]
		[DefaultValue("")]
		public string StatusLine { 
			get { return obj.br(); } 
		}
		
		///<summary>The amount of time (in seconds) that the component will wait to receive or send, and then hang up.</summary>
		///<remarks>
		///This is the amount of time (in seconds) that the component will wait to receive or send, and then hang up. A value of 0 indicates no timeout, in which case the component will wait indefinitely.
		///</remarks>
		[Category("REST")]
		[DefaultValue(60)][Browsable(true)]
		[Description("A timeout for the component.")]
		public int Timeout {
			get { return obj.da(); }
		    set {
				try {
					// 0 turns the timeout off, and the constructor starts it at 60.
					obj.aq( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		///<summary>Includes the complete content of the last transfer.</summary>
		///<remarks>
		///This property includes the entire last transfer as received from the server.
		///
		///For example, if Get retrieves an HTML document, TransferredData will hold the entire contents of the document.
		///</remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("REST")]
		[ReadOnly(true)]
		[Description("The contents of the last transfer.")]
		public byte[] TransferredDataB {
			get { return obj.a4(); }
		}
		///<summary>Includes the complete content of the last transfer.</summary>
		///<remarks>
		///This property includes the entire last transfer as received from the server (as plain text).
		///
		///For example, if Get retrieves an HTML document, TransferredData will hold the entire contents of the document.
		///</remarks>
		[Browsable(false)][Category("REST")][DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The contents of the last transfer.")]
		public string TransferredData {
			// Each read converts the whole buffer again, which costs more as transfers get larger.
			get { return nsoftware.core.j2cs.ipw80f.a(obj.a4() ); }
		}
		
		///<summary>Indicated the maximum number of bytes that may be transfered by the Get, Put, or Doreq requests.</summary>
		///<remarks>
		///This property indicates the maximum length, in bytes, of data transfered by the Get, Put, or Doreq routines.
		///If the entity being transfered is larger than this limit, the transaction will immediately abort with an error.
		///If this property is left at its default value (0) there will be no limit imposed.
		///</remarks>
		[Category("REST")][Browsable(true)][DefaultValue(0L)]
		[Description("The maximum of data to be transferred.")]
		public long TransferredDataLimit {
			get { return obj.a5(); }
		    set {
				try {
					((nsoftware.core.ipw80t)obj).a( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>Contains the full set of headers from the response.</summary>
		///<remarks>
		///Holds the full set of headers as received from the server.  This may include non-standard headers.
		///</remarks>
		[Browsable(false)][DefaultValue("")][Category("REST")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[Description("The full set of headers as received from the server.")]
		public string TransferredHeaders {
			get { return obj.a7(); }
		}
		
		///<summary>The URL to post information to.</summary>
		///<remarks>
		///The URL to post information to.
		///</remarks>
		[Description("The URL to post information to.")]
		[Browsable(true)]
		[Category("REST")]
		[DefaultValue("")]
		public string URL {
			get { return obj.bs(); }
		    set {
				try {
					obj.y( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>A username if authentication is to be used.</summary>
		///<remarks>
		///A user name if authentication is to be used.
		///</remarks>
		[Description("A user name if authentication is to be used.")][Category("REST")]
		[DefaultValue("")][Browsable(true)]
		public string User {
			get { return obj.bm(); }
		    set {
				try {
					obj.ah( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>Whether or not XML validation is done on the XML document received from the server.</summary>
		///<remarks>
		///When set to True, the parser checks that the document consists of well-formed XML before reporting the document to the application through events.
		///</remarks>
		[Category("REST")][Browsable(true)][DefaultValue(true)]
		[Description("When True, the parser checks that the document consists of well-formed XML.")]
		public bool Validate {
			get { return obj.h(); }
		    set {
				try {
					obj.a( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>This property is the name of the current element.</summary>
		///<remarks>
		///XElement is the name of the current element.
		///
		///This property is used to reference the XPath of the current element. If the XPath property is set, this property will reflect that path.
		///</remarks>
		[Category("XPath")][Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The name of the current element.")][DefaultValue("")][ReadOnly(true)]
		public string XElement { get { return obj.a(); } }
		
		///<summary>A path that is pointing to an error condition in the server response.</summary>
		///<remarks>
		///An XPath to check in the server response for errors.
		///</remarks>
		[Browsable(true)][DefaultValue("")][Category("REST")]
		[Description("An XPath to check in the server response for errors.")]
		public string XErrorPath {
			get { return obj.c(); }
		    set {
				try {
					obj.e( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>This property is the namespace of the current element.</summary>
		///<remarks>
		///XNamespace is the namespace of the current element.
		///</remarks>
		[Category("XPath")][DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		[ReadOnly(true)]
		[Description("The namespace of the current element.")]
		public string XNamespace { get { return obj.q(); } }
		
		///<summary>The parent of the current element.</summary>
		///<remarks>
		///XParent is the name of the element that serves as the parent of the current element, if the current element has a parent.
		///
		///This property is an XPath reference to the parent of the current element.  If the current element has no parent, this returns an empty string.
		///
		///Otherwise, this is a reference to the parent element.
		///</remarks>
		[Category("XPath")][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[ReadOnly(true)]
		[Description("The parent of the current element.")][Browsable(true)]
		public string XParent { get { return obj.b(); } }
		
		///<summary>This property is the element that will be parsed.</summary>
		///<remarks>
		///XPath can be set to a string that points to a particular element in an XML document.
		///
		///This property can be set to a string that points to a particular element in an XML document.  This is known as an "XPath".
		///
		///When an XPath is set, it is parsed immediately as "absolute".  The current element is then set to the element specified by the XPath.  Properties such as XText can be accessed to retrieve information about the element.
		///</remarks>
		[Description("Provides a way to point to a specific element in the document.")]
		[DefaultValue("")][Category("XPath")][Browsable(true)]
		public string XPath {
			get { return obj.e(); }
		    set {
				try {
					// The path is resolved when it is set. An engine error for a path that does
					// not resolve surfaces here as BribeNexRestException.
					obj.a( value );
				} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		    }
		}
		
		///<summary>The prefix of the current element.</summary>
		///<remarks>
		///XPrefix is the prefix of the current element.
		///</remarks>
		[Browsable(true)][DefaultValue("")][ReadOnly(true)]
		[Description("The prefix of the current element.")][Category("XPath")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string XPrefix { get { return obj.d(); } }
		
		///<summary>This property is a snapshot of the current element.</summary>
		///<remarks>
		///XSubTree is a snapshot of the current element.
		///
		///This property is a representation of the current element in the document. It should be used for informational purposes only. If an attempt is made to modify this information, an error is likely to occur. There are no guarantees regarding the format of the snapshot, and the contents of the snapshot depend only on the current element. For these reasons, we recommend that programmers avoid using this property to retrieve information.
		///</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("A snapshot of the current element in the document.")]
		[ReadOnly(true)]
		[Browsable(true)]
		[Category("XPath")][DefaultValue("")]
		public string XSubTree { get { return obj.u(); } }
		
		///<summary>This property is the content of the current element.</summary>
		///<remarks>
		///XText is the content of the current element.
		///
		///This property is used to reference the text enclosed by the current element.  For example, when pointed to the element "&lt;element&gt;sample text&lt;/element&gt;", XText will be equal to "sample text".
		///</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("XPath")][Browsable(true)]
		[DefaultValue("")][ReadOnly(true)]
		[Description("The text of the current element.")]
		public string XText { get { return obj.o(); } }
		
		/// <summary>
		///   Add a cookie to be sent to the server on all future requests.
		/// </summary>
		/// <remarks>
		///   <para>This method is used to add custom cookies that will be sent with every request.  Cookies may be sent with any request method, including DELETE, GET, POST, and PUT.</para>
		/// </remarks>
		public void AddCookie(string cookieName , string cookieValue) {
			// The key check runs only on the first public method call per instance. rtk_pass is
			// set only after the check returns, so a check that throws will run again on the next
			// call. Every method below repeats this guard and must keep it first.
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				obj.f( cookieName, cookieValue );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   This method provides a way to query information about the current element.
		/// </summary>
		/// <remarks>
		///   <para>Information is available about the attributes and namespace of the current element.</para>
		/// </remarks>
		public string Attr(string attrName) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				return obj.d( attrName );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   Sets or retrieves a configuration setting from the component.  
		/// </summary>
		/// <remarks>
		///   <para>Stack Size and Body Build are configuration settings. A full list of configuration settings available can be seen <A HREF="rest.htm">here</A>.</para>
		/// </remarks>
		public string Config(string configurationString) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				return obj.a2( configurationString );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   Sends a HTTP DELETE request to the server.
		/// </summary>
		/// <remarks>
		///   <para>The HTTP client component allows access to the DELETE method, used for deleting a document stored on a web server.</para>
		/// </remarks>
		public void Delete(string URL) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				// The URL parameter is passed directly to the engine, which may differ from the
				// URL property.
				obj.@as( URL );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   Processes all pending events.
		/// </summary>
		/// <remarks>
		///   <para>Messages over TCP/IP may be lost unless the user application uses DoEvents while waiting for a response.</para>
		/// </remarks>
		public void DoEvents() {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				obj.c9();
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   Sends a HTTP GET request to the server.
		/// </summary>
		/// <remarks>
		///   <para>The Get command requests a resource from a server.</para>
		/// </remarks>
		public void Get(string URL) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				obj.by( URL );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   This method interrupts processing of data.
		/// </summary>
		/// <remarks>
		///   <para>This method can be called by the user to stop an active request that is retrieving the document as it streams in.</para>
		/// </remarks>
		public void Interrupt() {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				obj.a0();
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   Sends a HTTP POST request to the server.
		/// </summary>
		/// <remarks>
		///   <para>Post is used for sending information to the server, for example for updating a database or sending email.</para>
		/// </remarks>
		public void Post(string URL) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				obj.au( URL );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   Sends a HTTP PUT request to the server.
		/// </summary>
		/// <remarks>
		///   <para>The HTTP client component allows access to the PUT method, used for posting a document on a web server.</para>
		/// </remarks>
		public void Put(string URL) {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				obj.o( URL );
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}
		
		/// <summary>
		///   Resets the properties of the component.
		/// </summary>
		/// <remarks>
		///   <para>Resets the properties of the component.</para>
		/// </remarks>
		public void Reset() {
			if (!rtk_pass) { nsoftware.core.ipw80d9.a(0x22, typeof(Rest), rtk); rtk_pass = true; }
			try {
				// Reset goes through the engine only. The rtk and rtk_pass state of this control
				// is kept.
				obj.r();
			} catch (nsoftware.core.ipw80dh e) { throw new BribeNexRestException(e); }
		}

	}
}
