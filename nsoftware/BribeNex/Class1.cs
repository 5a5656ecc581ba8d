/*
 * Suppresses compiler warning 0168 (a variable declared but never used) for the whole file. A
 * license provider tries to restore a saved runtime license key for the Xmpp component, or
 * otherwise looks one up and saves it for later runs. A design-time type editor hands its work to
 * a base helper. The remaining public classes are thin wrappers, each holding one inner object and
 * passing every property read and write through to it. An internal constructor wraps an existing
 * inner object and Unwrap hands it back, so the same inner instance moves between component code
 * and callers. Clone copies the inner object and wraps the copy, so a clone and its source never
 * share state.
 */
#pragma warning disable 0168
using System;
using System.Drawing;
using System.ComponentModel;
using nsoftware.core;
using Qv = nsoftware.core.j2cs.ipw80f;

namespace nsoftware.BribeNex {
/// <summary>
/// The runtime licensing setup attaches this provider to the Xmpp component; its single override
/// decides which license object the component receives.
/// </summary>
internal class XmppExtraValues : LicenseProvider
{
  /// <summary>
  /// A null context gives null; any other path ends with a license object. At runtime a saved key
  /// is tried first, and in every other case a lookup runs and its key is saved for later calls.
  /// </summary>
  public override License GetLicense( LicenseContext context, Type type, Object instance, bool allowExceptions ) {
    int lookupResult = 0;
    ipw80c license = null;
    String key;
    if( null == context )
      return null;

    // Only at runtime is the saved key read, because a design-time context is where keys get saved
    // in the first place.
    if( context.UsageMode == LicenseUsageMode.Runtime ) {
      key = context.GetSavedLicenseKey( type, null );
      if( null != key ) {
        // The key is passed on with a "\0" appended. The converted result is what the license
        // object is built from.
        license = new ipw80c( ipw80fa.d( key + "\0" ) );
        // The cast needs instance to be a non-null Xmpp: any other type throws
        // InvalidCastException, and null throws on the next line. The saved key is also copied
        // into RuntimeLicense, so the component itself holds the key it was licensed with.
        Xmpp component = (Xmpp)instance;
        component.RuntimeLicense = key;
      }

      if( null != license )
        return license;
    }

    // Reached in design mode, or at runtime when no saved key was found.
    if( null == license ) {
      key = null;
      // Any exception from the lookup is swallowed and key stays null. A failed lookup therefore
      // saves nothing, and the method still returns a license object below.
      try {
        key = ipw80d9.a( 70, type, ref lookupResult );
      }
      catch( Exception ) {
      }

      // Saving the found key into the context lets a later runtime call read it back through
      // GetSavedLicenseKey above.
      if( null != key )
        context.SetSavedLicenseKey( type, key );
    }

    // Every call that does not return the saved-key license, including one where the lookup found
    // a key, returns a license object built from null.
    return new ipw80c( null );
  }
}

[System.Runtime.InteropServices.ComVisible(false)]
public class AboutXmppTypeEditor : ipw80e0
{
  /// <summary>
  /// The edit is handed to the base helper together with the same identifying number the license
  /// lookup uses, passing context, provider and value on unchanged. Whatever the helper returns
  /// becomes the edited value.
  /// </summary>
  public override Object EditValue( ITypeDescriptorContext context, IServiceProvider provider, Object value ) {
    return base.a( 70, context, provider, value );
  }
}
/// <summary>
/// ExpandableObjectConverter lets a property grid show this object as an expandable node listing
/// its properties. Every property here is read-only, so an ArticleInfo built by the public
/// constructor only ever reports the inner object's initial values.
/// </summary>
[TypeConverter( typeof( ExpandableObjectConverter) )]
public class ArticleInfo : ICloneable, ipw80en
{
  /// <summary>
  /// The wrapped object. Every accessor reads from it, so it must be non-null; the internal
  /// constructor stores whatever it is given without checking.
  /// </summary>
  private ipw80eo obj = null;
  public ArticleInfo() {
    obj = new ipw80eo();
  }

  internal ArticleInfo( ipw80eo obj ) {
    this.obj = obj;
  }

  internal ipw80eo Unwrap() {
    return obj;
  }

  /// <summary>
  /// DefaultValue is designer metadata used for reset and serialization decisions in a property
  /// grid; it does not set the initial value, which comes from the inner object.
  /// </summary>
  [DefaultValue(0)]
  public int ArticleLines {
    get {
      return obj.c();
    }
  }

  [DefaultValue(0)]
  public int ArticleNumber {
    get {
      return obj.f();
    }
  }

  [DefaultValue(0)]
  public int ArticleSize {
    get {
      return obj.e();
    }
  }

  [DefaultValue("")]
  public String Date {
    get {
      return obj.b();
    }
  }

  [DefaultValue("")]
  public String From {
    get {
      return obj.g();
    }
  }

  [DefaultValue("")]
  public String MessageId {
    get {
      return obj.i();
    }
  }

  [DefaultValue("")]
  public String OtherHeaders {
    get {
      return obj.a();
    }
  }

  [DefaultValue("")]
  public String References {
    get {
      return obj.h();
    }
  }

  [DefaultValue("")]
  public String Subject {
    get {
      return obj.d();
    }
  }

  /// <summary>
  /// The inner object's Clone result is cast back to its concrete type, so that Clone must return
  /// the same type or the cast throws.
  /// </summary>
  public Object Clone() {
    return new ArticleInfo( (ipw80eo)obj.Clone() );
  }

  /// <summary>
  /// Explicit implementation, visible only through the interface. It forwards when the inner object
  /// also implements ipw80en, and otherwise returns an empty array rather than null.
  /// </summary>
  string[] ipw80en.a() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.a();
    }
    return (new string[0]);
  }
  /// <summary>
  /// Same forwarding pattern as above: false when the inner object does not implement the
  /// interface.
  /// </summary>
  bool ipw80en.b() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.b();
    }
    return (false);
  }

}
/// <summary>
/// Every setter converts a failure from the inner object into BribeNexException, so reads never
/// throw that type and writes may.
/// </summary>
[TypeConverter( typeof( ExpandableObjectConverter) )]
public class AtomChannel : ICloneable, ipw80en
{
  /// <summary>
  /// Created empty by the public constructor, or shared with the caller when passed to the internal
  /// constructor; in that case writes through this wrapper also change the caller's inner object.
  /// </summary>
  private ipw80ds obj = null;
  public AtomChannel() {
    obj = new ipw80ds();
  }

  internal AtomChannel( ipw80ds obj ) {
    this.obj = obj;
  }

  internal ipw80ds Unwrap() {
    return obj;
  }

  [DefaultValue("")]
  public String AuthorEmail {
    get {
      return obj.n();
    }
    // Setters rethrow ipw80dh wrapped in BribeNexException, so callers handle one exception type.
    // Other exceptions pass through unchanged.
    set {
      try {
        obj.z(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String AuthorName {
    get {
      return obj.l();
    }
    set {
      try {
        obj.m(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String AuthorUri {
    get {
      return obj.b();
    }
    set {
      try {
        obj.p(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String CategoryLabel {
    get {
      return obj.p();
    }
    set {
      try {
        obj.o(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String CategoryScheme {
    get {
      return obj.s();
    }
    set {
      try {
        obj.v(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String CategoryTerm {
    get {
      return obj.i();
    }
    set {
      try {
        obj.e(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String ContributorEmail {
    get {
      return obj.w();
    }
    set {
      try {
        obj.t(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String ContributorName {
    get {
      return obj.d();
    }
    set {
      try {
        obj.s(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String ContributorUri {
    get {
      return obj.j();
    }
    set {
      try {
        obj.aa(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Generator {
    get {
      return obj.a();
    }
    set {
      try {
        obj.n(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Icon {
    get {
      return obj.z();
    }
    set {
      try {
        obj.f(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Id {
    get {
      return obj.f();
    }
    set {
      try {
        obj.j(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkHref {
    get {
      return obj.t();
    }
    set {
      try {
        obj.g(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkHrefLang {
    get {
      return obj.c();
    }
    set {
      try {
        obj.x(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkLength {
    get {
      return obj.aa();
    }
    set {
      try {
        obj.l(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkRel {
    get {
      return obj.x();
    }
    set {
      try {
        obj.u(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkTitle {
    get {
      return obj.g();
    }
    set {
      try {
        obj.h(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkType {
    get {
      return obj.u();
    }
    set {
      try {
        obj.k(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Logo {
    get {
      return obj.e();
    }
    set {
      try {
        obj.i(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Rights {
    get {
      return obj.h();
    }
    set {
      try {
        obj.q(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue( ChannelRightsTextTypes.rtText )]
  public ChannelRightsTextTypes RightsTextType {
    // The inner int is cast straight to the enum, and C# enum casts do not check range. A value
    // outside the declared members comes back as an unnamed enum value, not an error.
    get {
      return (ChannelRightsTextTypes)obj.v();
    }
    set {
      // The enum is passed as its underlying int. Any range check is left to the inner setter,
      // whose ipw80dh becomes BribeNexException.
      try {
        obj.b((int)(value));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Subtitle {
    get {
      return obj.k();
    }
    set {
      try {
        obj.r(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue( ChannelSubtitleTextTypes.stText )]
  public ChannelSubtitleTextTypes SubtitleTextType {
    get {
      return (ChannelSubtitleTextTypes)obj.m();
    }
    set {
      try {
        obj.d((int)(value));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Title {
    get {
      return obj.o();
    }
    set {
      try {
        obj.w(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue( TitleTextTypes.ttText )]
  public TitleTextTypes TitleTextType {
    get {
      return (TitleTextTypes)obj.q();
    }
    set {
      try {
        obj.c((int)(value));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Updated {
    get {
      return obj.r();
    }
    set {
      try {
        obj.y(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// The copy wraps a clone of the inner object, so changing one wrapper's properties afterwards
  /// does not affect the other.
  /// </summary>
  public Object Clone() {
    return new AtomChannel( (ipw80ds)obj.Clone() );
  }

  string[] ipw80en.a() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.a();
    }
    return (new string[0]);
  }
  bool ipw80en.b() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.b();
    }
    return (false);
  }

}
/// <summary>
/// Adds convenience constructors that fill title, content and link at creation. The properties
/// otherwise follow the same get/set forwarding and exception wrapping as the channel class.
/// </summary>
[TypeConverter( typeof( ExpandableObjectConverter) )]
public class AtomEntry : ICloneable, ipw80en
{
  private ipw80dg obj = null;
  public AtomEntry() {
    obj = new ipw80dg();
  }

  /// <summary>
  /// Passes the title straight to the inner constructor; no null or empty check happens here.
  /// </summary>
  public AtomEntry( String title ) {
    obj = new ipw80dg( title );
  }


  /// <summary>
  /// Passes title then content, in that order, to the matching inner constructor.
  /// </summary>
  public AtomEntry( String title, String content ) {
    obj = new ipw80dg( title, content );
  }


  /// <summary>
  /// Passes title, content and link address, in that order, to the matching inner constructor.
  /// </summary>
  public AtomEntry( String title, String content, String linkHref ) {
    obj = new ipw80dg( title, content, linkHref );
  }


  internal AtomEntry( ipw80dg obj ) {
    this.obj = obj;
  }

  internal ipw80dg Unwrap() {
    return obj;
  }

  [DefaultValue("")]
  public String AuthorEmail {
    get {
      return obj.n();
    }
    set {
      try {
        obj.x(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String AuthorName {
    get {
      return obj.l();
    }
    set {
      try {
        obj.m(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String AuthorUri {
    get {
      return obj.b();
    }
    set {
      try {
        obj.o(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String CategoryLabel {
    get {
      return obj.j();
    }
    set {
      try {
        obj.n(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String CategoryScheme {
    get {
      return obj.u();
    }
    set {
      try {
        obj.t(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String CategoryTerm {
    get {
      return obj.i();
    }
    set {
      try {
        obj.e(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Content {
    get {
      return obj.z();
    }
    set {
      try {
        obj.aa(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// The getter casts the inner int to the enum without a range check, and the setter passes the
  /// enum's int value down unchecked.
  /// </summary>
  [DefaultValue( EntryContentTextTypes.ctText )]
  public EntryContentTextTypes ContentTextType {
    get {
      return (EntryContentTextTypes)obj.t();
    }
    set {
      try {
        obj.d((int)(value));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String ContributorEmail {
    get {
      return obj.x();
    }
    set {
      try {
        obj.r(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String ContributorName {
    get {
      return obj.d();
    }
    set {
      try {
        obj.q(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String ContributorUri {
    get {
      return obj.k();
    }
    set {
      try {
        obj.y(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Reads and writes the entry's XML form through the inner object. How this relates to the
  /// individual fields above is decided there, not in this wrapper.
  /// </summary>
  [DefaultValue("")]
  public String EntryXML {
    get {
      return obj.m();
    }
    set {
      try {
        obj.l(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Id {
    get {
      return obj.e();
    }
    set {
      try {
        obj.i(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkHref {
    get {
      return obj.v();
    }
    set {
      try {
        obj.g(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkHrefLang {
    get {
      return obj.c();
    }
    set {
      try {
        obj.v(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkLength {
    get {
      return obj.aa();
    }
    set {
      try {
        obj.k(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkRel {
    get {
      return obj.y();
    }
    set {
      try {
        obj.s(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkTitle {
    get {
      return obj.f();
    }
    set {
      try {
        obj.h(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String LinkType {
    get {
      return obj.w();
    }
    set {
      try {
        obj.j(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Published {
    get {
      return obj.o();
    }
    set {
      try {
        obj.u(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Rights {
    get {
      return obj.h();
    }
    set {
      try {
        obj.p(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Source {
    get {
      return obj.a();
    }
    set {
      try {
        obj.z(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Summary {
    get {
      return obj.g();
    }
    set {
      try {
        obj.f(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue( EntrySummaryTextTypes.stText )]
  public EntrySummaryTextTypes SummaryTextType {
    get {
      return (EntrySummaryTextTypes)obj.ab();
    }
    set {
      try {
        obj.c((int)(value));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Title {
    get {
      return obj.p();
    }
    set {
      try {
        obj.ab(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue( EntryTitleTextTypes.ttText )]
  public EntryTitleTextTypes TitleTextType {
    get {
      return (EntryTitleTextTypes)obj.s();
    }
    set {
      try {
        obj.b((int)(value));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Updated {
    get {
      return obj.q();
    }
    set {
      try {
        obj.w(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  public Object Clone() {
    return new AtomEntry( (ipw80dg)obj.Clone() );
  }

  string[] ipw80en.a() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.a();
    }
    return (new string[0]);
  }
  bool ipw80en.b() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.b();
    }
    return (false);
  }

}
/// <summary>
/// Has no public constructor, so component code creates instances around an existing inner object.
/// Several members are write-only (data to send, upload stream) or read-only (byte count,
/// addresses, port, id).
/// </summary>
[TypeConverter( typeof( ExpandableObjectConverter) )]
public class Connection : ICloneable, ipw80en
{
  /// <summary>
  /// Set once by the internal constructor and never replaced, so every accessor works on the same
  /// inner instance for the wrapper's whole lifetime.
  /// </summary>
  private ipw80eq obj = null;
  internal Connection( ipw80eq obj ) {
    this.obj = obj;
  }

  internal ipw80eq Unwrap() {
    return obj;
  }

  [DefaultValue(true)]
  public bool AcceptData {
    get {
      return obj.cn();
    }
    set {
      try {
        obj.f(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue(0)]
  public int BytesSent {
    get {
      return obj.cw();
    }
  }

  [DefaultValue(false)]
  public bool Connected {
    get {
      return obj.cu();
    }
    set {
      try {
        obj.d(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String ConnectionId {
    get {
      return obj.c();
    }
  }

  /// <summary>
  /// Write-only. A non-null array is cloned before being handed down, so later changes to the
  /// caller's array do not reach the inner object; null is passed through as null.
  /// </summary>
  public byte[] DataToSendB {
    set {
      try {
        obj.h(value == null ? null : (byte[])value.Clone());
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Write-only text form of the byte property above. The string is converted to bytes by the
  /// shared helper and then goes to the same inner setter.
  /// </summary>
  public String DataToSend {
    set {
      try {
        obj.h(Qv.a( value ));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Hands the array with offset and length straight to the inner object. No bounds or null checks
  /// happen here, so any check is the inner method's.
  /// </summary>
  public void SetDataToSend(byte[] dataToSend, int offset, int length) {
    try {
      obj.c(dataToSend, offset, length);
    }
    catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
    }
  }

  /// <summary>
  /// Byte form of the end-of-line marker. The setter clones a non-null array before storing it, in
  /// the same way as the data setter.
  /// </summary>
  public byte[] EOLB
  {
    get {
      return obj.ct();
    }
    set {
      try {
        obj.k(value == null ? null : (byte[])value.Clone());
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Text view of the same end-of-line bytes. It converts with the shared helper in both
  /// directions, so EOL and EOLB always reflect one stored value.
  /// </summary>
  public String EOL
  {
    get {
      return Qv.a(obj.ct());
    }
    set {
      try {
        obj.k(Qv.a( value ));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Sets the end-of-line marker from part of an array, passing offset and length on unchecked,
  /// like SetDataToSend.
  /// </summary>
  public void SetEOL( byte[] EOL, int offset, int length ) {
    try {
      obj.e( EOL, offset, length );
    }
    catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
    }
  }

  [DefaultValue("")]
  public String LocalAddress {
    get {
      return obj.b();
    }
  }

  /// <summary>
  /// The designer default shown is 2048. Any limit on the value set is enforced by the inner
  /// setter, not here.
  /// </summary>
  [DefaultValue(2048)]
  public int MaxLineLength {
    get {
      return obj.c3();
    }
    set {
      try {
        obj.u(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String RemoteHost {
    get {
      return obj.cy();
    }
  }

  [DefaultValue(0)]
  public int RemotePort {
    get {
      return obj.c2();
    }
  }

  [DefaultValue(false)]
  public bool SingleLineMode {
    get {
      return obj.c7();
    }
    set {
      try {
        obj.h(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue(0)]
  public int Timeout {
    get {
      return obj.da();
    }
    set {
      try {
        obj.aq(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Hidden from the property grid and never written by the designer, since it has no getter and a
  /// stream cannot be serialized as a design-time value. The stream is adapted by a helper before
  /// being handed to the inner object.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public System.IO.Stream UploadStream {
    set {
      try {
        obj.a(nsoftware.core.j2cs.ipw80w.a( value ));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Clones the inner connection object and wraps the copy with the internal constructor, the only
  /// way to create a Connection outside component code.
  /// </summary>
  public Object Clone() {
    return new Connection( (ipw80eq)obj.Clone() );
  }

  string[] ipw80en.a() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.a();
    }
    return (new string[0]);
  }
  bool ipw80en.b() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.b();
    }
    return (false);
  }

}
/// <summary>
/// A named property with an operation kind. Status can only be read, and the other fields can be
/// both read and written.
/// </summary>
[TypeConverter( typeof( ExpandableObjectConverter) )]
public class DAVProperty : ICloneable, ipw80en
{
  private ipw80p obj = null;
  public DAVProperty() {
    obj = new ipw80p();
  }

  /// <summary>
  /// Passes the name to the inner constructor; the namespace, value and operation keep the inner
  /// object's defaults.
  /// </summary>
  public DAVProperty( String name ) {
    obj = new ipw80p( name );
  }


  internal DAVProperty( ipw80p obj ) {
    this.obj = obj;
  }

  internal ipw80p Unwrap() {
    return obj;
  }

  [DefaultValue("")]
  public String Attr {
    get {
      return obj.e();
    }
    set {
      try {
        obj.a(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Name {
    get {
      return obj.f();
    }
    set {
      try {
        obj.e(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String NamespaceURI {
    get {
      return obj.c();
    }
    set {
      try {
        obj.b(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  /// <summary>
  /// Operation is cast to and from the inner int without a range check, like the other enum
  /// properties in this file.
  /// </summary>
  [DefaultValue( DAVPropertyOperations.opNone )]
  public DAVPropertyOperations Operation {
    get {
      return (DAVPropertyOperations)obj.b();
    }
    set {
      try {
        obj.a((int)(value));
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  [DefaultValue("")]
  public String Status {
    get {
      return obj.d();
    }
  }

  [DefaultValue("")]
  public String Value {
    get {
      return obj.a();
    }
    set {
      try {
        obj.c(value);
      }
      catch( ipw80dh ex ) {
        throw new BribeNexException( ex );
      }
    }

  }

  public Object Clone() {
    return new DAVProperty( (ipw80p)obj.Clone() );
  }

  string[] ipw80en.a() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.a();
    }
    return (new string[0]);
  }
  bool ipw80en.b() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.b();
    }
    return (false);
  }

}
/// <summary>
/// Every property is read-only, so an instance made with the public constructor reports only the
/// inner object's initial values. Useful values come from instances the component builds around
/// filled inner objects.
/// </summary>
[TypeConverter( typeof( ExpandableObjectConverter) )]
public class DAVResource : ICloneable, ipw80en
{
  private ipw80ct obj = null;
  public DAVResource() {
    obj = new ipw80ct();
  }

  internal DAVResource( ipw80ct obj ) {
    this.obj = obj;
  }

  internal ipw80ct Unwrap() {
    return obj;
  }

  [DefaultValue("")]
  public String ContentLanguage {
    get {
      return obj.b();
    }
  }

  /// <summary>
  /// Returned as text, not a number, exactly as the inner object holds it.
  /// </summary>
  [DefaultValue("")]
  public String ContentLength {
    get {
      return obj.e();
    }
  }

  [DefaultValue("")]
  public String ContentType {
    get {
      return obj.c();
    }
  }

  [DefaultValue("")]
  public String DisplayName {
    get {
      return obj.d();
    }
  }

  [DefaultValue("")]
  public String LastModified {
    get {
      return obj.f();
    }
  }

  [DefaultValue("")]
  public String ResourceURI {
    get {
      return obj.a();
    }
  }

  public Object Clone() {
    return new DAVResource( (ipw80ct)obj.Clone() );
  }

  string[] ipw80en.a() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.a();
    }
    return (new string[0]);
  }
  bool ipw80en.b() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.b();
    }
    return (false);
  }

}
/// <summary>
/// Read-only view of one directory listing line: the raw entry text and the name, size, time and
/// directory flag taken from it.
/// </summary>
[TypeConverter( typeof( ExpandableObjectConverter) )]
public class DirEntry : ICloneable, ipw80en
{
  private ipw80aw obj = null;
  public DirEntry() {
    obj = new ipw80aw();
  }

  internal DirEntry( ipw80aw obj ) {
    this.obj = obj;
  }

  internal ipw80aw Unwrap() {
    return obj;
  }

  [DefaultValue("")]
  public String Entry {
    get {
      return obj.c();
    }
  }

  [DefaultValue("")]
  public String FileName {
    get {
      return obj.a();
    }
  }

  /// <summary>
  /// A long, so sizes above the int range are not cut off here.
  /// </summary>
  [DefaultValue(0)]
  public long FileSize {
    get {
      return obj.e();
    }
  }

  [DefaultValue("")]
  public String FileTime {
    get {
      return obj.b();
    }
  }

  [DefaultValue(false)]
  public bool IsDir {
    get {
      return obj.d();
    }
  }

  /// <summary>
  /// The clone gets its own copy of the inner object, so it and the source never share state.
  /// </summary>
  public Object Clone() {
    return new DirEntry( (ipw80aw)obj.Clone() );
  }

  string[] ipw80en.a() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.a();
    }
    return (new string[0]);
  }
  bool ipw80en.b() {
    ipw80en inner = obj as ipw80en;
    if( null != inner ) {
        return inner.b();
    }
    return (false);
  }

}
}
