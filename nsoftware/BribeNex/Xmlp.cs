using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace nsoftware.BribeNex {
	/// <summary>
	///   <para>The XMLp component is used as a streaming parser for XML data.</para>
	/// </summary>
	/// <remarks>
	///   <para>The XMLp component parses data in an XML document. It fires an event for each plain text segment, start tag, stand-alone tag or end tag encountered in the data or document. Because the XMLp component parses input as a stream of XML, rather than storing the entire parsed document, it is particularly well-suited for parsing XML that is too large to fit in memory. The method ParseFile() parses the contents of a file; Input() accepts the XML as text.</para>
	/// </remarks>
	[LicenseProvider(typeof(XmlpExtraValues))]
	[DefaultEvent("OnStartPrefixMapping")]
	public class Xmlp : System.Web.UI.Control, nsoftware.core.ipw80b7 {

        // Control Stuff

		internal nsoftware.core.ipw80eg obj;

        private string rtk;

        private static readonly object licenseManagerLock = new object();

		private License lob;

		private static object GetHttpContextBase() {
			return System.Web.HttpContext.Current;
		}

		private static object GetHttpContext() {
			try {
				// HttpContext is reached through a separate method so that a failure to load
				// System.Web, raised when the method is JIT-compiled, is caught here and reads as
				// "no context".
				return Xmlp.GetHttpContextBase();
			}catch {
				return null;
			}
		}

		public Xmlp() : this(null) { }

        private bool rtk_pass = false;
        
        public Xmlp(System.ComponentModel.IContainer container) {
		    if (container != null) container.Add(this);
            // The parser is created and configured before licence validation. Any ipw80dh thrown
            // here is swallowed, which can leave obj null, and every member that uses obj would
            // then throw NullReferenceException.
            try {
                // This instance is passed in both roles, so the parser calls back into the ipw80b7
                // members below to raise events.
                obj = new nsoftware.core.ipw80eg(this, this);
                obj.d(true);
                obj.h(true);
                obj.e(true);
                obj.h("");
            } catch (nsoftware.core.ipw80dh e) {}
			// The LicenseManager context is swapped only when running under a live HTTP request at
			// runtime. At design time, or outside ASP.NET, the default context validates and the
			// returned licence is kept in lob.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
				// The context swap changes process-wide LicenseManager state. This lock on the
				// LicenseManager type keeps two constructors from interleaving their swap and
				// restore.
				lock (typeof(LicenseManager)) {
					LicenseContext ctx = LicenseManager.CurrentContext;
					try {
						LicenseManager.CurrentContext = new nsoftware.core.ipw80av();
						// LockContext stops other code from replacing CurrentContext while
						// Validate runs. The finally block must unlock with the same key object
						// before restoring, or the old context cannot be put back.
						LicenseManager.LockContext(licenseManagerLock);
						// On this path the returned licence is discarded and any validation
						// exception is swallowed, so lob stays null and MyDispose has nothing of
						// its own to release.
						LicenseManager.Validate(typeof(Xmlp), this);
					}catch(Exception ex) {
					}finally {
						LicenseManager.UnlockContext(licenseManagerLock);
						// The caller's context is always restored, even when validation throws, so
						// later LicenseManager users in the process see what they saw before.
						LicenseManager.CurrentContext = ctx;
					}
				}
			}else {
				lob = LicenseManager.Validate(typeof(Xmlp), this);
			}

		}

		/// <summary>
		/// The licence is released before the parser. obj is not null-checked, so this throws if
		/// construction left it unset.
		/// </summary>
		private void MyDispose() {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
            obj.Dispose();
		}

        
        /// <summary>
        /// Internal Use Only.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("XMLp")]
        [Description("Runtime license key (derived automatically from the development license).")]
        [DefaultValue("")]
        public string RuntimeLicense {
            get {
				// A non-empty key, whether set explicitly or derived earlier, is returned without
				// recomputing. An empty or null key triggers derivation on every read.
				if (rtk != null && rtk.Length > 0) {
                    return rtk;
                }
                try {
                    int ret_code = 0;
                    // Derivation failures are swallowed, and the getter then returns "" rather
                    // than null.
                    rtk = nsoftware.core.ipw80d9.a(54, typeof(Xmlp), ref ret_code);

                } catch (Exception e) {}
                return rtk == null ? "" : rtk;
            }
            set {
				// Null or empty assignments are ignored and keep the current key, so "-" is the
				// only way to clear it.
				if (value != null && value.Length > 0) {
					rtk = value;
				}
				// "-" first passes the length check above and is stored, then is replaced by null
				// here. Keep this check after the other one.
				if (value == "-") {
					rtk = null;
				}
            }
		}

		/// <summary>
		/// base.Dispose runs even when releasing the parser throws.
		/// </summary>
		public override void Dispose() {
			try {
				MyDispose();
			}finally {
				base.Dispose();
			}
		}

		/// <summary>
		/// The placeholder table is rendered only when there is no HTTP request, meaning in the
		/// designer. At runtime the control emits no markup.
		/// </summary>
		protected override void Render(System.Web.UI.HtmlTextWriter output) {
			if (System.Web.HttpContext.Current == null) {
				// Placeholders in the template: {0} is this control's ToString(), {1} its ID, and
				// {2} the product line.
				output.Write(string.Format(aspxRenderTemplate, this, this.ID, "IP*Works! V8 from nsoftware - <a href='http://www.nsoftware.com/'>www.nsoftware.com</a>."));
			}
		}

        // Control Stuff End


        #region Event Declarations

        public delegate void OnCharactersHandler(object sender, XmlpCharactersEventArgs e);
        public delegate void OnCommentHandler(object sender, XmlpCommentEventArgs e);
		public delegate void OnEndElementHandler(object sender, XmlpEndElementEventArgs e);
		public delegate void OnEndPrefixMappingHandler(object sender, XmlpEndPrefixMappingEventArgs e);
		public delegate void OnErrorHandler(object sender, XmlpErrorEventArgs e);
		public delegate void OnEvalEntityHandler(object sender, XmlpEvalEntityEventArgs e);
		public delegate void OnIgnorableWhitespaceHandler(object sender, XmlpIgnorableWhitespaceEventArgs e);
		public delegate void OnMetaHandler(object sender, XmlpMetaEventArgs e);
		public delegate void OnPIHandler(object sender, XmlpPIEventArgs e);
		public delegate void OnSpecialSectionHandler(object sender, XmlpSpecialSectionEventArgs e);
		public delegate void OnStartElementHandler(object sender, XmlpStartElementEventArgs e);
		public delegate void OnStartPrefixMappingHandler(object sender, XmlpStartPrefixMappingEventArgs e);
        #endregion

        #region Events
        /// <summary>
        /// Each event uses an explicit backing delegate with Synchronized accessors. Those
        /// accessors lock this instance, so subscribing from another thread while an event is being
        /// raised is serialized with other adds and removes, not with the raise itself.
        /// </summary>
        OnCharactersHandler charactersHandler;

		[Description("Fired for plain text segments of the input stream.")]
		public event OnCharactersHandler OnCharacters {
			[MethodImpl(MethodImplOptions.Synchronized)] add { charactersHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { charactersHandler -= value; }
		}
		OnCommentHandler commentHandler;

		[Description("Fired when a comment section is encountered.")]
		public event OnCommentHandler OnComment {
			[MethodImpl(MethodImplOptions.Synchronized)] add { commentHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { commentHandler -= value; }
		}
		OnEndElementHandler endElementHandler;

		[Description("Fired when an end-element tag is encountered.")]
		public event OnEndElementHandler OnEndElement {
			[MethodImpl(MethodImplOptions.Synchronized)] add { endElementHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { endElementHandler -= value; }
		}
		OnEndPrefixMappingHandler endPrefixMappingHandler;

		[Description("Fired when leaving the scope of a namespace declaration.")]
		public event OnEndPrefixMappingHandler OnEndPrefixMapping {
			[MethodImpl(MethodImplOptions.Synchronized)] add { endPrefixMappingHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { endPrefixMappingHandler -= value; }
		}
		OnErrorHandler errorHandler;

		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError {
			[MethodImpl(MethodImplOptions.Synchronized)] add { errorHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { errorHandler -= value; }
		}
		OnEvalEntityHandler evalEntityHandler;

		[Description("Fired every time an entity needs to be evaluated.")]
		public event OnEvalEntityHandler OnEvalEntity {
			[MethodImpl(MethodImplOptions.Synchronized)] add { evalEntityHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { evalEntityHandler -= value; }
		}
		OnIgnorableWhitespaceHandler ignorableWhitespaceHandler;

		[Description("Fired when a section of ignorable whitespace is encountered.")]
		public event OnIgnorableWhitespaceHandler OnIgnorableWhitespace {
			[MethodImpl(MethodImplOptions.Synchronized)] add { ignorableWhitespaceHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { ignorableWhitespaceHandler -= value; }
		}
		OnMetaHandler metaHandler;

		[Description("Fired when a meta section is encountered.")]
		public event OnMetaHandler OnMeta {
			[MethodImpl(MethodImplOptions.Synchronized)] add { metaHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { metaHandler -= value; }
		}
		OnPIHandler piHandler;

		[Description("Fired when a processing instruction section is encountered.")]
		public event OnPIHandler OnPI {
			[MethodImpl(MethodImplOptions.Synchronized)] add { piHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { piHandler -= value; }
		}
		OnSpecialSectionHandler specialSectionHandler;

		[Description("Fired when a special section is encountered.")]
		public event OnSpecialSectionHandler OnSpecialSection {
			[MethodImpl(MethodImplOptions.Synchronized)] add { specialSectionHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { specialSectionHandler -= value; }
		}
		OnStartElementHandler startElementHandler;

		[Description("Fired when a begin-element tag is encountered in the document.")]
		public event OnStartElementHandler OnStartElement {
			[MethodImpl(MethodImplOptions.Synchronized)] add { startElementHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { startElementHandler -= value; }
		}
		OnStartPrefixMappingHandler startPrefixMappingHandler;

		[Description("Fired when entering the scope of a namespace declaration.")]
		public event OnStartPrefixMappingHandler OnStartPrefixMapping {
			[MethodImpl(MethodImplOptions.Synchronized)] add { startPrefixMappingHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { startPrefixMappingHandler -= value; }
		}
		#endregion

		/// <summary>
		/// Gets or sets an object that can be used to synchronize access to this component.
		/// </summary>
		[Browsable(false)]
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot {
			get {
				// The sync object lives in the parser, and this property only forwards it.
				return obj.dj();
			}
			set {
				obj.d(value);
			}
		}

		#region ipw80b7 Implementation

		/// <summary>
		/// Each callback below raises its event only when someone has subscribed. With no
		/// subscriber the call is a no-op and no event-args object is allocated.
		/// </summary>
		void core.ipw80b7.cl(byte[] text) {

			XmlpCharactersEventArgs e;
			if (this.charactersHandler != null) {
				e = new XmlpCharactersEventArgs();
				e._TextB = text;
				// Handler text arrives as raw bytes (_TextB), with no decoding here.
				try {
					this.charactersHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						// OnError is invoked outside any try here, so an exception thrown by an
						// OnError handler in this path escapes into the parser.
						this.errorHandler(this, f);
					}
				}
			}
		}

		void core.ipw80b7.ct(string text) {

			XmlpCommentEventArgs e;
			if (this.commentHandler != null) {
				e = new XmlpCommentEventArgs();
				e._Text = text;
				try {
					this.commentHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		/// <summary>
		/// The same shape of arguments as the start-element callback. isEmpty is passed through, so
		/// a self-closing tag can be told apart from a real end tag.
		/// </summary>
		void core.ipw80b7.cr(string nameSpace, string element, string QName, bool isEmpty) {

			XmlpEndElementEventArgs e;
			if (this.endElementHandler != null) {
				e = new XmlpEndElementEventArgs();
				e._Namespace = nameSpace;
				e._Element = element;
				e._QName = QName;
				e._IsEmpty = isEmpty;
				try {
					this.endElementHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		void core.ipw80b7.cn(string prefix) {

			XmlpEndPrefixMappingEventArgs e;
			if (this.endPrefixMappingHandler != null) {
				e = new XmlpEndPrefixMappingEventArgs();
				e._Prefix = prefix;
				try {
					this.endPrefixMappingHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		/// <summary>
		/// Parser-reported errors are passed to OnError unchanged. If the OnError handler itself
		/// throws, the exception is only handed to obj.ag and not re-raised through OnError, which
		/// avoids recursion.
		/// </summary>
		void core.ipw80b7.ck(int errorCode, string description) {

			XmlpErrorEventArgs e;
			if (this.errorHandler != null) {
				e = new XmlpErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = description;
				try {
					this.errorHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);
				}
			}
		}

		void core.ipw80b7.cp(string entity, string[] value) {

			XmlpEvalEntityEventArgs e;
			if (this.evalEntityHandler != null) {
				e = new XmlpEvalEntityEventArgs();
				e._Entity = entity;
				// Only the first slot of value is read and later written back. The caller must
				// pass an array of at least one element, or this throws before any handler runs.
				e._Value = value[0];
				try {
					this.evalEntityHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
				// The handler's possibly replaced value is copied back into the one-element array
				// even when the handler threw, so the parser gets whatever e._Value held at that
				// point. With no handler, value[0] is left as it came in.
				value[0] = e._Value;
			}
		}

		void core.ipw80b7.co(string text) {

			XmlpIgnorableWhitespaceEventArgs e;
			if (this.ignorableWhitespaceHandler != null) {
				e = new XmlpIgnorableWhitespaceEventArgs();
				e._Text = text;
				try {
					this.ignorableWhitespaceHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		void core.ipw80b7.cv(string text) {

			XmlpMetaEventArgs e;
			if (this.metaHandler != null) {
				e = new XmlpMetaEventArgs();
				e._Text = text;
				try {
					this.metaHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		void core.ipw80b7.cs(string text) {

			XmlpPIEventArgs e;
			if (this.piHandler != null) {
				e = new XmlpPIEventArgs();
				e._Text = text;
				try {
					this.piHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		void core.ipw80b7.cu(string sectionId, string text) {

			XmlpSpecialSectionEventArgs e;
			if (this.specialSectionHandler != null) {
				e = new XmlpSpecialSectionEventArgs();
				e._SectionId = sectionId;
				e._Text = text;
				try {
					this.specialSectionHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		void core.ipw80b7.cq(string nameSpace, string element, string QName, bool isEmpty) {

			XmlpStartElementEventArgs e;
			if (this.startElementHandler != null) {
				e = new XmlpStartElementEventArgs();
				e._Namespace = nameSpace;
				e._Element = element;
				e._QName = QName;
				e._IsEmpty = isEmpty;
				try {
					this.startElementHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		void core.ipw80b7.cm(string prefix, string URI) {

			XmlpStartPrefixMappingEventArgs e;
			if (this.startPrefixMappingHandler != null) {
				e = new XmlpStartPrefixMappingEventArgs();
				e._Prefix = prefix;
				e._URI = URI;
				try {
					this.startPrefixMappingHandler(this, e);
				}
				catch (Exception ex) {
					nsoftware.core.ipw80dh ex2 = new nsoftware.core.ipw80dh(ex, -1, "External application error: " + ex.Message);
					obj.ag(ex2);

					if (this.errorHandler != null) {
						XmlpErrorEventArgs f;
						f = new XmlpErrorEventArgs();
						f._ErrorCode = -1;
						f._Description = ex2.Message;
						this.errorHandler(this, f);
					}
				}
			}
		}

		#endregion





		/// <summary>
		///   <para>Collection of namespaces in the current namespace stack.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property contains a collection of namespaces in the current namespace stack.</para>
		/// </remarks>
		[Browsable(false)]
		[Description("Collection of namespaces in the current namespace stack.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("XMLp")]
		public XMLNamespaceList Namespaces {
			get {
				// Each read builds a new wrapper list over the parser's current state. Read it
				// again after further parsing, rather than reusing an earlier instance.
				return new XMLNamespaceList(obj.ac(), true);
			}
		}

		/// <summary>
		///   <para>A collection of attributes of the current element.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property contains a collection of attributes of the current element.</para>
		/// </remarks>
		[Browsable(false)]
		[Description("A collection of attributes of the current element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("XMLp")]
		public XMLAttributeList XAttributes {
			get {
				// A new wrapper is built on every access, as with Namespaces; the contents reflect
				// the element current at read time.
				return new XMLAttributeList(obj.aq(), true);
			}
		}

		/// <summary>
		///   <para>Collection of child elements of the current element.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property contains a collection of child elements of the current element.</para>
		/// </remarks>
		[Browsable(false)]
		[Description("Collection of child elements of the current element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("XMLp")]
		public XMLElementList XChildren {
			get {
				// Built per access, as with the other collection properties.
				return new XMLElementList(obj.t(), true);
			}
		}

		/// <summary>
		///   <para>When True, an internal object model of the XML document is created.</para>
		/// </summary>
		/// <remarks>
		///   <para>When this property is True, the parser will create and maintain an internal object model of the XML document.</para>
		/// </remarks>
		[Browsable(true)]
		[Description("When True, an internal object model of the XML document is created.")]
		[DefaultValue(true)]
		[Category("XMLp")]
		public bool BuildDOM {
			get {
				return obj.ah();
			}
			set {
				try {
					// Parser errors on setters are rethrown as BribeNexXmlpException. This keeps
					// the internal exception type out of the public surface, and the same pattern
					// is used by every setter and method below.
					obj.d(value);
				}
				catch(nsoftware.core.ipw80dh e) {
					throw new BribeNexXmlpException(e);
				}
			}
		}

		/// <summary>
		///   <para>Extra characters for the parser to consider as name characters.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		[Browsable(false)]
		[Description("Extra characters for the parser to consider as name characters.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[Category("XMLp")]
		public string ExtraNameChars {
			get {
				return obj.al();
			}
			set {
				try {
					obj.g(value);
				}
				catch(nsoftware.core.ipw80dh e) {
					throw new BribeNexXmlpException(e);
				}
			}
		}

		/// <summary>
		///   <para>Extra characters for the parser to consider as white space.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		[Browsable(false)]
		[Description("Extra characters for the parser to consider as white space.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[Category("XMLp")]
		public string ExtraSpaceChars {
			get {
				return obj.ad();
			}
			set {
				try {
					obj.k(value);
				}
				catch(nsoftware.core.ipw80dh e) {
					throw new BribeNexXmlpException(e);
				}
			}
		}

		/// <summary>
		///   <para>If set, the parser flushes its text buffer after every line of text.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		[Browsable(true)]
		[Description("If set, the parser flushes its text buffer after every line of text.")]
		[DefaultValue(true)]
		[Category("XMLp")]
		public bool FlushOnEOL {
			get {
				return obj.an();
			}
			set {
				try {
					obj.h(value);
				}
				catch(nsoftware.core.ipw80dh e) {
					throw new BribeNexXmlpException(e);
				}
			}
		}

		/// <summary>
		///   <para>Current offset of the document being parsed.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property indicates the current offset of the document being processed.</para>
		/// </remarks>
		[Browsable(false)]
		[Description("Current offset of the document being parsed.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue(0)]
		[Category("XMLp")]
		public int Offset {
			get {
				return obj.u();
			}
		}

		/// <summary>
		///   <para>When True, the parser checks that the document consists of well-formed XML.</para>
		/// </summary>
		/// <remarks>
		///   <para>When this property is True, the parser will check that the document data consists of well-formed XML.</para>
		/// </remarks>
		[Browsable(true)]
		[Description("When True, the parser checks that the document consists of well-formed XML.")]
		[DefaultValue(true)]
		[Category("XMLp")]
		public bool Validate {
			get {
				return obj.ap();
			}
			set {
				try {
					obj.e(value);
				}
				catch(nsoftware.core.ipw80dh e) {
					throw new BribeNexXmlpException(e);
				}
			}
		}

		/// <summary>
		///   <para>The name of the current element.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property indicates the name of the current element being processed.</para>
		/// </remarks>
		[Browsable(true)]
		[Description("The name of the current element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Category("XPath")]
		public string XElement {
			get {
				return obj.at();
			}
		}

		/// <summary>
		///   <para>The namespace of the current element.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property indicates the namespace of the current element being processed.</para>
		/// </remarks>
		[Browsable(true)]
		[Description("The namespace of the current element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Category("XPath")]
		public string XNamespace {
			get {
				return obj.aj();
			}
		}

		/// <summary>
		///   <para>The parent of the current element.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property indicates the parent of the current element.</para>
		/// </remarks>
		[Browsable(true)]
		[Description("The parent of the current element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Category("XPath")]
		public string XParent {
			get {
				return obj.s();
			}
		}

		/// <summary>
		///   <para>Provides a way to point to a specific element in the document.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		[Browsable(true)]
		[Description("Provides a way to point to a specific element in the document.")]
		[DefaultValue("")]
		[Category("XPath")]
		public string XPath {
			get {
				return obj.aa();
			}
			set {
				try {
					// Setting XPath moves the parser's current element. XElement, XText,
					// XAttributes and the other X properties then describe the element that was
					// selected.
					obj.h(value);
				}
				catch(nsoftware.core.ipw80dh e) {
					throw new BribeNexXmlpException(e);
				}
			}
		}

		/// <summary>
		///   <para>The prefix of the current element.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property indicates the namespace prefix of the current element being processed.</para>
		/// </remarks>
		[Browsable(true)]
		[Description("The prefix of the current element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Category("XPath")]
		public string XPrefix {
			get {
				return obj.@as();
			}
		}

		/// <summary>
		///   <para>A snapshot of the current element in the document.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		[Browsable(true)]
		[Description("A snapshot of the current element in the document.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Category("XPath")]
		public string XSubTree {
			get {
				return obj.v();
			}
		}

		/// <summary>
		///   <para>The text of the current element.</para>
		/// </summary>
		/// <remarks>
		///   <para>This property indicates the text of the current element.</para>
		/// </remarks>
		[Browsable(true)]
		[Description("The text of the current element.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		[DefaultValue("")]
		[Category("XPath")]
		public string XText {
			get {
				return obj.ab();
			}
		}

		/// <summary>
		///   <para>The value of the first resulting attribute.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		public string Attr(string attrName) {
            // The key is checked once per instance, on the first call to any public method, and
            // the flag skips it on later calls. A failed check throws before the flag is set, so
            // it runs again on the next call.
            if (!rtk_pass)
            {
                nsoftware.core.ipw80d9.a(54, typeof(Xmlp), rtk);
                rtk_pass = true;
            }
			try {
				return obj.o(attrName);
			}
			catch(nsoftware.core.ipw80dh e) {
				throw new BribeNexXmlpException(e);
			}
		}

		/// <summary>
		///   <para>Sets or retrieves a configuration setting from the component.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		public string Config(string configurationString) {
            if (!rtk_pass)
            {
                nsoftware.core.ipw80d9.a(54, typeof(Xmlp), rtk);
                rtk_pass = true;
            }
			try {
				return obj.a2(configurationString);
			}
			catch(nsoftware.core.ipw80dh e) {
				throw new BribeNexXmlpException(e);
			}
		}

		/// <summary>
		///   <para>Flushes the parser.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		public void Flush() {
            if (!rtk_pass)
            {
                nsoftware.core.ipw80d9.a(54, typeof(Xmlp), rtk);
                rtk_pass = true;
            }
			try {
				obj.r();
			}
			catch(nsoftware.core.ipw80dh e) {
				throw new BribeNexXmlpException(e);
			}
		}

		/// <summary>
		///   <para>Parses XML.</para>
		/// </summary>
		/// <remarks>
		///   <para>This method parses the contents of the 'text' parameter, firing the corresponding events.</para>
		/// </remarks>
		public void Input(string text) {
            if (!rtk_pass)
            {
                nsoftware.core.ipw80d9.a(54, typeof(Xmlp), rtk);
                rtk_pass = true;
            }
			try {
				// Input can be called repeatedly with successive pieces of a document, since the
				// parser keeps state between calls. Reset clears that state.
				obj.q(text);
			}
			catch(nsoftware.core.ipw80dh e) {
				throw new BribeNexXmlpException(e);
			}
		}

		/// <summary>
		///   <para>Parses XML in a file.</para>
		/// </summary>
		/// <remarks>
		///   <para>This method parses the XML inside the file pointed to by 'fileName'.</para>
		/// </remarks>
		public void ParseFile(string fileName) {
            if (!rtk_pass)
            {
                nsoftware.core.ipw80d9.a(54, typeof(Xmlp), rtk);
                rtk_pass = true;
            }
			try {
				// Parser errors on this path, such as a problem with the file, surface as
				// BribeNexXmlpException, not as the internal exception type.
				obj.r(fileName);
			}
			catch(nsoftware.core.ipw80dh e) {
				throw new BribeNexXmlpException(e);
			}
		}

		/// <summary>
		///   <para>Resets the component to its initial state.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		public void Reset() {
            if (!rtk_pass)
            {
                nsoftware.core.ipw80d9.a(54, typeof(Xmlp), rtk);
                rtk_pass = true;
            }
			try {
				obj.ar();
			}
			catch(nsoftware.core.ipw80dh e) {
				throw new BribeNexXmlpException(e);
			}
		}

		private static string aspxRenderTemplate = "<table cellpadding=4 cellspacing=0 style=\"font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow\">\r\n              <tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr>\r\n              <tr><td>{2}</td></tr>\r\n            </table>";

		/// <summary>
		///   <para>Information about the component. Click to visit the product web page.</para>
		/// </summary>
		/// <remarks>
		/// </remarks>
		[Description("Information about the component. Click to visit the product web page.")]
		[ParenthesizePropertyName(true)]
		[Editor(typeof(AboutXmlpTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("IP*Works! V8 - www.nsoftware.com")]
		public string About {
			get {
				return "IP*Works! V8 - www.nsoftware.com";
			}
			// Assignments are ignored, because About is fixed text shown in the designer.
			set {
			}
		}
	}
}
