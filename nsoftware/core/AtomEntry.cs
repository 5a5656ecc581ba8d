/*
 * Holds one Atom entry as a tree of nodes under root and reads and writes its fields through short
 * path strings such as "author/email" or "category@label", where the text after '@' names an
 * attribute. Setters build any missing nodes along a path, empty values prune them, and each
 * change sets Dirty so that ToXml serializes again through Write and WriteChildren; otherwise the
 * cached xmlText is returned. The title, summary and content setters also keep a type attribute in
 * step, falling back to a stored int when no attribute exists. Parse replaces the tree from XML
 * text and, for an entry with an index, passes the new node and EntryIndex to parent.a.
 */
using System;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal class AtomEntry : System.ICloneable
  {
    private static string EmptyText = "";
    public static string AtomNamespace = "http://www.w3.org/2005/Atom/";
    public static string AuthorEmailPath = "author/email";
    public static string AuthorNamePath = "author/name";
    public static string AuthorUriPath = "author/uri";
    public static string CategoryLabelPath = "category@label";
    public static string CategorySchemePath = "category@scheme";
    public static string CategoryTermPath = "category@term";
    public static string ContentPath = "content";
    public static string ContentTypePath = "content@type";
    public static string ContributorEmailPath = "contributor/email";
    public static string ContributorNamePath = "contributor/name";
    public static string ContributorUriPath = "contributor/uri";
    public static string IdPath = "id";
    public static string LinkHrefPath = "link@href";
    public static string LinkHrefLangPath = "link@hreflang";
    public static string LinkLengthPath = "link@length";
    public static string LinkRelPath = "link@rel";
    public static string LinkTitlePath = "link@title";
    public static string LinkTypePath = "link@type";
    public static string PublishedPath = "published";
    public static string RightsPath = "rights";
    public static string SourcePath = "source";
    public static string SummaryPath = "summary";
    public static string SummaryTypePath = "summary@type";
    public static string TitlePath = "title";
    public static string TitleTypePath = "title@type";
    public static string UpdatedPath = "updated";
    /// <summary>
    /// Fallback type codes (0, 1, 2 map to text, html, xhtml in TypeName) used when the element has
    /// no type attribute; only the matching type setters change them.
    /// </summary>
    private int contentType = 0;
    private int summaryType = 0;
    private int titleType = 0;
    /// <summary>
    /// -1 means Parse leaves parent untouched; a value above -1 makes Parse pass the newly parsed
    /// node to parent.a with this index, so parent must then be non-null.
    /// </summary>
    public int EntryIndex = -1;
    private ipw80bb root = null;
    private ipw80bb parent = null;
    /// <summary>
    /// True when xmlText may no longer match the tree; it starts true and is cleared only by the
    /// constructor when given non-empty xml, by ToXml and by Parse.
    /// </summary>
    public bool Dirty = true;
    private string xmlText = EmptyText;
    /// <summary>
    /// Declarations written as xmlns attributes on the entry tag by Write; SetNamespaces replaces
    /// this list rather than merging into it.
    /// </summary>
    private ipw80c namespaces = new ipw80c();

    public AtomEntry(string title)
      : this(title, EmptyText, EmptyText)
    {
    }

    public AtomEntry(string title, string content)
      : this(title, content, EmptyText)
    {
    }

    /// <summary>
    /// Each value goes through its setter, so an empty content or link adds nothing and an empty
    /// title removes rather than creates the title node.
    /// </summary>
    public AtomEntry(string title, string content, string linkHref)
      : this((ipw80bb)null, (ipw80bb)null, -1, "")
    {
      SetTitle(title);
      SetContent(content);
      SetLinkHref(linkHref);
    }

    public AtomEntry()
      : this((ipw80bb)null, (ipw80bb)null, -1, "")
    {
    }

    /// <summary>
    /// A null entryNode is replaced by a fresh node named "entry" built with parentNode; a
    /// non-empty xml is taken as already matching the tree, so the first ToXml returns it
    /// unchanged.
    /// </summary>
    public AtomEntry(ipw80bb entryNode, ipw80bb parentNode, int index, string xml)
    {
      if (entryNode == null)
      {
        entryNode = new ipw80bb(parentNode, "", "entry", "", "entry", new ipw80c(), new ipw80c(), -1, -1);
      }

      root = entryNode;
      parent = parentNode;
      EntryIndex = index;

      if (xml.Length > 0)
        Dirty = false;

      xmlText = xml;
    }

    public ipw80bb GetRoot()
    {
      return root;
    }

    public void SetNamespaces(ipw80c namespaceList)
    {
      namespaces = namespaceList;
    }

    /// <summary>
    /// Linear scan that returns the first attribute whose d() equals name, or null when none
    /// matches, so any duplicates after the first are never returned.
    /// </summary>
    private ipw80o FindAttribute(ipw80c attributes, string name)
    {
      for (int i = 0; i < attributes.af(); i++)
      {
        if (((ipw80o)attributes.c(i)).d().Equals(name))
          return (ipw80o)attributes.c(i);
      }

      return null;
    }

    /// <summary>
    /// Takes a path of the form element@attribute, looks the element up from root with h, and
    /// returns ParseType of the attribute value, or -1 when the element or the attribute is absent;
    /// -1 tells the type getters to use their stored field.
    /// </summary>
    private int GetTypeAttribute(string path)
    {
      ipw80bb node = root;
      string attributeName = "";
      attributeName = ipw80fa.a(path, path.IndexOf("@") + 1);
      path = ipw80fa.a(path, 0, path.IndexOf("@"));
      node = node.h(path);

      if ((node != null) && (FindAttribute(node.aov, attributeName) != null))
        return ParseType(FindAttribute(node.aov, attributeName).b());
      else
        return -1;
    }

    /// <summary>
    /// Walks the path one part at a time from root and returns "" as soon as a step yields null, so
    /// a missing element and a missing attribute both read as empty. For "category@label" the
    /// single part becomes element "category" with attributeName "label"; "author/email" has no
    /// attribute, so the value of the email node is returned.
    /// </summary>
    private string GetValue(string path)
    {
      string[] parts = ipw80fa.c(path, "/");
      ipw80bb node = root;
      string attributeName = "";

      for (int i = 0; i < parts.Length; i++)
      {
        string part = parts[i];

        // The test is > 0 rather than >= 0, so a part that begins with '@' is not split.
        if (part.IndexOf("@") > 0)
        {
          attributeName = ipw80fa.a(part, part.IndexOf("@") + 1);
          part = ipw80fa.a(part, 0, part.IndexOf("@"));
        }

        node = node.h(part);

        if (node == null)
          return "";
      }

      if (attributeName.Length > 0)
      {
        if (FindAttribute(node.aov, attributeName) == null)
          return "";
        else
          return FindAttribute(node.aov, attributeName).b();
      }
      else
      {
        return node.b();
      }
    }

    public string GetAuthorEmail()
    {
      return GetValue(AuthorEmailPath);
    }

    public string GetAuthorName()
    {
      return GetValue(AuthorNamePath);
    }

    public string GetAuthorUri()
    {
      return GetValue(AuthorUriPath);
    }

    public string GetCategoryLabel()
    {
      return GetValue(CategoryLabelPath);
    }

    public string GetCategoryScheme()
    {
      return GetValue(CategorySchemePath);
    }

    public string GetCategoryTerm()
    {
      return GetValue(CategoryTermPath);
    }

    public string GetContent()
    {
      return GetValue(ContentPath);
    }

    /// <summary>
    /// Example: with no type attribute on content, GetTypeAttribute gives -1 and the result is
    /// contentType, which stays 0 unless SetContentType changed it.
    /// </summary>
    public int GetContentType()
    {
      int type = GetTypeAttribute(ContentTypePath);
      return type == -1 ? contentType : type;
    }

    public string GetContributorEmail()
    {
      return GetValue(ContributorEmailPath);
    }

    public string GetContributorName()
    {
      return GetValue(ContributorNamePath);
    }

    public string GetContributorUri()
    {
      return GetValue(ContributorUriPath);
    }

    public string GetId()
    {
      return GetValue(IdPath);
    }

    public string GetLinkHref()
    {
      return GetValue(LinkHrefPath);
    }

    public string GetLinkHrefLang()
    {
      return GetValue(LinkHrefLangPath);
    }

    public string GetLinkLength()
    {
      return GetValue(LinkLengthPath);
    }

    public string GetLinkRel()
    {
      return GetValue(LinkRelPath);
    }

    public string GetLinkTitle()
    {
      return GetValue(LinkTitlePath);
    }

    public string GetLinkType()
    {
      return GetValue(LinkTypePath);
    }

    public string GetPublished()
    {
      return GetValue(PublishedPath);
    }

    public string GetRights()
    {
      return GetValue(RightsPath);
    }

    public string GetSource()
    {
      return GetValue(SourcePath);
    }

    public string GetSummary()
    {
      return GetValue(SummaryPath);
    }

    public int GetSummaryType()
    {
      int type = GetTypeAttribute(SummaryTypePath);
      return type == -1 ? summaryType : type;
    }

    public string GetTitle()
    {
      return GetValue(TitlePath);
    }

    public int GetTitleType()
    {
      int type = GetTypeAttribute(TitleTypePath);
      return type == -1 ? titleType : type;
    }

    public string GetUpdated()
    {
      return GetValue(UpdatedPath);
    }

    public void SetAuthorEmail(string value)
    {
      SetValue(AuthorEmailPath, value);
    }

    public void SetAuthorName(string value)
    {
      SetValue(AuthorNamePath, value);
    }

    public void SetAuthorUri(string value)
    {
      SetValue(AuthorUriPath, value);
    }

    public void SetCategoryLabel(string value)
    {
      SetValue(CategoryLabelPath, value);
    }

    public void SetCategoryScheme(string value)
    {
      SetValue(CategorySchemePath, value);
    }

    public void SetCategoryTerm(string value)
    {
      SetValue(CategoryTermPath, value);
    }

    /// <summary>
    /// Order matters: SetValue first creates or removes the content node, then the current type
    /// (attribute or stored field) is written back onto it. For a new entry, SetContent("hi") adds
    /// content and then type="text" from the default 0. An empty value passes valueCleared as true.
    /// </summary>
    public void SetContent(string value)
    {
      SetValue(ContentPath, value);
      SetTypeAttribute(ContentTypePath, GetContentType(), (value.Length == 0));
    }

    /// <summary>
    /// The field is stored even when no content node exists yet; SetTypeAttribute then returns
    /// without change, and the type is applied by the next SetContent.
    /// </summary>
    public void SetContentType(int value)
    {
      contentType = value;
      SetTypeAttribute(ContentTypePath, value, false);
    }

    public void SetContributorEmail(string value)
    {
      SetValue(ContributorEmailPath, value);
    }

    public void SetContributorName(string value)
    {
      SetValue(ContributorNamePath, value);
    }

    public void SetContributorUri(string value)
    {
      SetValue(ContributorUriPath, value);
    }

    public void SetId(string value)
    {
      SetValue(IdPath, value);
    }

    public void SetLinkHref(string value)
    {
      SetValue(LinkHrefPath, value);
    }

    public void SetLinkHrefLang(string value)
    {
      SetValue(LinkHrefLangPath, value);
    }

    public void SetLinkLength(string value)
    {
      SetValue(LinkLengthPath, value);
    }

    public void SetLinkRel(string value)
    {
      SetValue(LinkRelPath, value);
    }

    public void SetLinkTitle(string value)
    {
      SetValue(LinkTitlePath, value);
    }

    public void SetLinkType(string value)
    {
      SetValue(LinkTypePath, value);
    }

    public void SetPublished(string value)
    {
      SetValue(PublishedPath, value);
    }

    public void SetRights(string value)
    {
      SetValue(RightsPath, value);
    }

    public void SetSource(string value)
    {
      SetValue(SourcePath, value);
    }

    public void SetSummary(string value)
    {
      SetValue(SummaryPath, value);
      SetTypeAttribute(SummaryTypePath, GetSummaryType(), (value.Length == 0));
    }

    public void SetSummaryType(int value)
    {
      summaryType = value;
      SetTypeAttribute(SummaryTypePath, value, false);
    }

    public void SetTitle(string value)
    {
      SetValue(TitlePath, value);
      SetTypeAttribute(TitleTypePath, GetTitleType(), (value.Length == 0));
    }

    public void SetTitleType(int value)
    {
      titleType = value;
      SetTypeAttribute(TitleTypePath, value, false);
    }

    public void SetUpdated(string value)
    {
      SetValue(UpdatedPath, value);
    }

    /// <summary>
    /// Splits path at '@' into element and attribute name and sets that attribute to
    /// TypeName(type), adding it when absent. It returns without touching the tree or Dirty when
    /// the element is not found.
    /// </summary>
    private void SetTypeAttribute(string path, int type, bool valueCleared)
    {
      ipw80bb node = root;
      string attributeName = "";
      attributeName = ipw80fa.a(path, path.IndexOf("@") + 1);
      path = ipw80fa.a(path, 0, path.IndexOf("@"));
      ipw80o attribute;

      if (valueCleared)
        root.g(path);

      {
        if (node.h(path) == null)
          return;
        else
          node = node.h(path);
      }

      attribute = null;
      attribute = FindAttribute(node.aov, attributeName);

      if (attribute == null)
      {
        attribute = new ipw80o(attributeName, "", "", TypeName(type));
        node.aov.Add(attribute);
      }
      else
        attribute.aon = TypeName(type);

      Dirty = true;
    }

    /// <summary>
    /// An empty value is treated as removal. Otherwise each missing part is created as a new node
    /// qualified with AtomNamespace and existing nodes are reused, so only one node per name is
    /// kept along the path; the last step sets either the attribute or, through e, the element's
    /// value.
    /// </summary>
    private void SetValue(string path, string value)
    {
      if (value.Length == 0)
      {
        RemoveValue(path);
        return;
      }

      string[] parts = ipw80fa.c(path, "/");
      ipw80bb node = root;
      string attributeName = "";

      for (int i = 0; i < parts.Length; i++)
      {
        string part = parts[i];

        if (part.IndexOf("@") > 0)
        {
          attributeName = ipw80fa.a(part, part.IndexOf("@") + 1);
          part = ipw80fa.a(part, 0, part.IndexOf("@"));
        }

        if (node.h(part) != null)
        {
          node = node.h(part);
          continue;
        }

        // Each new node gets the part as both aor and aos, AtomNamespace plus the part as aot, an
        // empty attribute list and an empty aop.
        ipw80bb child = new ipw80bb();
        child.aor = part;
        child.aos = part;
        child.aot = AtomNamespace + part;
        child.aov = new ipw80c();
        child.aop = "";
        child.aoq = AtomNamespace;
        node.a(child);
        node = node.h(part);
      }

      if (attributeName.Length > 0)
      {
        ipw80o attribute = null;
        attribute = FindAttribute(node.aov, attributeName);

        if (attribute == null)
        {
          attribute = new ipw80o(attributeName, "", "", value);
          node.aov.Add(attribute);
        }
        else
          attribute.aon = value;

        Dirty = true;
      }
      else
      {
        node.e(value);
        Dirty = true;
      }
    }

    /// <summary>
    /// Does nothing if any step of the path, or the named attribute, is missing. Otherwise it walks
    /// upward at most parts.Length times, detaching each node whose c() is zero and that has no
    /// attributes or only type ones, and it stops at the first node that fails this test.
    /// </summary>
    private void RemoveValue(string path)
    {
      string[] parts = ipw80fa.c(path, "/");
      ipw80bb node = root;
      string attributeName = "";

      for (int i = 0; i < parts.Length; i++)
      {
        string part = parts[i];

        if (part.IndexOf("@") > 0)
        {
          attributeName = ipw80fa.a(part, part.IndexOf("@") + 1);
          part = ipw80fa.a(part, 0, part.IndexOf("@"));
        }

        if (node.h(part) == null)
          return;
        else
          node = node.h(part);
      }

      if (attributeName.Length > 0)
      {
        ipw80o attribute = null;
        attribute = FindAttribute(node.aov, attributeName);

        if (attribute == null)
          return;

        node.aov.Remove(attribute);
      }

      for (int i = parts.Length - 1; i >= 0; i--)
      {
        if ((node.c() == 0) && (node.aov.af() == 0 || OnlyTypeAttributes(node.aov)))
        {
          ipw80bb emptyNode = node;
          node = node.aoo;

          node.b(emptyNode);
        }
        else
          break;
      }

      Dirty = true;
    }

    /// <summary>
    /// True for an empty list as well, and false if any attribute's name is not "type".
    /// </summary>
    private bool OnlyTypeAttributes(ipw80c attributes)
    {
      bool onlyType = true;

      for (int i = 0; i < attributes.af(); i++)
      {
        if (!((ipw80o)attributes.e(i)).d().Equals("type"))
          onlyType = false;
      }

      return onlyType;
    }

    /// <summary>
    /// Returns "" for a null root or when root.c() is zero; otherwise returns the cached xmlText,
    /// rebuilt through Write only while Dirty is set.
    /// </summary>
    public string ToXml()
    {
      if ((root == null) || (root.c() == 0))
        return EmptyText;
      if (Dirty)
      {
        ipw80a6 buffer = new ipw80a6();
        Write(buffer);
        xmlText = buffer.a();
      }

      Dirty = false;
      return xmlText;
    }

    /// <summary>
    /// The parser is given this entry and AtomNamespace before parsing. parent.a is called before
    /// root is replaced, so it receives the newly parsed node; xmlText is then set to the input and
    /// Dirty cleared, so the next ToXml returns xml unchanged.
    /// </summary>
    public void Parse(string xml)
    {
      ipw80eg parser = new ipw80eg(this, new object());
      parser.l(AtomNamespace);
      parser.a(xml, true, false);

      if (EntryIndex > -1)
      {
        parent.a(parser.ani, EntryIndex);
      }

      root = parser.ani;
      xmlText = xml;
      Dirty = false;
    }

    /// <summary>
    /// A top-level entry (null parent) starts with an XML declaration and has no indent; an entry
    /// inside a parent is indented by one tab, and its children one tab deeper.
    /// </summary>
    public void Write(ipw80a6 buffer)
    {
      string indent = "";
      if (parent == null)
        buffer.c("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
      else
        indent = "\t";

      buffer.c("\r\n" + indent + "<entry");
      for (int i = 0; i < namespaces.af(); i++)
      {
        ipw80ef ns = (ipw80ef)namespaces.e(i);
        buffer.c(" xmlns");

        // A declaration whose b() is "xmlns" is written as a default xmlns="..."; any other value
        // becomes a prefix, so "dc" gives xmlns:dc="...".
        if (!ns.b().Equals("xmlns"))
        {
          buffer.c(":");
          buffer.c(ns.b());
        }

        buffer.c("=\"");
        buffer.c(ns.a());
        buffer.c("\"");
      }

      buffer.c(">");
      WriteChildren(root, buffer, indent + "\t");
      buffer.c("\r\n" + indent + "</entry>");
    }

    /// <summary>
    /// Writes each child of node on its own line at the given indent and recurses with one more
    /// tab. Attribute values are escaped including quotes, and a prefix from a() is joined to the
    /// name with ':'.
    /// </summary>
    private void WriteChildren(ipw80bb node, ipw80a6 buffer, string indent)
    {
      for (int i = 0; i < node.c(); i++)
      {
        ipw80bb child = node.a(i);
        buffer.c("\r\n" + indent + "<" + child.aor);

        for (int j = 0; j < child.aov.af(); j++)
        {
          ipw80o attribute = (ipw80o)child.aov.c(j);
          string name = attribute.a().Length > 0 ? attribute.a() + ":" + attribute.d() : attribute.d();
          buffer.c(" " + name + "=\"" + Escape(attribute.b(), true) + "\"");
        }

        // A child whose c() is zero and whose text is empty is written self-closing, e.g. <link
        // href="x"/>; text children close on the same line, nested children on a new line.
        if ((child.c() == 0 && child.b().Length == 0))
        {
          buffer.c("/>");
        }
        else
        {
          buffer.c(">");

          if (child.c() > 0)
          {
            WriteChildren(child, buffer, indent + "\t");
            buffer.c("\r\n" + indent + "</" + child.aor + ">");
          }
          else if (child.b().Length > 0)
          {
            WriteText(child, buffer);
            buffer.c("</" + child.aor + ">");
          }
        }
      }
    }

    /// <summary>
    /// Without a type attribute the text is escaped; types 0 and 1 are escaped as well.
    /// </summary>
    private void WriteText(ipw80bb node, ipw80a6 buffer)
    {
      if (FindAttribute(node.aov, "type") == null)
      {
        buffer.c(Escape(node.b(), false));
        return;
      }

      string typeValue = FindAttribute(node.aov, "type").b();

      switch (ParseType(typeValue))
      {
        case 0:
        case 1:
          buffer.c(Escape(node.b(), false));
          break;

        case 2:
          string text = node.b();

          // The text is wrapped in an XHTML div unless "div" occurs and the first '>' is not
          // before it. "<p>hi</p>" has no "div" and is wrapped; "<div>x</div>" has "div" at 1 and
          // '>' at 4 and is written as is; text with "div" but no '>' is wrapped, since IndexOf
          // then gives -1.
          if (text.IndexOf("div") < 0 || text.IndexOf(">") < text.IndexOf("div"))
            text = "<div xmlns=\"http://www.w3.org/1999/xhtml\">" + text + "</div>";

          buffer.c(text);
          break;

        default:
          buffer.c(node.b());
          break;
      }
    }

    /// <summary>
    /// Replaces &lt;, &gt; and &amp; by their entities, and " by &amp;quot; only when escapeQuotes
    /// is set, as for attribute values; every other character passes through. Example: a&lt;"b
    /// gives a&amp;lt;&amp;quot;b with escapeQuotes and a&amp;lt;"b without.
    /// </summary>
    private static string Escape(string text, bool escapeQuotes)
    {
      ipw80a result = new ipw80a();

      for (int i = 0; i < text.Length; i++)
      {
        char ch = text[i];

        switch (ch)
        {
          case '<':
            result.a("&lt;");
            break;

          case '>':
            result.a("&gt;");
            break;

          case '&':
            result.a("&amp;");
            break;

          case '"':
            if (escapeQuotes)
              result.a("&quot;");
            else
              result.a(ch);
            break;

          default:
            result.a(ch);
            break;
        }
      }

      return result.b();
    }

    /// <summary>
    /// Any code other than 0, 1 or 2 yields "", so such a type is written as an empty attribute
    /// value.
    /// </summary>
    private string TypeName(int type)
    {
      switch (type)
      {
        case 0:
          return "text";
        case 1:
          return "html";
        case 2:
          return "xhtml";
      }

      return "";
    }

    private int ParseType(string typeValue)
    {
      if (ipw80fa.b(typeValue, ""))
        return 1;
      if (ipw80fa.b(typeValue, ""))
        return 2;

      return 0;
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy: the clone shares root, parent and namespaces with this
    /// entry, so tree edits through either one are seen by both, while Dirty, EntryIndex and the
    /// type fields are copied as values.
    /// </summary>
    public object Clone()
    {
      return MemberwiseClone();
    }
  }
}
