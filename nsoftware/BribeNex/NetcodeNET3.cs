/*
 * Wraps an ipw80by engine held in obj as an ASP.NET control: the public properties and methods
 * forward to obj and turn ipw80dh failures into BribeNexNetcodeException. The constructor pushes
 * default values into the engine and then validates a license through NetcodeExtraValues, swapping
 * LicenseManager's context while a web request is active. Before its first Config, Decode, Encode,
 * ResetData or stream call, each instance runs one ipw80d9.a check with the cached runtime key.
 * Progress comes back through the ipw80fr.a implementation and is raised as OnProgress, with
 * handler failures also reported through OnError.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.BribeNex {
	/// <summary>
	/// LicenseManager.Validate calls into NetcodeExtraValues because of this attribute, and
	/// designers wire OnProgress first when the control is double-clicked.
	/// </summary>
	[LicenseProvider(typeof(NetcodeExtraValues)), DefaultEvent("OnProgress")]
	public class Netcode : System.Web.UI.Control , ipw80fr {
		public Netcode() : this(null) { }
		/// <summary>
		/// Set once the first public method has passed the ipw80d9.a check; later methods skip that
		/// check for the rest of the instance's life.
		/// </summary>
		private bool rtk_pass = false;
		public Netcode(System.ComponentModel.IContainer container) {
			if (container != null) container.Add(this);
			// The engine is created before any license check, and an ipw80dh thrown while it is
			// set up is swallowed, so obj may be created yet only partly given its defaults.
			try { obj = new ipw80by(this, this);
			// These calls push the same defaults the DefaultValue attributes advertise, such as
			// "0755" for Mode, false for Overwrite and 1 for ProgressStep.
			obj.a( new byte[0]);
			obj.h( "");
			obj.b( new byte[0]);
			obj.g( "");
			obj.f( "");
			obj.f( 0);
			obj.i( "0755");
			obj.b( false);
			obj.c( 1);
			 } catch (ipw80dh) { }
			// Both the HttpContext probe and the usage mode must agree that this is a live web
			// request before the context swap below is taken.
			if (null != GetHttpContext()
				&& LicenseManager.CurrentContext.UsageMode
				== LicenseUsageMode.Runtime)   {
				// LicenseManager.CurrentContext is process-wide, so the lock keeps two
				// constructors from swapping it at the same time.
				lock (typeof(LicenseManager))
				{
					LicenseContext savedContext = LicenseManager.CurrentContext;
					try
					{
						LicenseManager.CurrentContext =
							new ipw80av();
						{
							LicenseManager.LockContext(licenseManagerLock);
							// The result is not kept in lob on this path, and any failure,
							// including a LicenseException, is discarded by the catch below.
							LicenseManager.Validate(typeof(Netcode), this);
						}
					}
					catch (Exception)
					{
						// ignore any exception
					}
					finally
					{
						// The finally always unlocks and restores the saved context, so a failed
						// validation cannot leave the custom context installed.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = savedContext;
					}
				}
			}
			else
			{
				// Outside a web request the license is kept for disposal, and a LicenseException
				// here escapes the constructor.
				lob = LicenseManager.Validate(typeof(Netcode), this);
			}
		}

		/// <summary>
		/// Frees the license before the engine; it is called only from Dispose.
		/// </summary>
		private void MyDispose() {
			if (lob != null) { lob.Dispose(); lob = null; } 
			obj.Dispose();
		}
		#region "License Key"
		/// <summary>
		/// One static lock object is shared by every instance, since the locked license context is
		/// global.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		/// <summary>
		/// Cached runtime key; it is null or empty until computed or assigned.
		/// </summary>
		private string rtk; 
		private License lob;
		[Browsable(false), DefaultValue(""), Category("NetCode"), Description("Runtime license key (derived automatically from the development license).")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense 
		{
			get
			{
				// A non-empty cached key is returned without calling ipw80d9.a again.
				if (!((rtk == null) || (rtk.Length <= 0))) return rtk;
				try { 
					int rtkrc = 0;
					// A failure leaves rtk as it was, and the getter then returns an empty string
					// instead of null.
					rtk = ipw80d9.a( 14,typeof(Netcode), ref rtkrc);
				} catch (Exception) { }
				return (rtk == null) ? "" : rtk;
			}
			set
			{
				// Null or empty values are ignored, so the key cannot be cleared that way; "-" is
				// first stored and then cleared by the next line.
				if ((value != null) && (value.Length > 0)) rtk = value;
				if (value == "-") rtk = null;
			}
		}
		#endregion

		#region "Runtime Properties"

		/// <summary>
		/// {0} receives the control's ToString text, {1} its ID and {2} the notice text passed in
		/// by Render.
		/// </summary>
		private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n" +
                    "              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n" +
                    "              <tr><td>{2}</td></tr>\r\n" +
                    "            </table>";

		/// <summary>
		/// The finally runs base.Dispose even when MyDispose throws.
		/// </summary>
		public override void Dispose() {
			try
			{
				MyDispose();
			}
			finally
			{
				base.Dispose();
			}
		}

		protected override void Render(HtmlTextWriter output) {
			// Output is written only when there is no current request, as in a designer; during a
			// live request the control renders nothing.
			if (HttpContext.Current == null) { 
				output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>.")); 
			}
		}

		#endregion

		#region "Design-time Properties"

		/// <summary>
		/// The setter discards values, so the property always reads back the fixed text; the editor
		/// type handles clicks on it.
		/// </summary>
		[DefaultValue("IP*Works! V8 - www.nsoftware.com"), Editor(typeof(AboutNetcodeTypeEditor), typeof(UITypeEditor)), ParenthesizePropertyName(true), Description("Information about the component. Click to visit the product web page.")]
		public string About {get { return "IP*Works! V8 - www.nsoftware.com"; } set { } }

		#endregion

		#region "Event Handlers"
		
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		
		[Description("Occurs when PercentDone of the input is read.")]
		public event OnProgressHandler OnProgress;


		[Description("Gets or sets an object that can be used to synchronize access to this component."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public object SyncRoot {
			// Both accessors pass straight through to the engine, with the setter going through
			// the ipw80fk view of obj.
			get {
				return obj.dj();
			}
			set {
				((ipw80fk)obj).d( value);
			}
		}

		/// <summary>
		/// An exception from an OnError handler is wrapped with code -1 and a prefixed message and
		/// passed to obj.ag instead of being rethrown here.
		/// </summary>
		private void __n6656e9e0e9e8f7e81515f3f9( int errorCode,  String description) {
			if (OnError != null) {
				NetcodeErrorEventArgs e = new NetcodeErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try { OnError(this, e); } catch (Exception ex) {
					ipw80dh ex2 = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
				}
			}
		}
		#endregion

		/// <summary>
		/// When an OnProgress handler throws, the wrapped error goes to obj.ag and is also raised
		/// as OnError with code -1; that OnError call sits outside any try, so its own exceptions
		/// propagate.
		/// </summary>
		void nsoftware.core.ipw80fr.a(int percentDone) {
			if (OnProgress != null) {
				NetcodeProgressEventArgs e = new NetcodeProgressEventArgs();
				e._PercentDone = percentDone;
				try { OnProgress(this, e); } catch (Exception ex) {
					ipw80dh ex2 = new ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
					if (OnError != null) {
						NetcodeErrorEventArgs e2 = new NetcodeErrorEventArgs();
						e2._ErrorCode = -1;
						e2._Description = ex2.Message;
						OnError(this, e2);
					}
				}
			}
		}
		#region DecodedDataB

		[Description("The decoded data."), Category("NetCode"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public byte[] DecodedDataB { 
			get {				
				return obj.aw();
			}
			set {
				try {

					// The array is cloned so that later changes to the caller's array do not touch
					// what obj holds; null is passed through unchanged.
					obj.a( (value!=null) ? (byte[])value.Clone() : null);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		[Description("The decoded data."), DefaultValue(""), Category("NetCode"), Browsable(true)]
		public string DecodedData { 
			get { 
				// The byte and string forms share one store in the engine, and ipw80f.a converts
				// between them in both directions.
				return ipw80f.a(obj.aw());
			}
			set {
				try {

					obj.a( ipw80f.a(value));

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		/// <summary>
		/// The buffer, offset and length go through ipw80fa.j before reaching obj; unlike the other
		/// methods, this one runs no license check.
		/// </summary>
		public void SetDecodedData(byte[] value, int offset, int length) {
			try {
				obj.a( ipw80fa.j(value, offset, length));
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		#endregion

		#region DecodedFile


		[DefaultValue(""), Category("NetCode"), Browsable(true), Description("The filename of the decoded data.")]
		public string DecodedFile { 
			get {				
				return obj.aq();
			}
			set {
				try {

					obj.h( value);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		#endregion

		#region EncodedDataB

		[Description("The encoded data."), Category("NetCode"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public byte[] EncodedDataB { 
			get {				
				return obj.q();
			}
			set {
				try {

					// Cloned for the same reason as DecodedDataB.
					obj.b( (value!=null) ? (byte[])value.Clone() : null);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		[DefaultValue(""), Description("The encoded data."), Category("NetCode"), Browsable(true)]
		public string EncodedData { 
			get { 
				return ipw80f.a(obj.q());
			}
			set {
				try {

					obj.b( ipw80f.a(value));

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		public void SetEncodedData(byte[] value, int offset, int length) {
			try {
				obj.b( ipw80fa.j(value, offset, length));
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		#endregion

		#region EncodedFile


		[DefaultValue(""), Description("Filename of the encoded data."), Category("NetCode"), Browsable(true)]
		public string EncodedFile { 
			get {				
				return obj.al();
			}
			set {
				try {

					obj.g( value);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		#endregion

		#region FileCnt


		/// <summary>
		/// Read-only, so the engine is the only thing that changes the count.
		/// </summary>
		[DefaultValue(0), Category("NetCode"), Description("Shows the number of encoded files the component has read from or written into."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
		public int FileCnt { 
			get {				
				return obj.t();
			}
		}

		#endregion

		#region FileName


		[Description("The destination filename for the encoded data."), Category("NetCode"), Browsable(true), DefaultValue("")]
		public string FileName { 
			get {				
				return obj.ab();
			}
			set {
				try {

					obj.f( value);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		#endregion

		#region Format


		[DefaultValue(NetcodeFormats.fmtUUEncode), Description("The type of encoding to be used."), Category("NetCode"), Browsable(true)]
		public NetcodeFormats Format { 
			get {				
				// C# enum casts do not check their values, so an int from the engine outside
				// NetcodeFormats comes back as an undefined member, and the setter forwards any
				// cast value.
				return (NetcodeFormats)obj.an();
			}
			set {
				try {

					obj.f( (int)value);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		#endregion

		#region Mode


		[Category("NetCode"), DefaultValue("0755"), Description("The UNIX-style filemode when uuencoding / uudecoding."), Browsable(true)]
		public string Mode { 
			get {				
				return obj.ar();
			}
			set {
				try {

					obj.i( value);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		#endregion

		#region Overwrite


		[DefaultValue(false), Category("NetCode"), Browsable(true), Description("Controls whether created file(s) should overwrite already existing file(s).")]
		public bool Overwrite { 
			get {				
				return obj.am();
			}
			set {
				try {

					obj.b( value);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		#endregion

		#region ProgressStep


		[Description("Controls the granularity at which the Progress event is fired.  Values 0-100."), Browsable(true), Category("NetCode"), DefaultValue(1)]
		public int ProgressStep { 
			get {				
				return obj.s();
			}
			set {
				try {

					// The 0-100 range in the description is not checked here; any checking happens
					// in obj.
					obj.c( value);

				} catch (ipw80dh e) {
					throw new BribeNexNetcodeException(e);				}
			}
		}

		#endregion

		#region Methods and Events

		public string Config(string configurationString) {
			// rtk_pass is set only after ipw80d9.a returns, so if the check throws it runs again
			// on the next call. Later changes to RuntimeLicense are not checked again.
			if (!rtk_pass) { ipw80d9.a(14, typeof(Netcode), rtk); rtk_pass = true; }
			try {
				return obj.a2(configurationString);
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		public void Decode() {
			if (!rtk_pass) { ipw80d9.a(14, typeof(Netcode), rtk); rtk_pass = true; }
			try {
				obj.u();
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		public void Encode() {
			if (!rtk_pass) { ipw80d9.a(14, typeof(Netcode), rtk); rtk_pass = true; }
			try {
				obj.ad();
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		public void ResetData() {
			if (!rtk_pass) { ipw80d9.a(14, typeof(Netcode), rtk); rtk_pass = true; }
			try {
				obj.ac();
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		public void SetInputStream(System.IO.Stream inputStream) {
			if (!rtk_pass) { ipw80d9.a(14, typeof(Netcode), rtk); rtk_pass = true; }
			try {
				obj.a( ipw80w.a(inputStream));
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		public void SetOutputStream(System.IO.Stream outputStream) {
			if (!rtk_pass) { ipw80d9.a(14, typeof(Netcode), rtk); rtk_pass = true; }
			try {
				obj.b( ipw80w.a(outputStream));
			} catch (ipw80dh e) {
				throw new BribeNexNetcodeException(e);
			}
		}

		#endregion
		/// <summary>
		/// Any exception, including one raised while the runtime loads what GetHttpContextBase
		/// uses, gives null, so callers treat it as no request.
		/// </summary>
		private static object GetHttpContext() {
			try {
				return GetHttpContextBase();
			}
			catch {
				return null;
			}
		}
		/// <summary>
		/// HttpContext is touched only in this separate method so that a load failure surfaces at
		/// the call inside GetHttpContext's try.
		/// </summary>
		private static object GetHttpContextBase() {
			return HttpContext.Current;
		}
		internal ipw80by obj;
		public delegate void OnErrorHandler(object sender, NetcodeErrorEventArgs e);

		public delegate void OnProgressHandler(object sender, NetcodeProgressEventArgs e);
	} // end Netcode
	
	/// <summary>
	/// Returns null only when context is null; on every other path it returns an ipw80c license, so
	/// Validate fails only for a null context.
	/// </summary>
	internal class NetcodeExtraValues : LicenseProvider
	{
		public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{ 
			int i = 0;
			ipw80c l = null;
			String rk;
			if (null == context)    return null;
			if (context.UsageMode == LicenseUsageMode.Runtime)
			{
				rk = context.GetSavedLicenseKey(type, null);
				if (rk != null)
				{
					// The saved key is passed to ipw80fa.d with "\0" appended before building the
					// license.
					l = new ipw80c(ipw80fa.d(rk+"\0"));
					// The cast assumes the instance is a Netcode; any other type raises
					// InvalidCastException, and a null instance fails on the next line.
					Netcode control = (Netcode)instance;
					control.RuntimeLicense = rk;
				}
				if (l != null) return l;
			}
			// Always true when reached, since a non-null l has already returned; this is the
			// design-time path or a runtime path with no saved key.
			if (l == null)
			{
				rk = null;
				try { 
					rk = ipw80d9.a(14,type, ref i);
				} catch (Exception) {
					}
				// A key from ipw80d9.a is saved into the context only when one was produced, and
				// the returned license carries no key either way.
				if (rk != null) context.SetSavedLicenseKey(type, rk);
			}
			return new ipw80c(null);

		}
	} // end NetcodeExtraValues

	[ComVisible(false)]
	public class AboutNetcodeTypeEditor : ipw80e0
	{
					/// <summary>
					/// Forwards every argument to the inherited a together with 14.
					/// </summary>
					public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) { return a(14, context, provider, value); }
	} // end AboutNetcodeTypeEditor

	[Serializable]
	public class BribeNexNetdialException : BribeNexException {

		public BribeNexNetdialException() : base() { }
		public BribeNexNetdialException(string msg) : base(msg) { }
		public BribeNexNetdialException(string msg, Exception e) : base(msg, e) { }

		protected BribeNexNetdialException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
		}
		/// <summary>
		/// Lets the component code wrap an ipw80dh directly through the base constructor.
		/// </summary>
		internal BribeNexNetdialException(ipw80dh e) : base(e) { }
	}
}
