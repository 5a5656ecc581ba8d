/*
 * Wraps an RSS-style item element whose fields are read and written through path strings handed to
 * the base class. The item is built from a title and description, from a positioned parser, or
 * from raw XML given to m(string). k() returns its markup, and the guid and isPermaLink setters
 * keep those two values consistent.
 */
using System;
using System.Runtime.CompilerServices;
using nsoftware.core.j2cs;

namespace nsoftware.core
{
internal class ipw80be : ipw80bs, ICloneable {
 /// <summary>
 /// Each path is resolved by the base-class aa getter and c setter. The part after '@' names an
 /// attribute: SourceUrlPath is the url attribute of source.
 /// </summary>
 private static string TitlePath  = "title";
 private static string DescriptionPath  = "description";
 private static string LinkPath  = "link";
 private static string AuthorPath  = "author";
 private static string CommentsPath  = "comments";
 private static string PubDatePath  = "pubDate";
 private static string SourcePath  = "source";
 private static string SourceUrlPath  = "source@url";
 private static string CategoryPath  = "category";
 private static string CategoryDomainPath  = "category@domain";
 private static string GuidPath  = "guid";
 private static string GuidIsPermaLinkPath  = "guid@isPermaLink";
 private static string EnclosureLengthPath  = "enclosure@length";
 private static string EnclosureTypePath  = "enclosure@type";
 private static string EnclosureUrlPath  = "enclosure@url";
 /// <summary>
 /// Markup that k() returns. It is filled by the parser constructor, or rebuilt by k() whenever age
 /// is set.
 /// </summary>
 private String itemXml = "";
 /// <summary>
 /// Returned by f() when the guid has no isPermaLink attribute. The guid setter also writes this
 /// value.
 /// </summary>
 private bool isPermaLink = true;

 [MethodImpl(MethodImplOptions.Synchronized)]
 public ipw80be() : this("", "") {
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public ipw80be(string title, string description) : base("item", "") {
  // Setting age makes k() render the element tree instead of returning the empty itemXml.
  age = true; h(title); f(description);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 internal ipw80be(ipw80eg parser, bool deep) : base(parser, deep) {
  // Wraps parser.q() in an <item> element that repeats every namespace the parser reports,
  // prefixed ones as xmlns:prefix and the default one as xmlns.
  ipw80a xml = new ipw80a("<item"); ipw80c namespaces = parser.ac(); int index = 0; while (index < namespaces.af()) { ipw80ef ns = (ipw80ef) namespaces.c(index); if (ns.b().Length > 0) { xml.a(" xmlns:" + ns.b() + "=\"" + ns.a() + "\""); } else { xml.a(" xmlns=\"" + ns.a() + "\""); } index++;} xml.a(">" + parser.q() + "</item>"); itemXml = xml.b();
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string k() {
  // Serialises the tree through e into a fresh builder and caches the text.
  if (age) { ipw80a builder = new ipw80a(); e(builder); itemXml = builder.b(); } return itemXml;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void m(string xml) {
  // Calls bf, parses the text and loads this element with a(parser, false). It then steps into
  // each child 1..count, builds a deep ipw80bs and returns with '..'. Setting age makes k() render
  // the new content.
  bf(); ipw80eg parser = new ipw80eg(this, new object()); parser.a(xml, true); a(parser, false); for (int index = 1; index <= parser.t().af(); index++) { parser.h("[" + index + "]"); ipw80bs child = new ipw80bs(parser, true); if (child != null) Add(child); parser.h(".."); } age = true;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string b() {
  return aa(AuthorPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string i() {
  return aa(CategoryPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string p() {
  return aa(CategoryDomainPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string o() {
  return aa(CommentsPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string g() {
  return aa(DescriptionPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string h() {
  return aa(EnclosureLengthPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string d() {
  return aa(EnclosureTypePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string c() {
  return aa(EnclosureUrlPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string j() {
  return aa(GuidPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public bool f() {
  // An explicit attribute wins and is remembered; only the exact text "true" counts as true, so
  // "True" gives false. Without the attribute, the stored flag is returned.
  if (aa(GuidIsPermaLinkPath).Length > 0)
  isPermaLink = aa(GuidIsPermaLinkPath).Equals("true");
  return isPermaLink;
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string a() {
  return aa(LinkPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string l() {
  return aa(PubDatePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string m() {
  return aa(SourcePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string n() {
  return aa(SourceUrlPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string e() {
  return aa(TitlePath);
 }


 [MethodImpl(MethodImplOptions.Synchronized)]
 public void k(string value) {
  c(AuthorPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void i(string value) {
  c(CategoryPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void e(string value) {
  c(CategoryDomainPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void d(string value) {
  c(CommentsPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void f(string value) {
  c(DescriptionPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void c(string value) {
  c(EnclosureLengthPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void g(string value) {
  c(EnclosureTypePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void b(string value) {
  c(EnclosureUrlPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void j(string value) {
  c(GuidPath, value);
  // With an empty guid the isPermaLink attribute is cleared; otherwise the stored flag is written
  // beside the new guid.
  if (value.Length == 0) {
  c(GuidIsPermaLinkPath, "");
  }
 else {
  c(GuidIsPermaLinkPath, isPermaLink ? "true" : "false");
 }
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void a(bool value) {
  // The flag is stored even with no guid, so a later guid setter writes it, but the attribute
  // changes only while a guid exists.
  isPermaLink = value; if (j().Length > 0) c(GuidIsPermaLinkPath, value ? "true" : "false");
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void o(string value) {
  c(LinkPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void l(string value) {
  c(PubDatePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void n(string value) {
  c(SourcePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void a(string value) {
  c(SourceUrlPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void h(string value) {
  c(TitlePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public override object Clone() {
  // Starts from an empty item and adds each child, cloning those that implement ICloneable and
  // adding the others as they are.
  ipw80be copy = new ipw80be(); for (int index = 0; index < af(); index++) if (c(index) is ICloneable) { copy.Add(((ipw80bs)c(index)).Clone()); } else { copy.Add(c(index)); } return copy;
 }

}
}
