/*
 * Holds a feed document as a tree whose root element has aor set to "feed", and reads and writes
 * its fields through path strings such as "author/name" or "link@href" kept in the static fields
 * at the end. Getters pass a path to GetValue, and setters pass it to a(path, value), which builds
 * missing elements or, for an empty value, hands off to RemoveValue, which also prunes emptied
 * elements. The rights, subtitle and title fields also carry a numeric type, stored as a "text",
 * "html" or "xhtml" attribute and replaced by a per-field default when absent. Serialization
 * writes the root's children in two passes: non-entry elements first, then entry elements.
 */
using System;

namespace nsoftware.core
{
using nsoftware.core.j2cs;

class ipw80ds : ICloneable
{
  /// <summary>
  /// These three defaults are returned by v(), m() and q() whenever the matching type attribute is
  /// missing; they are set only through b(int), d(int) and c(int).
  /// </summary>
  private int    defaultRightsType = 0;       //  Default rights type
  private int    defaultSubtitleType = 0;     //  Default subtitle type
  private int    defaultTitleType = 0;        //  Default title type

  private ipw80bb  root = null;        //  The root element of the document

  public bool ai = false;  //  Whether the document has been built or parsed

  public ipw80ds() {
    root = new ipw80bb();
    root.aor = "feed";
  }

  /* Interface methods */
  public void  a(ipw80bb element) {
    // Replaces the whole tree; the three default type fields keep their values.
    root = element;
  }

  public ipw80bb  y() {
    return root;
  }

  /// <summary>
  /// Scans the list in order and returns the first entry whose d() equals name (ordinal,
  /// case-sensitive string.Equals), so with duplicate names the earliest wins; returns null when
  /// none match, including on an empty list.
  /// </summary>
  private ipw80o  FindAttribute(ipw80c attributes, string name) {
    int  index = 0;

    while (index < attributes.af()) {
      if (((ipw80o)attributes.c(index)).d().Equals(name)) return (ipw80o)attributes.c(index);
      index++;
    }
    return null;
  }

  private int  GetTypeNumber(
    string  path
  ) {
    // Returns -1 when either the element or its attribute is missing, which the callers turn into
    // the stored default; otherwise TypeFromString maps the value, e.g. title@type "xhtml" gives 2
    // and "text" or any unknown string gives 0.
    ipw80bb  element = root;
    string  attrName = "";

    attrName = ipw80fa.a(path,path.IndexOf("@")+1);
    path = ipw80fa.a(path,0,path.IndexOf("@"));

    // The whole element part goes to h in one call rather than segment by segment, which fits the
    // single-segment type paths rights, subtitle and title.
    element = element.h(path);   //  Navigate to element
    if (element == null || ( FindAttribute(element.aov,attrName) == null )) {
      return(-1);
    } else return(TypeFromString(FindAttribute(element.aov,attrName).b()));
  }

  private string  GetValue(
    string  path
  ) {
    // Walks the path one "/" segment at a time from the root; a segment with "@" after its first
    // character also records an attribute name, so "category@label" reads attribute label of
    // element category, while "author/email" reads the text of email under author.
    string[]  parts = ipw80fa.c(path,"/");
    ipw80bb  element = root;
    string  attrName = "";
    int  index = 0;
    while (index < parts.Length) {
      string  part = parts[index];
      if (part.IndexOf("@") > 0) {
        attrName = ipw80fa.a(part,part.IndexOf("@")+1);
        part = ipw80fa.a(part,0,part.IndexOf("@"));
      }
      element = element.h(part);
      // Any missing step yields an empty string, so callers can't tell an absent field from an
      // empty one.
      if (element == null) return "";
      index++;
    }
    if (attrName.Length > 0) {
      if (FindAttribute(element.aov,attrName) == null) return "";
      return FindAttribute(element.aov,attrName).b();
    } else return element.b();
  }

  /*******************************************************************/
  /* Accessor Methods                                                */
  /*******************************************************************/

  /* Getters */
  public  string  n() {
    return(GetValue(jc));                            //  author/email
  }

  public  string  l() {
    return(GetValue(jd));                            //  author/name
  }

  public  string  b() {
    return(GetValue(je));                            //  author/uri
  }

  public  string  p() {
    return(GetValue(jf));                            //  category@label
  }

  //  category@scheme
  public  string  s() {
    return(GetValue(jg));
  }

  public  string  i() {
    return(GetValue(jh));                            //  category@term
  }

  public  string  w() {
    return(GetValue(jj));                            //  contributor/email
  }

  public  string  d() {
    return(GetValue(jk));                            //  contributor/name
  }

  public  string  j() {
    return(GetValue(jl));                            //  contributor/uri
  }

  public  string  a() {
    return(GetValue(jm));                            //  generator
  }

  public  string  z() {
    return(GetValue(jn));                            //  icon
  }

  public  string  f() {
    return(GetValue(jo));                            //  id
  }

  public  string  t() {
    return(GetValue(jp));                            //  link@href
  }

  public  string  c() {
    return(GetValue(jq));                            //  link@hreflang
  }

  public  string  aa() {
    return(GetValue(jr));                            //  link@length
  }

  public  string  x() {
    return(GetValue(js));                            //  link@rel
  }

  public  string  g() {
    return(GetValue(jt));                            //  link@title
  }

  public  string  u() {
    return(GetValue(ju));                            //  link@type
  }

  public  string  e() {
    return(GetValue(jv));                            //  logo
  }

  public  string  h() {
    return(GetValue(jw));                            //  rights
  }

  public  int  v() {
    int  type = GetTypeNumber(jx);
    // An absent type attribute gives the stored default, not 0, so a default set by b(int) shows
    // here even before a rights element exists.
    return type == -1 ? defaultRightsType : type;              //  rights@type
  }

  public  string  k() {
    return(GetValue(jy));                            //  subtitle
  }

  public  int  m() {
    int  type = GetTypeNumber(jz);
    return type == -1 ? defaultSubtitleType : type;               //  subtitle@type
  }

  public  string  o() {
    return(GetValue(ka));                            //  title
  }

  public  int  q() {
    int  type = GetTypeNumber(ab);
    return type == -1 ? defaultTitleType : type;               //  title@type
  }

  public  string  r() {
    return(GetValue(ac));                            //  updated
  }


  /* Setters */
  public  void  z(
    string  value
  ) {
    a(jc,value);                            //  author/email
  }

  public  void  m(
    string  value
  ) {
    a(jd,value);                            //  author/name
  }

  public  void  p(
    string  value
  ) {
    a(je,value);                            //  author/uri
  }

  public  void  o(
    string  value
  ) {
    a(jf,value);                            //  category@label
  }

  public  void  v(
    string  value
  ) {
    a(jg,value);                            //  category@scheme
  }

  public  void  e(
    string  value
  ) {
    a(jh,value);                            //  category@term
  }

  public  void  t(
    string  value
  ) {
    a(jj,value);                            //  contributor/email
  }

  public  void  s(
    string  value
  ) {
    a(jk,value);                            //  contributor/name
  }

  public  void  aa(
    string  value
  ) {
    a(jl,value);                            //  contributor/uri
  }

  public  void  n(
    string  value
  ) {
    a(jm,value);                            //  generator
  }

  public  void  f(
    string  value
  ) {
    a(jn,value);                            //  icon
  }

  public  void  j(
    string  value
  ) {
    a(jo,value);                            //  id
  }

  public  void  g(
    string  value
  ) {
    a(jp,value);                            //  link@href
  }

  public  void  x(
    string  value
  ) {
    a(jq,value);                            //  link@hreflang
  }

  public  void  l(
    string  value
  ) {
    a(jr,value);                            //  link@length
  }

  public  void  u(
    string  value
  ) {
    a(js,value);                            //  link@rel
  }

  public  void  h(
    string  value
  ) {
    a(jt,value);                            //  link@title
  }

  public  void  k(
    string  value
  ) {
    a(ju,value);                            //  link@type
  }

  public  void  i(
    string  value
  ) {
    a(jv,value);                            //  logo
  }

  public  void  q(
    string  value
  ) {
    a(jw,value);                            //  rights
    // Keeps the current rights type (or the default) on the rewritten element; an empty value sets
    // the remove flag, after which SetTypeAttribute finds no element and writes nothing.
    SetTypeAttribute(jx,v(),value.Length == 0);          //  rights@type
  }

  public  void  b(
    int  value
  ) {
    defaultRightsType = value;
    // SetTypeAttribute returns early when there is no rights element yet, so the default is still
    // honoured through v() and then written by the next q(string) call.
    SetTypeAttribute(jx,value,false);
  }

  public  void  r(
    string  value
  ) {
    a(jy,value);                            //  subtitle
    SetTypeAttribute(jz,m(),value.Length == 0);          //  subtitle@type
  }

  public  void  d(
    int  value
  ) {
    defaultSubtitleType = value;
    SetTypeAttribute(jz,value,false);
  }

  public  void  w(
    string  value
  ) {
    a(ka,value);                            //  title
    SetTypeAttribute(ab,q(),value.Length == 0);          //  title@type
  }

  public  void  c(
    int  value
  ) {
    defaultTitleType = value;
    SetTypeAttribute(ab,value,false);
  }

  public  void  y(
    string  value
  ) {
    a(ac,value);                            //  updated
  }

  //  Sets the type attribute of a text element, removing the element first if requested
  private void  SetTypeAttribute(
    string  path,
    int  type,
    bool  remove
  ) {
    ipw80bb  element = root;
    string  attrName = "";

    attrName = ipw80fa.a(path,path.IndexOf("@")+1);
    path = ipw80fa.a(path,0,path.IndexOf("@"));
    ipw80o  attr;

    // With remove set, g is called on root for the path first; the lookup below then returns early
    // if the element is gone, so no stray type attribute is left behind.
    if (remove && root.h(path) != null) root.g(path);

    if (element.h(path) != null) {
      element = element.h(path);
    } else return;

    attr = null;
    attr = FindAttribute(element.aov,attrName);

    if (attr == null) {
      // TypeToString gives an empty string for numbers outside 0 to 2, so such a type is stored as
      // an empty attribute value and later reads back as 0.
      attr = new ipw80o(attrName,"","",TypeToString(type));
      element.aov.Add((object)attr);

    } else attr.aon = TypeToString(type);
  }

  public void  a(
    string  path,
    string  value
  ) {
    // An empty value deletes the field instead of storing empty text; it must not be null, since
    // Length is read.
    if (value.Length == 0) {
      RemoveValue(path);

    } else {
      string[]  parts = ipw80fa.c(path,"/");
      ipw80bb  element = root;
      string  attrName = "";
      int  index = 0;
      while (index < parts.Length) {
        string  part = parts[index];
        if (part.IndexOf("@") > 0) {
          attrName = ipw80fa.a(part,part.IndexOf("@")+1);
          part = ipw80fa.a(part,0,part.IndexOf("@"));
        }
        // For a segment without brackets, GetOrCreateChild creates nothing and only looks the
        // child up, so a null result means this code must build the child.
        if (GetOrCreateChild(part,element) != null) {
          element = GetOrCreateChild(part,element);
        } else {
          ipw80bb  child = new ipw80bb();
          child.aor = part;
          child.aos = part;
          // Elements built here take their namespace from ipw80dg.kc, which also prefixes aot,
          // unlike the bracket-created elements in GetOrCreateChild.
          child.aot = ipw80dg.kc + part;
          child.aov = new ipw80c();
          child.aop = "";
          child.aoq = ipw80dg.kc;
          element.a(child);
          element = element.h(part);
        }
        index++;
      }
      // Attribute paths update an existing attribute in place or append a new one; plain paths
      // hand the value to e on the final element.
      if (attrName.Length > 0) {
        ipw80o  attr = null;
        attr = FindAttribute(element.aov,attrName);
        if (attr == null) {
          attr = new ipw80o(attrName,"","",value);
          element.aov.Add((object)attr);
        } else attr.aon = value;

      } else element.e(value);
    }
  }

  private void  RemoveValue(
    string  path
  ) {
    string[]  parts = ipw80fa.c(path,"/");
    ipw80bb  element = root;
    string  attrName = "";
    int  index = 0;
    while (index < parts.Length) {
      string  part = parts[index];
      if (part.IndexOf("@") > 0) {
        attrName = ipw80fa.a(part,part.IndexOf("@")+1);
        part = ipw80fa.a(part,0,part.IndexOf("@"));
      }
      // A missing segment means nothing is stored there, so the method returns without touching
      // the tree.
      if (element.h(part) != null) {
        element = element.h(part);
      } else return;
      index++;
    }
    if (attrName.Length > 0) {
      ipw80o  attr = null;
      attr = FindAttribute(element.aov,attrName);

      // Only the attribute is taken off here; the element is then kept if anything else remains on
      // it.
      if (attr == null) return;
      element.aov.Remove((object)attr);
    }

    // Climbs at most one level per path segment, detaching each element through its aoo parent
    // while c() and the attribute count are both zero, and stops at the first non-empty one; e.g.
    // removing "author/email" detaches email, then author if it holds nothing else.
    for (index = parts.Length - 1; index >= 0; index--) {
      //  If we don't do this, we may leave empty elements dangling around.
      if (element.c() == 0 && element.aov.af() == 0) {
        ipw80bb child = element;
        element = element.aoo;
        element.b(child);
      } else return;
    }
  }

  private ipw80bb  GetOrCreateChild(
    string  name,
    ipw80bb  parent
  ) {
    /* Handle the [x] array addressing */
    if (name.IndexOf("[") > -1) {
      // "[n]" counts from 1 among children whose aor, aos or aot match the base name by ipw80fa.b;
      // int.Parse throws if the text between the brackets is not a number.
      string  baseName = ipw80fa.a(name,0,name.IndexOf("["));
      int  count = 1;
      int  wanted = int.Parse(ipw80fa.a(name,name.IndexOf("[")+1,name.Length - 1));
      bool  found = false;
      for(int  i = 0; i < parent.c(); i++) {
        ipw80bb  child = ((ipw80bb)parent.a(i));
        if ((ipw80fa.b(baseName,child.aor)) || (ipw80fa.b(baseName,child.aos)) || (ipw80fa.b(baseName,child.aot))) {
          if(count == wanted) {
            found = true;
            parent = child;
            break;
          }
          count++;
        }
      }

      // When too few matches exist, the loop appends elements until the requested position exists
      // and returns the last; e.g. "link[3]" with one existing link leaves count at 2 and creates
      // links two and three.
      if(!found) {
        ipw80bb created = null;
        for(; count <= wanted; count++) {
          created = new ipw80bb();
          created.aor = baseName;
          created.aos = baseName;
          created.aot = baseName;
          created.aov = new ipw80c();
          created.aop = "";
          created.aoq = ("http://www.w3.org/2005/Atom");
          parent.a(created);
        }
        parent = created;
      }
    } else parent = parent.h(name);

    return parent;
  }


  /*******************************************************************/
  /* Serialization Methods                                           */
  /*******************************************************************/

  public void  a(
    ipw80a6 writer
  ) {
    // Two passes over the root put every non-entry element before any entry element, whatever
    // their order in the tree.
    WriteChildren(root,writer,"\t",false);
    WriteChildren(root,writer,"\t",true);
  }

  private void  WriteChildren(
    ipw80bb  element,
    ipw80a6  writer,
    string  indent,
    bool  entryPass
  ) {
    int  index = 0;
    while (index < element.c()) {
      ipw80bb  child = element.a(index);
      // The entry filter applies only to the root's own children; below that level every child is
      // written in the current pass.
      if (element != root || entryPass == ipw80fa.b(entryElement,child.aor)) {
        writer.c("\r\n" + indent + "<" + child.aor);
        int  attrIndex = 0;
        while (attrIndex < child.aov.af()) {
          ipw80o  attr = (ipw80o)((ipw80o)child.aov.c(attrIndex));
          // A non-empty a() on the attribute becomes a prefix joined by a colon.
          string  attrName = attr.a().Length > 0 ? attr.a() + ":" + attr.d() : attr.d();
          writer.c("" + " " + attrName + "=\"" + EscapeXml(attr.b(),true) + "\"");
          attrIndex++;
        }
        // An element with neither children nor text is written self-closing.
        if (child.c() == 0 && child.b().Length == 0) {
          writer.c("/>");
        } else {
          writer.c(">");
          // Child elements take precedence, so any text on an element that also has children is
          // not written; nested closing tags go on their own indented line, while text elements
          // close on the same line.
          if (child.c() > 0) {
            WriteChildren(child,writer,indent + "\t",entryPass);
            writer.c("\r\n" + indent + "</" + child.aor + ">");
          } else if (child.b().Length > 0){
            WriteText(child,writer);
            writer.c("</" + child.aor + ">");
          }
        }
      }
      index++;
    }
  }

  /* Serialize an atom:text field */
  private void  WriteText(
    ipw80bb  element,
    ipw80a6  writer
  ) {
    //  If there is no type, the text is plain: replace special chars with their XML equivalents.
    if (FindAttribute(element.aov,"type") == null) writer.c(EscapeXml(element.b(),false));
    else {
      string  type = FindAttribute(element.aov,"type").b();
      switch (TypeFromString(type)) {
        // The html type is escaped too, so its markup is written as escaped text.
        case 0:  case 1:  //  Plain text - replace special chars with their XML equivalents
          writer.c(EscapeXml(element.b(),false));
          break;
        case 2:  //  XHTML - wrap in a div if it isn't already, and return
          string  text = element.b();
          // Wrapping is skipped only when "div" occurs and no ">" comes before its first
          // occurrence: "<div>hi</div>" is left as is, while "<p>x</p>" and "<b>div</b>" (">" at
          // 2, "div" at 3) are wrapped in an XHTML div.
          if (!((text.IndexOf("div") >= 0) && !(text.IndexOf(">") < text.IndexOf("div"))))
            text =  "<div xmlns=\"http://www.w3.org/1999/xhtml\">" + text + "</div>";
          writer.c(text);
          break;
        default:  //  Straight string
          writer.c(element.b());
          break;
      }
    }
  }

  private static string  EscapeXml(
    string  text,
    bool  escapeQuotes
  ) {
    ipw80a  result = new ipw80a();

    /* Replaces special chars with XML equivalents */
    int  index = 0;
    // Less-than, greater-than and ampersand are always replaced; double quotes only when
    // escapeQuotes is set, which the attribute writer does, and single quotes are never changed.
    while (index < text.Length) {
      char  ch = text[index];
      switch (ch) {
        case '<':
          result.a("&lt;"); break;
        case '>':
          result.a("&gt;"); break;
        case '&':
          result.a("&amp;"); break;
        case '\"':
          if (escapeQuotes) result.a("&quot;"); else result.a(ch);
          break;
        default:
          result.a(ch);
          break;
      }
      index++;
    }
    return result.b();
  }

  /* Given a type number in Atom, return the string for it, empty string otherwise */
  private string  TypeToString(
    int  type
  ) {
    switch (type) {
      case 0: return "text";
      case 1: return "html";
      case 2: return "xhtml";
      default: return "";
    }
  }

  /* Given a type string in Atom, return the number for it, 0 otherwise */
  private int  TypeFromString(
    string  type
  ) {
    // The comparison goes through ipw80fa.b, and both "text" and an empty string fall through to
    // 0.
    if (ipw80fa.b(type,"html")) return 1;
    if (ipw80fa.b(type,"xhtml")) return 2;

    return 0;
  }

  /* Overrides Object.Clone() to make a shallow copy of the document */
  public Object  Clone() {
    return MemberwiseClone();
  }

  /// <summary>
  /// In these paths "/" separates element levels and "@" names an attribute on the last element;
  /// the fields are public and writable, so every method reads their current values.
  /// </summary>
  public static string jc = "author/email";
  public static string jd = "author/name";
  public static string je = "author/uri";
  public static string jf = "category@label";
  public static string jg = "category@scheme";
  public static string jh = "category@term";
  public static string ji = "content@type";
  public static string jj = "contributor/email";
  public static string jk = "contributor/name";
  public static string jl = "contributor/uri";
  public static string jm = "generator";
  public static string jn = "icon";
  public static string jo = "id";
  public static string jp = "link@href";
  public static string jq = "link@hreflang";
  public static string jr = "link@length";
  public static string js = "link@rel";
  public static string jt = "link@title";
  public static string ju = "link@type";
  public static string jv = "logo";
  public static string jw = "rights";
  public static string jx = "rights@type";
  public static string jy = "subtitle";
  public static string jz = "subtitle@type";
  public static string ka = "title";
  public static string ab = "title@type";
  public static string ac = "updated";
  
  /// <summary>
  /// Root-level children whose aor matches this name are held back for the second serialization
  /// pass.
  /// </summary>
  private static string entryElement = "entry";
}

}
