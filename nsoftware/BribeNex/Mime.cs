/*
 * Wraps a core MIME object so it can be used as an ASP.NET control. The core is kept in `obj` and
 * holds all state. The constructor builds the core, sets its properties to empty values and
 * validates the license through `LicenseManager`. Each public operation first runs a per-instance
 * key check, then forwards to the core and rethrows `BribeNexCoreException` as
 * `BribeNexMimeException`. The core calls back through the `IMimeEvents` methods, which raise the
 * public events. An exception thrown by a handler is handed to the core through `SetEventError`
 * instead of escaping. `MimeExtraValues` supplies the license that the constructor's `Validate`
 * calls obtain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Web.UI;
using nsoftware.BribeNex;

namespace nsoftware.BribeNex {
  /// <summary>The Mime class implements encoding and decoding of data in accordance with RFC 2045(MIME).</summary>
  [DefaultEvent("OnProgress")]
  [LicenseProvider(typeof(MimeExtraValues))]
  public class Mime : System.Web.UI.Control, nsoftware.core.IMimeEvents {
    
    /// <summary>
    /// Core object that owns the boundary, content type, message, headers and parts. Every property
    /// and method below reads or writes through it.
    /// </summary>
    internal nsoftware.core.MimeCore obj = null;
    /// <summary>
    /// Cached runtime key. It is filled lazily by the `RuntimeLicense` getter or set directly, and
    /// it is what the per-method `CheckKey` calls receive.
    /// </summary>
    private string rtk;
    /// <summary>
    /// License returned by `Validate` on the non-web path; it stays null on the web-request path.
    /// `MyDispose` releases it.
    /// </summary>
    private System.ComponentModel.License lob;

    /// <summary>
    /// Backing delegate for `OnError`. The `OnError` accessors combine handlers into it, and the
    /// Fire methods test it for null before raising.
    /// </summary>
    OnErrorHandler __OnError = null;
    OnHeaderHandler __OnHeader = null;
    OnProgressHandler __OnProgress = null;

    /// <summary>
    /// Kept as its own method so that anything thrown while resolving `HttpContext.Current` is
    /// caught by the wrapper below.
    /// </summary>
    private static object GetHttpContextBase() {
      return System.Web.HttpContext.Current;
    }

    /// <summary>
    /// Returns null both when there is no current request and when resolving the context throws, so
    /// callers only need a null test.
    /// </summary>
    private static object GetHttpContext() {
      try {
        return GetHttpContextBase();
      } catch {
        return null;
      }
    }

    /// <summary>
    /// Passes a null container, so the instance is not registered with any container.
    /// </summary>
    public Mime() :this(null){
    }
    
    /// <summary>
    /// Set to true after the first successful `CheckKey`. From then on this instance skips the
    /// check. If `CheckKey` throws, the flag stays false and the next call checks again.
    /// </summary>
    bool rtk_pass = false;
    public Mime (IContainer container) {
      // required for Forms support
      if (container != null) 
        container.Add(this);

      // Gives the core empty starting values. If one of these calls throws
      // `BribeNexCoreException`, it is swallowed and the setters after it are not run.
      try {
        obj = new nsoftware.core.MimeCore(this, this);
        obj.SetBoundary("");
        obj.SetContentType("");
        obj.SetContentTypeAttr("");
        obj.SetMessage(new byte[0]);
        obj.SetMessageHeadersString("");
      }
      catch (nsoftware.core.BribeNexCoreException) {
      }

      // License checking
      if ((GetHttpContext() != null) && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
        // Runtime path inside a web request. Under a lock on `typeof(LicenseManager)`, the current
        // context is swapped for a `MimeLicenseContext`, locked with `licenseManagerLock`, and
        // validated. Any exception is swallowed, and the `Validate` result is discarded, so `lob`
        // stays null here.
        lock(typeof(LicenseManager)) {
          LicenseContext oldContext = LicenseManager.CurrentContext;
          try {
            LicenseManager.CurrentContext = new nsoftware.core.MimeLicenseContext(); // need this bit to avoid deadlock in LicenseManager
            LicenseManager.LockContext(licenseManagerLock);
            LicenseManager.Validate(typeof(Mime), this);
          }
          catch (Exception) {
          }
          finally {
            // Runs even when `Validate` throws, so the context is unlocked and the previous
            // context is restored every time.
            LicenseManager.UnlockContext(licenseManagerLock);
            LicenseManager.CurrentContext = oldContext;
          }
        }
      } else {
        // Design time, or runtime without a request. Exceptions from `Validate` propagate out of
        // the constructor, and the returned license is kept for disposal.
        lob = LicenseManager.Validate(typeof(Mime), this);
      }
    }

    /// <summary>
    /// Releases the license before the core. `lob` is nulled so a second call does not dispose it
    /// again; `obj` is not nulled.
    /// </summary>
    private void MyDispose() {
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }
      obj.Dispose();
    }

    /// <summary>Runtime license key (derived automatically from the development license).</summary>
    [DefaultValue("")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("MIME")]
    [Description("Runtime license key (derived automatically from the development license).")]
    public string RuntimeLicense {
      // A non-empty cached key is returned at once. Otherwise `LicenseKeys.GetKey` is asked and
      // its result cached, with any exception ignored. A null key becomes "", so callers never see
      // null.
      get {
        if (rtk != null && rtk.Length > 0) return rtk;
        try {
          int status = 0;
          rtk = nsoftware.core.LicenseKeys.GetKey(28, typeof(Mime), ref status);
        } catch (Exception) {}
        return (rtk == null) ? "" : rtk;
      }
      // Null or empty values leave the cache unchanged. For "-", the first test stores "-" and the
      // second clears it to null, so the next get fetches a key again.
      set {
        if (value != null && value.Length > 0) rtk = value;
        if (value == "-") rtk = null;
      }
    }

    /// <summary>
    /// The finally ensures `base.Dispose` runs even when releasing the license or the core throws.
    /// </summary>
    public override void Dispose() {
      try {
        MyDispose();
      }
      finally {
        base.Dispose(); 
      }
    }

    /// <summary>
    /// Writes the placeholder table only when there is no current request, as on a design surface.
    /// During a live request nothing is rendered. The template receives the control itself as {0},
    /// its ID as {1} and a text line as {2}.
    /// </summary>
    protected override void Render(HtmlTextWriter output) {
      if (System.Web.HttpContext.Current == null) {
        output.Write(String.Format(aspxRenderTemplate, this, ID, "IP*Works! V8 from /n software - <a href='http://www.nsoftware.example/'>www.nsoftware.example</a>."));
      }
    }

    /// <summary>
    /// Static, so all instances share one key for `LockContext` and `UnlockContext`.
    /// </summary>
    static private readonly object licenseManagerLock = new object();
    static private string aspxRenderTemplate =
            @"<table cellpadding=4 cellspacing=0 style=""font:messagebox;color:buttontext;background-color:buttonface;border: solid 1px;border-top-color:buttonhighlight;border-left-color:buttonhighlight;border-bottom-color:buttonshadow;border-right-color:buttonshadow"">
              <tr><td nowrap><span style=""font-weight:bold"">{0}</span> - {1}</td></tr>
              <tr><td>{2}</td></tr>
            </table>";

    [ParenthesizePropertyName(true)]
    [Editor(typeof(AboutMimeTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValue("IP*Works! V8 - www.nsoftware.example")]
    [Description("Information about the component. Click to visit the product web page.")]
    public string About {
      // Always returns the same fixed string; the empty setter discards assigned values.
      get { return "IP*Works! V8 - www.nsoftware.example"; } 
    set {  }
    }

    #region Methods

    /// <summary>Returns configuration data when a valid configuration keyword is passed.</summary>
    public string Config(string configurationString) {
      // The key check runs before the core call and outside the try, so its failure is not wrapped
      // as BribeNexMimeException.
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        return obj.GetConfig(configurationString);
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>Decodes the message(s) specified by Message into Parts.</summary>
    public void DecodeFromFile() {
      // Same shape as every public method in this region: a one-time key check outside the try,
      // then the core call, with core failures rethrown as `BribeNexMimeException` that carry the
      // original.
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        obj.DecodeFromFile();
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>Decodes the message(s) read from the given stream into Parts.</summary>
    public void DecodeFromStream(System.IO.Stream inputStream) {
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        // The caller's stream is wrapped by `StreamAdapter.Wrap` before the core reads from it.
        obj.DecodeFromStream(nsoftware.core.j2cs.StreamAdapter.Wrap(inputStream));
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>Decodes the message(s) specified by Message into Parts.</summary>
    public void DecodeFromString() {
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        obj.DecodeFromString();
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>Encodes the MIME message(s) described by the MessageHeaders and the Parts into the specified file.</summary>
  public void EncodeToFile() {
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        obj.EncodeToFile();
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>Encodes the MIME message(s) described by the MessageHeaders and the Parts into the specified stream.</summary>
    public void EncodeToStream(System.IO.Stream outputStream) {
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        // The caller's stream is wrapped the same way for the core to write into.
        obj.EncodeToStream(nsoftware.core.j2cs.StreamAdapter.Wrap(outputStream));
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>Encodes the MIME message(s) described by the MessageHeaders and the Parts into Message.</summary>
    public void EncodeToString() {
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        obj.EncodeToString();
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>Resets the properties to their default values.</summary>
    public void ResetData() {
      if (!rtk_pass) {
        nsoftware.core.LicenseKeys.CheckKey(28, typeof(Mime), rtk);
        rtk_pass = true;
      }
      try {
        // Delegates the reset entirely to the core.
        obj.ResetData();
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }
    #endregion

    #region Event Declarations

    /// <summary>Information about errors during data delivery.</summary>
    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError {
      // Synchronized accessors on an instance member lock the instance, so concurrent
      // subscriptions do not lose handlers.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { __OnError += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { __OnError -= value; }
    }

    /// <summary>Fired every time a header is parsed.</summary>
    [Description("Fired every time a header is parsed.")]
    public event OnHeaderHandler OnHeader {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { __OnHeader += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { __OnHeader -= value; }
    }

    /// <summary>Shows the progress of decoding/encoding the input data.</summary>
    [Description("Shows the progress of decoding/encoding the input data.")]
    public event OnProgressHandler OnProgress {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { __OnProgress += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { __OnProgress -= value; }
    }

   
    /// <summary>
    /// Gets or sets an object that can be used to synchronize access to this component.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Gets or sets an object that can be used to synchronize access to this component.")]
    [Browsable(false)]
    public Object SyncRoot {
      // Both get and set delegate to the core. The setter goes through `CoreComponent`, which
      // `obj` must derive from for the cast to succeed.
      get { return obj.GetSyncRoot(); }
      set { ((nsoftware.core.CoreComponent)obj).SetSyncRoot(value); }
    }
    
    /// <summary>
    /// Raises `OnError` with the core's code and description. A handler exception becomes a
    /// `BribeNexCoreException` with code -1 and is stored on the core. Unlike the other Fire
    /// methods, it does not raise `OnError` again.
    /// </summary>
    private void __n1bc08d418b99edf0a615f61b(int errorCode, String description) {
      if (__OnError != null) {
        MimeErrorEventArgs e = new MimeErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = description;
        try {
          __OnError(this, e);
        } catch (Exception ex) {
          nsoftware.core.BribeNexCoreException ex_ip = new nsoftware.core.BribeNexCoreException(ex, -1, "External application error: " + ex.Message);
          obj.SetEventError(ex_ip);
        }
      }
    }

    /// <summary>
    /// Raises `OnHeader` for one parsed header field of the part at `partIndex`. If the handler
    /// throws, the error is stored on the core and then reported through `OnError` with code -1.
    /// </summary>
    void nsoftware.core.IMimeEvents.FireHeader(int partIndex, String field, byte[] value) {
      if (__OnHeader != null) {
        MimeHeaderEventArgs e = new MimeHeaderEventArgs();
        e._PartIndex = partIndex;
        e._Field = field;
        // The header value array is handed to the event args as received.
        e._ValueB = value;
        try {
          __OnHeader(this, e);
        } catch (Exception ex) {
          nsoftware.core.BribeNexCoreException ex_ip = new nsoftware.core.BribeNexCoreException(ex, -1, "External application error: " + ex.Message);
          obj.SetEventError(ex_ip);
          // Fire OnError again if the exception wasn't triggered from OnError.
          if (__OnError != null) {
              MimeErrorEventArgs e_error = new MimeErrorEventArgs();
              e_error._ErrorCode = -1;
              e_error._Description = ex_ip.Message;
              // This call is outside any try, so an exception from an `OnError` handler here
              // propagates back into the core's caller.
              __OnError(this, e_error);
          }
        }
      }
    }

    /// <summary>
    /// Raises `OnProgress` with the percentage. Handler failures follow the same store-then-report
    /// path as `FireHeader`.
    /// </summary>
    void nsoftware.core.IMimeEvents.FireProgress(int percentDone) {
      if (__OnProgress != null) {
        MimeProgressEventArgs e = new MimeProgressEventArgs();
        e._PercentDone = percentDone;
        try {
          __OnProgress(this, e);
        } catch (Exception ex) {
          nsoftware.core.BribeNexCoreException ex_ip = new nsoftware.core.BribeNexCoreException(ex, -1, "External application error: " + ex.Message);
          obj.SetEventError(ex_ip);
          // Fire OnError again if the exception wasn't triggered from OnError.
          if (__OnError != null) {
              MimeErrorEventArgs e_error = new MimeErrorEventArgs();
              e_error._ErrorCode = -1;
              e_error._Description = ex_ip.Message;
              __OnError(this, e_error);
          }
        }
      }
    }

    #endregion


    #region Properties

    /// <summary>A MIME header.</summary>
    [Category("MIME")]
    [Description("The headers of the MIME message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]

    public HeaderList MessageHeaders {
      get {
        // Each read builds a new `HeaderList` over the core's header collection, so two reads
        // return distinct wrapper objects.
        return new HeaderList(obj.GetMessageHeaders(), false);
      }
    }

    /// <summary>A MIME message.</summary>
    [Browsable(true)]
    [Category("MIME")]
    [Description("Contains information about all parts of a MIME message.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]

    public MIMEPartList Parts {
      get {
        // Each read builds a new `MIMEPartList` over the core's parts.
        return new MIMEPartList(obj.GetParts(), false);
      }
    }

    /// <summary>The boundary separating the MIME parts.</summary>
    [Category("MIME")]
    [Browsable(true)]
    [Description("The boundary separating the MIME parts. Maximum length of 80 bytes.")]
    [DefaultValue("")]
    public string Boundary {
      get {
        return obj.GetBoundary();
      }
      // Only setters wrap core errors; getters call the core directly. Any 80-byte limit is
      // enforced by the core, not here.
      set {
        try {
          obj.SetBoundary(value);
        }
        catch(nsoftware.core.BribeNexCoreException e) {
          throw new BribeNexMimeException(e);
        }
      }
    }

    /// <summary>The value of the content-type header of the message which was encoded/decoded.</summary>
    [Category("MIME")]
    [Browsable(true)]
    [DefaultValue("")]
    [Description("The value of the content-type header of the message which was encoded/decoded.")]
    public string ContentType {
      get {
        return obj.GetContentType();
      }
      set {
        try {
          obj.SetContentType(value);
        }
        catch(nsoftware.core.BribeNexCoreException e) {
          throw new BribeNexMimeException(e);
        }
      }
    }

    /// <summary>The attributes for the content-type header of the message which was encoded/decoded.</summary>
    [Category("MIME")]
    [Browsable(true)]
    [DefaultValue("")]
    [Description("The attributes for content-type header of the message which was encoded/decoded.")]
    public string ContentTypeAttr {
      get {
        return obj.GetContentTypeAttr();
      }
      set {
        try {
          obj.SetContentTypeAttr(value);
        }
        catch(nsoftware.core.BribeNexCoreException e) {
          throw new BribeNexMimeException(e);
        }
      }
    }

    /// <summary>Contains the encoded message, including headers.</summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Category("MIME")]
    [Description("Contains the encoded message text or a path to a file which contains the encoded message text.")]
    public byte[] MessageB {
      // Returns the core's array as `GetMessage` gives it; no copy is made here.
      get {
        return obj.GetMessage();
      }
      set {
        try {
          // The input is cloned, so later edits by the caller do not change the stored message.
          // Null is passed through as null.
          obj.SetMessage(value != null ? (byte[])value.Clone() : null);
        }
        catch(nsoftware.core.BribeNexCoreException e) {
          throw new BribeNexMimeException(e);
        }
      }
    }

    /// <summary>Contains the encoded message, including headers.</summary>
    [Category("MIME")]
    [Browsable(true)]
    [DefaultValue("")]
    [Description("Contains the encoded message text or a path to a file which contains the encoded message text.")]
    public string Message {
      get {
        // Shares storage with `MessageB`; only the text conversion through `ByteText` differs.
        return nsoftware.core.j2cs.ByteText.ToText(obj.GetMessage());
      }
      set {
        try {
          obj.SetMessage(nsoftware.core.j2cs.ByteText.ToBytes(value));
        }
        catch(nsoftware.core.BribeNexCoreException e) {
          throw new BribeNexMimeException(e);
        }
      }
    }

    /// <summary>
    /// Stores just the given range. For example, offset 2 and length 3 on a 10-byte array store
    /// bytes 2, 3 and 4. Like the property setters, it runs no key check.
    /// </summary>
    public void SetMessage(byte[] value, int offset, int length) {
      try {
        obj.SetMessage(nsoftware.core.ArrayUtil.Slice(value, offset, length));
      }
      catch(nsoftware.core.BribeNexCoreException e) {
        throw new BribeNexMimeException(e);
      }
    }

    /// <summary>The headers of the decoded/encoded message.</summary>
    [Category("MIME")]
    [Browsable(true)]
    [DefaultValue("")]
    [Description("String version of the MIME message headers.")]
    public string MessageHeadersString {
      get {
        return obj.GetMessageHeadersString();
      }
      set {
        try {
          obj.SetMessageHeadersString(value);
        }
        catch(nsoftware.core.BribeNexCoreException e) {
          throw new BribeNexMimeException(e);
        }
      }
    }
    #endregion

    /// <summary>
    /// Handler types are nested in `Mime` and used by the three events above.
    /// </summary>
    public delegate void OnErrorHandler(object sender, MimeErrorEventArgs e);

    public delegate void OnHeaderHandler(object sender, MimeHeaderEventArgs e);

    public delegate void OnProgressHandler(object sender, MimeProgressEventArgs e);
  }

  ///<summary> Mime License Validator.</summary>
  internal class MimeExtraValues : LicenseProvider {
    /// <summary>
    /// Supplies the license for the constructor's `Validate` calls. A null context yields null.
    /// </summary>
    public override License GetLicense(LicenseContext context, Type type, 
                                    object instance, bool  
                                    allowExceptions) {
      int status = 0;
      nsoftware.core.MimeLicense lic = null;

      if (null == context) return null;



      // At runtime, a saved key is turned into a `MimeLicense` from its bytes plus a trailing
      // "\x0000" character and copied into the instance's `RuntimeLicense`. The instance is cast
      // to `Mime`, which throws for any other type.
      if (context.UsageMode == LicenseUsageMode.Runtime) {
        String rtkey = context.GetSavedLicenseKey(type, null);
        // Grab a runtime license if we're using one
        if (rtkey != null) {
          lic = new nsoftware.core.MimeLicense (nsoftware.core.ArrayUtil.StringToBytes(rtkey+"\x0000"));
          ((Mime)instance).RuntimeLicense = rtkey;
        }
        if (lic != null) return lic;
      }

      // With no saved runtime key, a key is looked up and saved into the context when found, and
      // lookup exceptions are ignored.
      if (lic == null) {
        String key = null;
        try {
          key = nsoftware.core.LicenseKeys.GetKey(28, type, ref status);
        } catch (Exception) {}
        if (key != null) context.SetSavedLicenseKey(type, key);
      }

      // Reached whenever no saved runtime key produced a license; returns a license built from
      // null.
      return new nsoftware.core.MimeLicense(null);
    }
  }

  /// <summary>Edits the About property.</summary>
  [ComVisible(false)]
  public class AboutMimeTypeEditor : nsoftware.core.AboutTypeEditorBase {

    /// <summary>
    /// Shows the about box through the base class; the value it returns becomes the edited property
    /// value.
    /// </summary>
    public override System.Object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, System.Object value) {
      return ShowAbout(28, context, provider, value);
    }
  }
}
