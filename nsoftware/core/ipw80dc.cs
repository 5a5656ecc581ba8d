using System;
using System.Runtime.CompilerServices;
using nsoftware.core.j2cs;

namespace nsoftware.core
{


/// <summary>
/// RSS channel element, built on the "channel" node, with getters and setters that address its
/// fields by relative path and writers for the image and text-input sections.
/// </summary>
internal class ipw80dc : ipw80bs, ICloneable {
 [MethodImpl(MethodImplOptions.Synchronized)]
 public ipw80dc() : this("", "") {
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public ipw80dc(string title, string description) : base("channel", "") {
  // bf() runs before the title and description are set, so the reset it does cannot wipe them.
  bf(); age = true; k(title); r(description);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 override public void bf() {
  // The base reset runs first, then the generator and docs defaults are stored.
  base.bf(); o("IP*Works! Version 8.0 RSS Component"); t("http://backend.userland.com/rss2");
 }

 private static string CategoryPath  = "category";
 private static string CategoryDomainPath  = "category@domain";
 /// <summary>
 /// TitlePath and ChannelTitlePath share the path "title", so v()/e() read the same field and
 /// l(string)/k(string) write it.
 /// </summary>
 private static string TitlePath  = "title";
 private static string DescriptionPath  = "description";
 private static string DocsPath  = "docs";
 private static string GeneratorPath  = "generator";
 private static string ImageDescriptionPath  = "image/description";
 private static string ImageHeightPath  = "image/height";
 private static string ImageLinkPath  = "image/link";
 private static string ImageTitlePath  = "image/title";
 private static string ImageUrlPath  = "image/url";
 private static string ImageWidthPath  = "image/width";
 private static string LanguagePath  = "language";
 private static string LastBuildDatePath  = "lastBuildDate";
 private static string LinkPath  = "link";
 private static string ManagingEditorPath  = "managingEditor";
 private static string PubDatePath  = "pubDate";
 private static string SkipDaysPath  = "skipDays";
 private static string SkipHoursPath  = "skipHours";
 private static string TextInputDescriptionPath  = "textInput/description";
 private static string TextInputLinkPath  = "textInput/link";
 private static string TextInputNamePath  = "textInput/name";
 private static string TextInputTitlePath  = "textInput/title";
 /// <summary>
 /// Same path as TitlePath; both names address one field.
 /// </summary>
 private static string ChannelTitlePath  = "title";
 private static string TtlPath  = "ttl";
 private static string WebMasterPath  = "webMaster";

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string l() {
  return aa(CategoryPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string y() {
  return aa(CategoryDomainPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string v() {
  return aa(TitlePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string g() {
  return aa(DescriptionPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string h() {
  return aa(DocsPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string d() {
  return aa(GeneratorPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string r() {
  return aa(ImageDescriptionPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string s() {
  return aa(ImageHeightPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string n() {
  return aa(ImageLinkPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string x() {
  return aa(ImageTitlePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string c() {
  return aa(ImageUrlPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string f() {
  return aa(ImageWidthPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string z() {
  return aa(LanguagePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string m() {
  return aa(LastBuildDatePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string b() {
  return aa(LinkPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string i() {
  return aa(ManagingEditorPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string q() {
  return aa(PubDatePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string o() {
  return aa(SkipDaysPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string j() {
  return aa(SkipHoursPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string p() {
  return aa(TextInputDescriptionPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string k() {
  return aa(TextInputLinkPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string u() {
  return aa(TextInputNamePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string w() {
  return aa(TextInputTitlePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string e() {
  return aa(ChannelTitlePath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string a() {
  return aa(TtlPath);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public string t() {
  return aa(WebMasterPath);
 }


 [MethodImpl(MethodImplOptions.Synchronized)]
 public void m(string value) {
  c(CategoryPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void e(string value) {
  c(CategoryDomainPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void l(string value) {
  c(TitlePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void r(string value) {
  c(DescriptionPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void t(string value) {
  c(DocsPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void o(string value) {
  c(GeneratorPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void j(string value) {
  c(ImageDescriptionPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void c(string value) {
  c(ImageHeightPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void i(string value) {
  c(ImageLinkPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void g(string value) {
  c(ImageTitlePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void f(string value) {
  c(ImageUrlPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void n(string value) {
  c(ImageWidthPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void v(string value) {
  c(LanguagePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void q(string value) {
  c(LastBuildDatePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void a(string value) {
  c(LinkPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void s(string value) {
  c(ManagingEditorPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void d(string value) {
  c(PubDatePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void h(string value) {
  c(SkipDaysPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void p(string value) {
  c(SkipHoursPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void k(string value) {
  c(ChannelTitlePath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void u(string value) {
  c(TtlPath, value);
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void b(string value) {
  c(WebMasterPath, value);
 }


 [MethodImpl(MethodImplOptions.Synchronized)]
 public void b(j2cs.ipw80a writer) {
  // The image block is written only when title, url and link are all non-empty; description,
  // height and width are optional and skipped when empty. Values are written as they are stored,
  // with no escaping.
  if ((x().Length == 0 || c().Length == 0 || n().Length == 0)) return; writer.a("<image>\r\n" + "<title>" + x() + "</title>\r\n"); writer.a("<url>" + c() + "</url>\r\n"); writer.a("<link>" + n() + "</link>\r\n"); if (r().Length > 0) writer.a("<description>" + r() + "</description>\r\n"); if (s().Length > 0) writer.a("<height>" + s() + "</height>\r\n"); if (f().Length > 0) writer.a("<width>" + f() + "</width>\r\n"); writer.a("</image>\r\n");
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void a(j2cs.ipw80a writer) {
  // The text-input block needs all four fields; if any is empty nothing is written. The element
  // name is written as lowercase "textinput".
  if ((p().Length == 0 || k().Length == 0 || u().Length == 0 || w().Length == 0)) return; writer.a("<textinput>\r\n" + "<description>" + p() + "</description>\r\n"); writer.a("<link>" + k() + "</link>\r\n"); writer.a("<name>" + u() + "</name>\r\n"); writer.a("<title>" + w() + "</title>\r\n" + "</textinput>\r\n");
 }

 [MethodImpl(MethodImplOptions.Synchronized)]
 override public object Clone() {
  // The copy's default children are cleared, so it holds only the copied ones.
  ipw80dc copy = new ipw80dc();
  copy.Clear();

  for (int index = 0; index < af(); index++)
  if (c(index) is ICloneable) {
   copy.Add(((ipw80bs)c(index)).Clone());
  } else {
   copy.Add(c(index));
  }

  return copy;
 }

}
}
