using nsoftware.core;
using System;
using System.Web.UI;
using System.ComponentModel;
using System.IO;

namespace nsoftware.BribeNex
{
	/// <summary>
	///   The Ldap component allows you to access servers using the Lightweight
	/// Directory Access Protocol (LDAP). In addition to authentication, the
	/// LDAP component provides methods for directory functions such as searching,
	/// adding, and deleting entries.
	/// 
	/// </summary>
#if !NOLICENSETYPE
	[LicenseProviderAttribute(typeof(LdapExtraValues))]
#endif
	[DefaultEvent("OnSearchResultReference")]
	public class Ldap : Control, ipw80ey
	{
	
		internal ipw80c5 obj;
		private String rtk;
		private License lob = null;

		private static Object GetHttpContextBase()
		{
			return System.Web.HttpContext.Current;
		}

		private static Object GetHttpContext()
		{
			try
			{
				return GetHttpContextBase();
			}
			catch
			{
				return null;
			}
		}

		private static readonly Object licenseManagerLock = new Object();

		public Ldap() : this(null) {}

		private bool rtk_pass = false;
		public Ldap(IContainer container)
		{
			if(container != null) container.Add(this);
			
			try
			{
				obj = new ipw80c5(this, this);
				obj.i("");
				obj.f(0);
				obj.q(0);
				obj.b(true);
				obj.d(2);
				obj.l(0);
				obj.p(0);
				obj.a("");
				obj.d("");
				obj.aq(60);
			}
			catch (ipw80dh)
			{}
	
		if ((GetHttpContext() != null) && (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime))
			{
				lock(typeof(LicenseManager))
				{
					LicenseContext licenseContext = LicenseManager.CurrentContext;
					try
					{
						LicenseManager.CurrentContext = new ipw80av();
						LicenseManager.LockContext(licenseManagerLock);
						LicenseManager.Validate(typeof(Ldap), this);
					}
					catch (Exception)
					{}
					finally
					{
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = licenseContext;
					}
				}
			}
			else
			{
				lob = LicenseManager.Validate(typeof(Ldap), this);
			}
		}

		private void MyDispose()
		{
			if (lob != null) 
			{
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
		}

		[Category("LDAP")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[DefaultValue("")]
		public string RuntimeLicense 
		{
			get 
			{
				if (rtk != null && rtk.Length > 0) return rtk;
				else 
				{
					try 
					{
						int xxerr = 0;
						rtk = ipw80d9.a(33, typeof(Ldap), ref xxerr);
					}
					catch (Exception) {}
					return (rtk==null)?"":rtk;
				}
			}

			set 
			{
				if (value != null && value.Length > 0) rtk = value;
				if (value == "-") rtk = null;
			}
		}

		public override void Dispose()
		{
			
			try
			{
				MyDispose();
			}
			finally
			{
				base.Dispose();
			}
		}

		private static string aspxRenderTemplate = @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";
		protected override void Render(HtmlTextWriter output)
		{
			if (System.Web.HttpContext.Current == null)
			{
				output.Write(string.Format(aspxRenderTemplate, this, this.ID, "IP*Works! V8 from Example Vendor - <a href='http://www.vendor.example/'>www.vendor.example</a>."));
			}
		}

		[Description("Information about the component. Click to visit the product web page.")]
		[DefaultValue("IP*Works! V8 - www.vendor.example")]
		[ParenthesizePropertyName(true)]
#if !NODESIGN
		[Editor(typeof(AboutLdapTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
#endif
		public String About
		{
			get 
			{
				return "IP*Works! V8 - www.vendor.example";
			}
			set{}
		}

		public delegate void OnConnectedHandler(object sender, LdapConnectedEventArgs e);
		public delegate void OnConnectionStatusHandler(object sender, LdapConnectionStatusEventArgs e);
		public delegate void OnDisconnectedHandler(object sender, LdapDisconnectedEventArgs e);
		public delegate void OnErrorHandler(object sender, LdapErrorEventArgs e);
		public delegate void OnExtendedResponseHandler(object sender, LdapExtendedResponseEventArgs e);
		public delegate void OnResultHandler(object sender, LdapResultEventArgs e);
		public delegate void OnSearchCompleteHandler(object sender, LdapSearchCompleteEventArgs e);
		public delegate void OnSearchPageHandler(object sender, LdapSearchPageEventArgs e);
		public delegate void OnSearchResultHandler(object sender, LdapSearchResultEventArgs e);
		public delegate void OnSearchResultReferenceHandler(object sender, LdapSearchResultReferenceEventArgs e);
		
		[Description("Fired immediately after a connection completes (or fails).")]
		public event OnConnectedHandler OnConnected;

		[Description("Fired to indicate changes in connection state.")]
		public event OnConnectionStatusHandler OnConnectionStatus;

		[Description("Fired when a connection is closed.")]
		public event OnDisconnectedHandler OnDisconnected;

		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;

		[Description("Fired for LDAP V3 Extended Responses.")]
		public event OnExtendedResponseHandler OnExtendedResponse;

		[Description("Fired for every server response, except search responses.")]
		public event OnResultHandler OnResult;

		[Description("Fired upon completion of a search operation.")]
		public event OnSearchCompleteHandler OnSearchComplete;

		[Description("Fired for every page returned from a search operation.")]
		public event OnSearchPageHandler OnSearchPage;

		[Description("Fired for every entry returned from a search operation.")]
		public event OnSearchResultHandler OnSearchResult;

		[Description("Fired for every result reference returned from a search operation.")]
		public event OnSearchResultReferenceHandler OnSearchResultReference;

		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Object SyncRoot {
			get {return obj.dj();}
			set {((ipw80fk)obj).d(value);}
		}
	


		#region Event Handlers ipw80ey Members

		void ipw80ey.a(int statusCode, String description)
		{
			if (OnConnected != null)
			{
				LdapConnectedEventArgs e = new LdapConnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try
				{
					OnConnected(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		void ipw80ey.a(String connectionEvent, int statusCode, String description)
		{
			if (OnConnectionStatus != null)
			{
				LdapConnectionStatusEventArgs e = new LdapConnectionStatusEventArgs();
				e._ConnectionEvent = connectionEvent;
				e._StatusCode = statusCode;
				e._Description = description;
				try
				{
					OnConnectionStatus(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		void ipw80ey.b(int statusCode, String description)
		{
			if (OnDisconnected != null)
			{
				LdapDisconnectedEventArgs e = new LdapDisconnectedEventArgs();
				e._StatusCode = statusCode;
				e._Description = description;
				try
				{
					OnDisconnected(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		void ipw80ey.c(int errorCode, String description)
		{
			if (OnError != null)
			{
				LdapErrorEventArgs e = new LdapErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try
				{
					OnError(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
				}
			}
		}

		void ipw80ey.a(int messageId, String DN, int resultCode, String description, String responseName, byte[] responseValue)
		{
			if (OnExtendedResponse != null)
			{
				LdapExtendedResponseEventArgs e = new LdapExtendedResponseEventArgs();
				e._MessageId = messageId;
				e._DN = DN;
				e._ResultCode = resultCode;
				e._Description = description;
				e._ResponseName = responseName;
				e._ResponseValueB = responseValue;
				try
				{
					OnExtendedResponse(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		void ipw80ey.a(int messageId, String DN, int resultCode, String description)
		{
			if (OnResult != null)
			{
				LdapResultEventArgs e = new LdapResultEventArgs();
				e._MessageId = messageId;
				e._DN = DN;
				e._ResultCode = resultCode;
				e._Description = description;
				try
				{
					OnResult(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		void ipw80ey.b(int messageId, String DN, int resultCode, String description)
		{
			if (OnSearchComplete != null)
			{
				LdapSearchCompleteEventArgs e = new LdapSearchCompleteEventArgs();
				e._MessageId = messageId;
				e._DN = DN;
				e._ResultCode = resultCode;
				e._Description = description;
				try
				{
					OnSearchComplete(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		void ipw80ey.a(int messageId, String DN, int resultCode, String description, bool[] cancelSearch)
		{
			if (OnSearchPage != null)
			{
				LdapSearchPageEventArgs e = new LdapSearchPageEventArgs();
				e._MessageId = messageId;
				e._DN = DN;
				e._ResultCode = resultCode;
				e._Description = description;
				e._CancelSearch = cancelSearch[0];
				try
				{
					OnSearchPage(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
				cancelSearch[0] = e._CancelSearch;
			}
		}

		void ipw80ey.d(int messageId, String DN)
		{
			if (OnSearchResult != null)
			{
				LdapSearchResultEventArgs e = new LdapSearchResultEventArgs();
				e._MessageId = messageId;
				e._DN = DN;
				try
				{
					OnSearchResult(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		void ipw80ey.e(int messageId, String ldapUrl)
		{
			if (OnSearchResultReference != null)
			{
				LdapSearchResultReferenceEventArgs e = new LdapSearchResultReferenceEventArgs();
				e._MessageId = messageId;
				e._LdapUrl = ldapUrl;
				try
				{
					OnSearchResultReference(this,e);
				}
				catch (Exception ex)
				{
					ipw80dh ex2 = new ipw80dh(ex,-1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null)
					{
						LdapErrorEventArgs ee = new LdapErrorEventArgs();
						ee._ErrorCode = -1;
						ee._Description = ex2.Message;
						OnError(this,ee);
					}
				}
			}
		}

		#endregion
		[Browsable(false)]
		[Description("Attributes for the current entry.")]
		[Category("LDAP")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LDAPAttributeList Attributes {
			get { return new LDAPAttributeList(obj.ac(),false); }
		}

		[Description("A set of properties related to firewall access.")]
		[Category("LDAP")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(true)]
		public Firewall Firewall {
			get { ipw80ae ret55 = obj.cz(); return ret55 == null ? null : new Firewall(ret55); }
			set {
				try { obj.a( value == null ? null : value.Unwrap()); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeFirewall() {return !(this.Firewall == null);}
	

		[Browsable(false)]
		[Category("LDAP")]
		[Description("Collection of References returned from the server.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public LDAPReferenceList References {
			get { return new LDAPReferenceList(obj.r(),true); }
		}

		[Description("Enables or disables data reception from the server.")]
		[DefaultValue(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("LDAP")]
		public bool AcceptData {
			get {
				return obj.cn();
			}
			set {
				try {obj.f( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue(false)]
		[Description("Shows whether the component is connected.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Category("LDAP")]
		public bool Connected {
			get {
				return obj.cu();
			}
			set {
				try {((ipw80cr)obj).d( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Category("LDAP")]
		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Controls whether the old RDN (Relative Distinguished Name) should be deleted.")]
		public bool DeleteOldRDN {
			get {
				return obj.c();
			}
			set {
				try {obj.c( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Category("LDAP")]
		[DefaultValue("")]
		[Browsable(true)]
		[Description("The Distinguished Name used as the base for LDAP operations.")]
		public string DN {
			get {
				return obj.al();
			}
			set {
				try {obj.i( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue(true)]
		[Category("LDAP")]
		[ReadOnly(true)]
		[Description("The current status of the component.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Idle {
			get {
				return obj.am();
			}
		}
	

		[Browsable(false)]
		[DefaultValue(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("LDAP")]
		[Description("The version of LDAP used.")]
		public int LDAPVersion {
			get {
				return obj.ab();
			}
			set {
				try {obj.j( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("The name of the local host or user-assigned IP interface through which connections are initiated or accepted.")]
		[Category("LDAP")]
		public string LocalHost {
			get {
				return obj.z();
			}
			set {
				try {obj.ap( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Description("The message id for the next LDAP request.")]
		[Browsable(false)]
		[DefaultValue(1)]
		[Category("LDAP")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MessageId {
			get {
				return obj.f();
			}
			set {
				try {obj.e( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue(0)]
		[Category("LDAP")]
		[Description("The maximum number of results per page for the Search method.")]
		[Browsable(true)]
		public int PageSize {
			get {
				return obj.aa();
			}
			set {
				try {obj.f( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Description("The password used to authenticate to the LDAP server.")]
		[Browsable(false)]
		[DefaultValue("")]
		[Category("LDAP")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Password {
			get {
				return obj.d();
			}
			set {
				try {obj.h( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Description("The result code returned in the last server response.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("LDAP")]
		[Browsable(true)]
		[DefaultValue(0)]
		[ReadOnly(true)]
		public int ResultCode {
			get {
				return obj.ap();
			}
		}
	

		[ReadOnly(true)]
		[Category("LDAP")]
		[Description("The descriptive text returned in the last server response (if any).")]
		[DefaultValue("")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ResultDescription {
			get {
				return obj.b();
			}
		}
	

		[DefaultValue("")]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The Distinguished Name returned in the last server response (if any).")]
		[Browsable(true)]
		[Category("LDAP")]
		public string ResultDN {
			get {
				return obj.ah();
			}
		}
	

		[DefaultValue(LdapSearchDerefAliases.sdaNever)]
		[Category("Search")]
		[Description("Controls alias dereferencing during searching.")]
		[Browsable(true)]
		public LdapSearchDerefAliases SearchDerefAliases {
			get {
				return (LdapSearchDerefAliases) obj.af();
			}
			set {
				try {obj.q( (int) value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue(true)]
		[Category("Search")]
		[Browsable(true)]
		[Description("Controls whether the search operation returns values of  attributes, or only types.")]
		public bool SearchReturnValues {
			get {
				return obj.s();
			}
			set {
				try {obj.b( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Description("Controls the scope of LDAP search operations.")]
		[Category("Search")]
		[DefaultValue(LdapSearchScopes.ssWholeSubtree)]
		[Browsable(true)]
		public LdapSearchScopes SearchScope {
			get {
				return (LdapSearchScopes) obj.ao();
			}
			set {
				try {obj.d( (int) value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Category("Search")]
		[Browsable(true)]
		[Description("Maximum number of entries that can be returned by the next search  operation.")]
		[DefaultValue(0)]
		public int SearchSizeLimit {
			get {
				return obj.e();
			}
			set {
				try {obj.l( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue(0)]
		[Browsable(true)]
		[Description("A time limit for the next search operation (in seconds).")]
		[Category("Search")]
		public int SearchTimeLimit {
			get {
				return obj.t();
			}
			set {
				try {obj.p( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue("")]
		[Browsable(true)]
		[Description("The name or address of the LDAP server.")]
		[Category("LDAP")]
		public string ServerName {
			get {
				return obj.v();
			}
			set {
				try {obj.a( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[Description("The server port for LDAP (default 389).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("LDAP")]
		[DefaultValue(389)]
		[Browsable(false)]
		public int ServerPort {
			get {
				return obj.w();
			}
			set {
				try {obj.o( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue("")]
		[Browsable(true)]
		[Category("LDAP")]
		[Description("A string of attribute names to sort on with optional relative matching rules.")]
		public string SortAttributes {
			get {
				return obj.q();
			}
			set {
				try {obj.d( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		[DefaultValue(60)]
		[Category("LDAP")]
		[Description("A timeout for the component.")]
		[Browsable(true)]
		public int Timeout {
			get {
				return obj.da();
			}
			set {
				try {obj.aq( value); }
				catch (ipw80dh e) { throw new BribeNexLdapException(e); }
			}
		}
	

		public void Abandon(int messageId)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.n(messageId); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Add()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.ag(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public string Attr(string attrType)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { return obj.e(attrType); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Bind()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.ad(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Compare()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.aj(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public string Config(string configurationString)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { return obj.a2(configurationString); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void CopyToDN(string newSuperior)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.j(newSuperior); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Delete()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.an(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void DoEvents()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.c9(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void ExtendedRequest(string requestName, byte[] requestValue)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.a(requestName, requestValue); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Interrupt()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.a0(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Modify()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.u(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void ModifyRDN(string newRDN)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.g(newRDN); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void MoveToDN(string newSuperior)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.k(newSuperior); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Search(string searchFilter)
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.f(searchFilter); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}

		public void Unbind()
		{
			if (!rtk_pass) { ipw80d9.a(33,typeof(Ldap),rtk); rtk_pass = true; }
			try { obj.o(); }
			catch (ipw80dh e) { throw new BribeNexLdapException(e); }
		}


	

	}
}
