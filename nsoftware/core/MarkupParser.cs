/*
 * Turns a stream of characters into markup events (text, elements, attributes, comments,
 * declarations, processing instructions, bracketed sections and entity references) with a state
 * machine that reads one character at a time. It can also build a node tree that path queries then
 * walk. Input enters through FeedText, FeedChars, ParseFile or ParseDocument. Each character
 * passes through ProcessChar, which caches it and advances position, and then HandleChar, whose
 * numeric state decides how the character is buffered and when BeginElement, EndAttribute,
 * StartElement, EndElement and the other helpers run. Those helpers raise the virtual On... hooks,
 * which forward to the sink given to the constructor, and in DOM mode they push and pop nodes
 * through currentNode. CompleteInput must follow the last chunk to flush pending text and check
 * the end state; after that SelectPath moves selectedNode, and the Get... accessors read from it.
 */
using System;
namespace nsoftware.core
{
internal class MarkupParser : ipw80cn
{
  /// <summary>
  /// Current state of HandleChar. Only 0 (text) and 8 (whitespace after markup) are accepted by
  /// CompleteInput as end states.
  /// </summary>
  private int state = 0;
  /// <summary>
  /// The previous character and the one before it. HandleChar uses them to spot the two-character
  /// endings "/&gt;", "?&gt;", "--&gt;" and "]]&gt;".
  /// </summary>
  private char lastChar = '\0';
  private char previousChar = '\0';
  /// <summary>
  /// Holds character data between markup. FlushText hands it to the text or whitespace events, and
  /// state 24 also uses it for the body of a bracketed section.
  /// </summary>
  private nsoftware.core.j2cs.ipw80a textBuffer = null;
  /// <summary>
  /// Collects the name that follows '&amp;' until a character that is not a name character and not
  /// '#' ends the reference.
  /// </summary>
  private nsoftware.core.j2cs.ipw80a entityBuffer = null;
  /// <summary>
  /// Shared scratch buffer for the current tag name, attribute name, attribute value, comment,
  /// declaration or processing instruction. Each End... helper consumes it and then resets it.
  /// </summary>
  private nsoftware.core.j2cs.ipw80a tokenBuffer = null;
  private nsoftware.core.j2cs.ipw80a entityValue = null;
  /// <summary>
  /// Copy of every character fed in, kept only while content caching is on. The node offsets index
  /// into it when the outer or inner text of an element is requested.
  /// </summary>
  private nsoftware.core.j2cs.ipw80a contentCache = null;
  private string elementName = null;
  private string attributeName = null;
  private bool xmlMode = false;
  private bool buildDom = false;
  /// <summary>
  /// Names of open elements, kept in XML mode only. EndElement compares each closing name with the
  /// top entry.
  /// </summary>
  protected internal nsoftware.core.j2cs.ipw80c elementStack = null;
  /// <summary>
  /// Holds the namespace count at the moment each element opened, so EndElement can end exactly the
  /// mappings that element added.
  /// </summary>
  protected internal nsoftware.core.j2cs.ipw80c namespaceCountStack = null;
  protected internal nsoftware.core.j2cs.ipw80c namespaces = null;
  protected internal nsoftware.core.j2cs.ipw80c attributes = null;
  private nsoftware.core.j2cs.ipw80c declaredNamespaces = null;
  protected internal ipw80bb currentNode = null;
  protected internal ipw80bb selectedNode = null;
  private ipw80ef defaultNamespace = null;
  private System.String extraNameChars = "";
  private System.String extraWhitespaceChars = "";
  /// <summary>
  /// Bit 1 makes an unknown attribute prefix throw error 203. Bit 2 makes an unknown element prefix
  /// throw error 202. When a bit is clear, the error goes to f instead.
  /// </summary>
  private int prefixFlags = 0;
  /// <summary>
  /// When true, each newline in text flushes the text before it (FlushText mode 3), so long text
  /// arrives in line-sized pieces.
  /// </summary>
  private bool splitTextOnNewline = true;
  /// <summary>
  /// Set once a SCRIPT start tag is seen. While it is set, tag-like input other than comments,
  /// declarations, processing instructions and end tags is kept as text.
  /// </summary>
  private bool insideScript = false;
  /// <summary>
  /// Number of characters processed since the last reset. Inside HandleChar the current character
  /// therefore sits at offset position - 1 of the content cache.
  /// </summary>
  private int position = 0;
  /// <summary>
  /// Cache offset of the '&lt;' that opened the tag being read. For example, in "ab&lt;c&gt;" the
  /// '&lt;' arrives when position becomes 3, so tagStart is 2.
  /// </summary>
  private int tagStart = 0;
  /// <summary>
  /// Named values for the selfClosing argument of StartElement and EndElement.
  /// </summary>
  private static bool selfClosingTag = true;
  private static bool openTag = false;
  private ipw80b7 eventSink = null;
  /// <summary>
  /// Events are forwarded only when the sink implements ipw80b7; for any other object the On...
  /// hooks do nothing unless a subclass overrides them.
  /// </summary>
  public MarkupParser(object sink, Object owner) : base(owner)
  {
    if(sink is ipw80b7)
    {
        eventSink = (ipw80b7) sink;
    }
    // ResetState recreates the cache only when it already exists. The cache is still null at this
    // point, so the next line is what turns caching on by default.
    ResetState();
    contentCache = new nsoftware.core.j2cs.ipw80a();
  }
  /// <summary>
  /// Handles three setting names and passes every other name to base.cf. For a recognized name:
  /// when setting.a() is true, the current value is returned after ipw80fk.eo; otherwise
  /// setting.d() is applied and ipw80fk.eo alone is returned.
  /// </summary>
  protected internal override System.String cf(ipw80an setting)
  {
    if(setting.a("IgnoreBadAttributePrefixes"))
    {
        if(setting.a()) return ipw80fk.eo + GetIgnoreBadAttributePrefixes();
        SetIgnoreBadAttributePrefixes(setting.d());
    }
    else{
    if(setting.a("IgnoreBadElementPrefixes"))
    {
        if(setting.a()) return ipw80fk.eo + GetIgnoreBadElementPrefixes();
        SetIgnoreBadElementPrefixes(setting.d());
    }
    else{
    if(setting.a("CacheContent"))
    {
        if(setting.a()) return ipw80fk.eo + GetCacheContent();
        SetCacheContent(setting.d());
    }
    else{
        return base.cf(setting);
    }
    }
    }
    return ipw80fk.eo;
  }
  public void SetDefaultNamespaceUri(System.String uri)
  {
      defaultNamespace.a(uri);
  }
  /// <summary>
  /// Sets or clears bit 1 of prefixFlags. ResolveAttributeName reads this bit when a prefix has no
  /// namespace.
  /// </summary>
  public void SetIgnoreBadAttributePrefixes(bool value)
  {
    prefixFlags = value ? (prefixFlags | 1) : (prefixFlags & (~1));
  }
  public bool GetIgnoreBadAttributePrefixes()
  {
    return !((((System.Int32)prefixFlags) & 1) == 0);
  }
  /// <summary>
  /// Works in the opposite sense to the attribute flag: true clears bit 2 and false sets it. Since
  /// ResolveElementName throws only when bit 2 is set, true means an unknown element prefix does
  /// not throw.
  /// </summary>
  public void SetIgnoreBadElementPrefixes(bool value)
  {
    prefixFlags = value ? (prefixFlags & (~2)) : (prefixFlags | 2);
  }
  public bool GetIgnoreBadElementPrefixes()
  {
    return (((System.Int32)prefixFlags) & 2) == 0;
  }
  /// <summary>
  /// Returns every piece of parse state to its starting value but keeps the caching choice.
  /// lastChar and previousChar become spaces so no two-character ending can match on the first
  /// characters.
  /// </summary>
  private void ResetState()
  {
    state = 0;
    lastChar = ' ';
    previousChar = ' ';
    position = 0;
    insideScript = false;
    textBuffer = new nsoftware.core.j2cs.ipw80a();
    entityBuffer = new nsoftware.core.j2cs.ipw80a();
    tokenBuffer = new nsoftware.core.j2cs.ipw80a();
    entityValue = new nsoftware.core.j2cs.ipw80a();
    elementName = "";
    attributeName = "";
    elementStack = new nsoftware.core.j2cs.ipw80c();
    namespaceCountStack = new nsoftware.core.j2cs.ipw80c();
    defaultNamespace = new ipw80ef("http://www.w3.org/XML/1998/namespace", "xmlns");
    namespaces = new nsoftware.core.j2cs.ipw80c();
    attributes = new nsoftware.core.j2cs.ipw80c();
    declaredNamespaces = new nsoftware.core.j2cs.ipw80c();
    currentNode = selectedNode = null;
    if(contentCache != null)
    {
        contentCache = new nsoftware.core.j2cs.ipw80a();
    }
  }
  /// <summary>
  /// Linear scan of the current attribute list that returns the b() of the first entry whose d()
  /// equals name, or "" when none matches.
  /// </summary>
  public System.String GetAttributeValue(System.String name)
  {
    {
      System.Int32 index = 0;
      while((index < attributes.af()))
      {
        {
          if(((ipw80o) attributes.c(index)).d().Equals(name))
            return ((ipw80o) attributes.c(index)).b();
          index++;
        }
      }
    }
    return "";
  }
  public void Finish()
  {
      CompleteInput(true);
  }
  public void Parse(System.String text)
  {
      FeedText(text);
  }
  /// <summary>
  /// Reads the file in chunks of up to 10000 characters and feeds each character to ProcessChar.
  /// Reading stops at end of file or once base.r is no longer null, and dl() runs afterwards. An
  /// IOException is rethrown wrapped in ipw80dh, and an IOException from closing the reader is
  /// ignored.
  /// </summary>
  public void ParseFile(System.String path)
  {
    {
      System.IO.StreamReader reader = null;
      try{
        reader = new System.IO.StreamReader(path);
        System.Char[] buffer = new System.Char[10000];
        System.Int32 count = reader.Read(buffer, 0, buffer.Length);
        while(((count > 0) && (base.r == null)))
        {
          {
            for(System.Int32 i = 0; (i < count); i++)
            {
                ProcessChar(buffer[i]);
            }
            count = reader.Read(buffer, 0, buffer.Length);
          }
        }
        dl();
      }
      catch(System.IO.IOException ex)
      {
        throw new ipw80dh(ex);
      }
      finally{
      if((reader != null))
      {
        try{
          reader.Close();
        }
        catch(System.IO.IOException)
        {
        }
      }
      }
    }
  }
  public void Reset()
  {
      ResetAll();
  }
  /// <summary>
  /// Turning caching on starts an empty cache, so node offsets only match when caching was enabled
  /// before any input was fed.
  /// </summary>
  public void SetCacheContent(bool value)
  {
      contentCache = value ? new nsoftware.core.j2cs.ipw80a() : (nsoftware.core.j2cs.ipw80a) null;
  }
  public bool GetCacheContent()
  {
    return !(contentCache == null);
  }
  /// <summary>
  /// Once an element is selected, this returns that node's list; before that, it returns the list
  /// of attributes being gathered for the tag in progress.
  /// </summary>
  public nsoftware.core.j2cs.ipw80c GetAttributes()
  {
    return selectedNode != null ? selectedNode.aov : attributes;
  }
  internal void AddAttribute(System.String name, System.String namespaceUri, System.String prefix, System.String value)
  {
      attributes.Add(new ipw80o(name, namespaceUri, prefix, value));
  }
  public nsoftware.core.j2cs.ipw80c GetChildNodes()
  {
    if(selectedNode == null) return new nsoftware.core.j2cs.ipw80c();
    return selectedNode.i;
  }
  /// <summary>
  /// Throws error 202 when index is out of range, before the collection is read.
  /// </summary>
  public ipw80ef GetNamespace(System.Int32 index)
  {
      CheckNamespaceIndex(index);
      return (ipw80ef) namespaces.c(index);
  }
  internal void CheckNamespaceIndex(System.Int32 index)
  {
      if((index < 0) || (index >= namespaces.af()))
      {
          throw new ipw80dh(202, "Invalid NamespaceIndex.");
      }
  }
  public nsoftware.core.j2cs.ipw80c GetNamespaces()
  {
      return namespaces;
  }
  public System.Int32 GetNamespaceCount()
  {
    return namespaces.af();
  }
  public System.String GetExtraNameChars()
  {
      return extraNameChars;
  }
  public void AddExtraNameChars(System.String chars)
  {
    if((chars == null)) return;
    extraNameChars += chars;
  }
  public System.String GetExtraWhitespaceChars()
  {
      return extraWhitespaceChars;
  }
  public void AddExtraWhitespaceChars(System.String chars)
  {
    if((chars == null)) return;
    extraWhitespaceChars += chars;
  }
  public bool GetSplitTextOnNewline()
  {
      return splitTextOnNewline;
  }
  public void SetSplitTextOnNewline(bool value)
  {
      splitTextOnNewline = value;
  }
  public bool GetBuildDom()
  {
      return buildDom;
  }
  /// <summary>
  /// Turning the tree on also forces XML mode; turning it off leaves XML mode as it was.
  /// </summary>
  public void SetBuildDom(bool value)
  {
    buildDom = value;
    if(value) xmlMode = true;
  }
  public bool GetXmlMode()
  {
      return xmlMode;
  }
  public void SetXmlMode(bool value)
  {
      xmlMode = value;
  }
  public System.Int32 GetPosition()
  {
      return position;
  }
  public void ParseDocument(System.String text, bool requireMarkup)
  {
      ParseDocument(text, requireMarkup, true);
  }
  /// <summary>
  /// Runs a whole parse in one call: optional reset, tree building on, all characters fed, end
  /// checks, then the root selected. After this the accessors describe the outermost element.
  /// </summary>
  public void ParseDocument(System.String text, bool requireMarkup, bool reset)
  {
    if(reset)
    {
        ResetAll();
    }
    SetBuildDom(true);
    FeedText(text);
    CompleteInput(requireMarkup);
    SelectPath("/");
  }
  public void FeedText(System.String text)
  {
    for(System.Int32 length = text.Length, i = 0; i < length; i++)
    {
        ProcessChar(text[i]);
    }
  }
  /// <summary>
  /// Ignores a null array or a negative offset, and trims count to the end of the array. For
  /// example, with a 10-character array, offset 8 and count 5, only 2 characters are fed. A count
  /// of zero or less feeds nothing.
  /// </summary>
  public void FeedChars(System.Char[] chars, System.Int32 offset, System.Int32 count)
  {
    if((chars == null) || (offset < 0)) return;
    if((offset + count > chars.Length)) count = chars.Length - offset;
    for(System.Int32 i = 0; i < count; i++)
    {
        ProcessChar(chars[offset + i]);
    }
  }
  /// <summary>
  /// Pending text is reported as characters before the state is thrown away, so no text is lost
  /// silently; ag(null) is then called on the base.
  /// </summary>
  public virtual void ResetAll()
  {
      FlushText(0);
      ResetState();
      ag(null);
  }
  /// <summary>
  /// Mode 2 reports trailing whitespace as ignorable. Error 206 is raised for elements still open
  /// in XML mode, error 210 when markup was required but no tree was built, and error 205 when the
  /// input stopped inside a tag, comment, declaration or other construct.
  /// </summary>
  internal void CompleteInput(bool requireMarkup)
  {
    FlushText(2);
    if(xmlMode)
    {
        if(elementStack.af() > 0)
        {
            throw new ipw80dh(206, "Document contains unbalanced elements.");
        }
    }
    if(buildDom)
    {
        if(requireMarkup && currentNode == null)
        {
            throw new ipw80dh(210, "DOM tree unavailable: no XML markup was found in input text.");
        }
    }
    if(!(state == 0 || state == 8))
    {
        throw new ipw80dh(205, "Invalid end state for parser.");
    }
  }
  /// <summary>
  /// Returns "" unless a node is selected and caching is on. For "&lt;a&gt;&lt;b/&gt;&lt;/a&gt;"
  /// with caching on, a gets offsets 0 and 11 for its outer span and 3 and 7 for its inner span.
  /// </summary>
  public System.String GetOuterXml()
  {
    if(selectedNode == null || contentCache == null) return "";
    return GetCachedContent(selectedNode.o, selectedNode.p);
  }
  public System.String GetInnerXml()
  {
    if(selectedNode == null || contentCache == null) return "";
    return GetCachedContent(selectedNode.q, selectedNode.r);
  }
  public System.String GetCachedContent(System.Int32 start, System.Int32 end)
  {
      return ipw80fa.a(contentCache.b(), start, end);
  }
  public System.String GetElementName()
  {
    if(selectedNode == null) return "";
    return selectedNode.aor;
  }
  public System.String GetElementNamespaceUri()
  {
    if(selectedNode == null) return "";
    return selectedNode.aos;
  }
  public System.String GetElementLocalName()
  {
    if(selectedNode == null) return "";
    return selectedNode.aoq;
  }
  public System.String GetParentName()
  {
    if(selectedNode == null || selectedNode.aoo == null) return "";
    return selectedNode.aoo.aor;
  }
  /// <summary>
  /// Uses the first colon only when it is past index 0, so a name with a leading ':' has no prefix.
  /// </summary>
  public System.String GetElementPrefix()
  {
    System.Int32 colon = GetElementName().IndexOf((System.Char) ':');
    return colon > 0 ? GetElementName().Substring(0, colon) : "";
  }
  public System.String GetElementText()
  {
    if(selectedNode == null) return ""; else return selectedNode.n.b();
  }
  /// <summary>
  /// Climbs from the selected node to the top, adding each name in front, so a selected b under a
  /// root a gives "/a/b".
  /// </summary>
  public System.String GetElementPath()
  {
    if(selectedNode == null)
    {
      return "";
    }
    else{
    {
      System.String path = "";
      for(ipw80bb node = selectedNode; (node != null); node = node.aoo)
      {
          path = "/" + node.aor + path;
      }
      return path;
    }
    }
  }
  /// <summary>
  /// Returns false, instead of throwing, for null, empty or "." paths and when no tree exists. A
  /// relative path with nothing selected is walked from the root, and only the first step is looked
  /// up with fromRoot set.
  /// </summary>
  public bool PathExists(System.String path)
  {
    if((path == null) || (path.Equals("")) || (path.Equals("."))) return false;
    if(currentNode == null)
    {
      return false;
    }
    else{
    {
      nsoftware.core.j2cs.ipw80g steps = new nsoftware.core.j2cs.ipw80g(path, "/");
      System.Boolean fromRoot = path.StartsWith("/") || selectedNode == null;
      ipw80bb node = selectedNode;
      if(fromRoot)
      {
          node = currentNode;
      }
      while((steps.c()))
      {
        {
          node = node.a(steps, fromRoot);
          if(node == null) return false;
          fromRoot = false;
        }
      }
      return true;
    }
    }
  }
  /// <summary>
  /// "/" selects the root without walking any steps. A relative path starts at the selected node,
  /// or at the root when nothing is selected. Error 210 is thrown when no tree exists and error 207
  /// when the walk finds no node.
  /// </summary>
  public void SelectPath(System.String path)
  {
      if((path == null) || (path.Equals("")) || (path.Equals("."))) return;
      if(currentNode == null)
      {
          throw new ipw80dh(210, "DOM tree unavailable (set BuildDOM to true and reparse).");
      }
      System.Boolean fromRoot = path.StartsWith("/");
      ipw80bb node = fromRoot || selectedNode == null ? currentNode : selectedNode;
      if(!path.Equals("/"))
      {
          nsoftware.core.j2cs.ipw80g steps = new nsoftware.core.j2cs.ipw80g(path, "/");
          node = node.a(steps, fromRoot);
      }
      if(node == null)
      {
          throw new ipw80dh(207, "Invalid XPath.");
      }
      selectedNode = node;
      // Points the shared attribute and namespace fields at the selected node's collections, so
      // GetAttributes, GetAttributeValue and GetNamespace now read from that node.
      attributes = selectedNode.aov;
      namespaces = selectedNode.aou;
  }
  /// <summary>
  /// The five standard whitespace characters plus any added through AddExtraWhitespaceChars.
  /// </summary>
  private bool IsWhitespace(System.Char ch)
  {
    switch(ch)
    {
        case ' ':
        case '\t':
        case '\n':
        case '\r':
        case '\f':
            return true;
    }
    return extraWhitespaceChars.IndexOf(ch) != -1;
  }
  /// <summary>
  /// ASCII letters, digits, '.', '-', '_' and ':' plus any added through AddExtraNameChars.
  /// Non-ASCII letters count only when added there.
  /// </summary>
  private bool IsNameChar(System.Char ch)
  {
    if((ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z') || (ch >= '0' && ch <= '9'))
    {
        return true;
    }
    switch(ch)
    {
      case '.':
      case '-':
      case '_':
      case ':':
      {
        return true;
      }
    }
    return extraNameChars.IndexOf(ch) != -1;
  }
  private bool IsValidName(nsoftware.core.j2cs.ipw80a name)
  {
    return true;
  }
  private void AppendText(System.Char ch)
  {
    textBuffer.a(ch);
  }
  private void AppendText(System.String text)
  {
    textBuffer.a(text);
  }
  /// <summary>
  /// Mode 0 reports the buffer as characters. Mode 1 reports it as ignorable whitespace. Modes 2
  /// and 3 split off trailing whitespace: for "ab  " the scan stops at 'b', so "ab" is reported as
  /// characters. Mode 2 then reports "  " as ignorable; mode 3 keeps it buffered.
  /// </summary>
  private void FlushText(System.Int32 mode)
  {
    if(textBuffer.a() == 0) return;
    switch(mode)
    {
      case 0:
      {
        {
          System.String text = textBuffer.b();
          OnCharacters(text);
          if(buildDom && currentNode != null)
              currentNode.n.a(text);
          break;
        }
      }
      case 1:
      {
          OnIgnorableWhitespace(textBuffer.b());
          break;
      }
      case 2:
      {
          System.Int32 end = textBuffer.a();
          // Scans backward to the last character that is not whitespace and leaves end just past
          // it; when everything is whitespace, end stays 0.
          while(end > 0)
          {
              if(!IsWhitespace(ipw80fa.a(textBuffer, --end)))
              {
                  end++;
                  break;
              }
          }
          if(end > 0)
          {
              System.String text = textBuffer.b().Substring(0, end);
              OnCharacters(text);
              if(buildDom && currentNode != null)
                  currentNode.n.a(text);
          }
          if(end < textBuffer.a())
              OnIgnorableWhitespace(textBuffer.b().Substring(end));
          break;
      }
      case 3:
      {
          System.Int32 end = textBuffer.a();
          while(end > 0)
          {
              if(!IsWhitespace(ipw80fa.a(textBuffer, --end)))
              {
                  end++;
                  break;
              }
          }
          if(end > 0)
          {
              System.String text = textBuffer.b().Substring(0, end);
              OnCharacters(text);
              if(buildDom && currentNode != null)
                  currentNode.n.a(text);
          }
          // Keeps only the trailing whitespace for the next flush and returns early, skipping the
          // reset below.
          textBuffer = new nsoftware.core.j2cs.ipw80a(textBuffer.b().Substring(end));
          return ;
      }
    }
    textBuffer.b(0);
  }
  /// <summary>
  /// Always flushes pending text first, so text before and after the reference arrives as separate
  /// events.
  /// </summary>
  private void ResolveEntity(System.Char terminator)
  {
    FlushText(0);
    entityValue.b(0);
    System.String name = entityBuffer.b();
    // The five predefined names and numeric references are expanded only when the tree is being
    // built.
    if(buildDom)
    {
        if(name.Equals("lt"))
        {
            entityValue.a("<");
        }
        else{
            if(name.Equals("gt"))
            {
                entityValue.a(">");
            }
            else{
            {
                if(name.Equals("amp"))
                {
                    entityValue.a("&");
                }
                else{
                    if(name.Equals("apos"))
                    {
                        entityValue.a("'");
                    }
                    else{
                    {
                        if(name.Equals("quot"))
                        {
                            entityValue.a("\"");
                        }
                        else{
                        {
                            if(name.StartsWith("#"))
                            {
                                try{
                                    // Int32.Parse reads the text after '#' as a decimal number. A
                                    // value it rejects, such as a hexadecimal form, is caught
                                    // here, and the fallback below applies.
                                    System.Char value = (System.Char) System.Int32.Parse(ipw80fa.a(name, 1));
                                    entityValue.a(value);
                                }
                                catch(System.Exception)
                                {
                                }
                            }
                        }
                        }
                    }
                    }
                }
            }
            }
        }
    }
    // Fallback rebuilds the reference as written: '&' and the name, plus ';' only when the
    // reference ended with one. Without a tree, "&lt;" is therefore passed on as "&lt;".
    if(entityValue.a() == 0)
    {
        entityValue.a('&');
        entityValue.a(name);
        if(terminator == ';')
        {
            entityValue.a(terminator);
        }
    }
    // The event handler may replace the value before the caller appends it.
    OnEntityReference(name, entityValue);
    entityBuffer.b(0);
  }
  /// <summary>
  /// Records the element name from the token buffer but raises no event yet; StartElement runs only
  /// once the tag's '&gt;' is reached, after all attributes are gathered.
  /// </summary>
  private void BeginElement()
  {
    FlushText(0);
    elementName = tokenBuffer.b();
    tokenBuffer.b(0);
    attributeName = "";
    if(xmlMode)
    {
        elementStack.b(elementName);
        namespaceCountStack.b(GetNamespaceCount());
    }
  }
  private void EndAttributeName()
  {
      attributeName = tokenBuffer.b();
      tokenBuffer.b(0);
  }
  private void EndAttribute()
  {
    // Attributes starting with "xmlns" are namespace declarations and not ordinary attributes. The
    // prefix is the text after the first colon. For a bare xmlns the colon index is -1, so the
    // prefix is the whole name "xmlns", which marks the default namespace.
    if(xmlMode && attributeName.StartsWith("xmlns"))
    {
        System.String prefix = ipw80fa.a(attributeName, attributeName.IndexOf(":") + 1);
        System.String uri = tokenBuffer.b();
        ipw80ef declared = new ipw80ef(uri, prefix);
        if(prefix.Equals("xmlns"))
        {
            defaultNamespace = declared;
        }
        namespaces.Add(declared);
        declaredNamespaces.b(declared);
        OnStartPrefixMapping(prefix, uri);
    }
    else{
        nsoftware.core.j2cs.ipw80a prefix = new nsoftware.core.j2cs.ipw80a();
        nsoftware.core.j2cs.ipw80a uri = new nsoftware.core.j2cs.ipw80a();
        // Any ipw80dh from an unknown prefix is caught here, so the attribute is still added, even
        // when bit 1 of prefixFlags makes ResolveAttributeName throw.
        try{
            ResolveAttributeName(attributeName, prefix, uri);
        }
        catch(ipw80dh)
        {
        }
        AddAttribute(ipw80fa.a(attributeName, attributeName.IndexOf(":") + 1), uri.b(), prefix.b(), tokenBuffer.b());
    }
    attributeName = "";
    tokenBuffer.b(0);
  }
  /// <summary>
  /// Copies the element name into the token buffer so EndElement reads it as the closing name. In
  /// XML mode this balances the stack entry that BeginElement pushed.
  /// </summary>
  private void EmptyElement()
  {
    tokenBuffer.b(0);
    tokenBuffer.a(elementName);
    StartElement(selfClosingTag);
    EndElement(selfClosingTag);
  }
  /// <summary>
  /// Must run after every attribute of the tag has been through EndAttribute, because the collected
  /// attribute list is handed to the new node and then replaced by an empty one.
  /// </summary>
  private void StartElement(bool selfClosing)
  {
    nsoftware.core.j2cs.ipw80a localName = new nsoftware.core.j2cs.ipw80a();
    nsoftware.core.j2cs.ipw80a uri = new nsoftware.core.j2cs.ipw80a();
    nsoftware.core.j2cs.ipw80a prefix = new nsoftware.core.j2cs.ipw80a();
    if(xmlMode)
    {
        ResolveElementName(elementName, localName, uri, prefix);
    }
    else{
        localName.a(elementName);
    }
    if(ipw80fa.b(elementName, "SCRIPT"))
    {
        insideScript = true;
    }
    OnStartElement(uri.b(), localName.b(), elementName, selfClosing);
    if(buildDom)
    {
        System.String namespaceUri = uri.b();
        // An element with no resolved namespace takes the default namespace URI.
        if(namespaceUri.Length == 0)
        {
            namespaceUri = defaultNamespace.a();
        }
        // The new node gets the current node as parent, plus tagStart and position: the start
        // tag's '<' offset and the offset just past its '>'.
        currentNode = new ipw80bb(currentNode, namespaceUri, elementName, prefix.b(), localName.b(), attributes, namespaces, tagStart, position);
    }
    attributes = new nsoftware.core.j2cs.ipw80c();
    declaredNamespaces = new nsoftware.core.j2cs.ipw80c();
    elementName = "";
  }
  /// <summary>
  /// For a normal end tag this is called with the name in the token buffer. In XML mode error 201
  /// is thrown when that name is not the innermost open element, but only after the end event is
  /// raised and the tree is updated.
  /// </summary>
  private void EndElement(bool selfClosing)
  {
    FlushText(0);
    System.String name = tokenBuffer.b();
    nsoftware.core.j2cs.ipw80a localName = new nsoftware.core.j2cs.ipw80a();
    nsoftware.core.j2cs.ipw80a uri = new nsoftware.core.j2cs.ipw80a();
    nsoftware.core.j2cs.ipw80a prefix = new nsoftware.core.j2cs.ipw80a();
    if(xmlMode)
    {
        ResolveElementName(name, localName, uri, prefix);
    }
    else{
        localName.a(name);
    }
    if(insideScript && ipw80fa.b(name, "SCRIPT"))
    {
        insideScript = false;
    }
    OnEndElement(uri.b(), localName.b(), name, selfClosing);
    if(buildDom)
    {
        // Stores the offset just past the end tag and the offset of its '<'. These close the outer
        // and inner spans of the node.
        currentNode.p = position;
        currentNode.r = tagStart;
        // The outermost node has no parent, so currentNode stays on it after the document closes.
        // SelectPath and PathExists rely on this to use currentNode as the root.
        if(currentNode.aoo != null)
        {
            currentNode.aoo.a(currentNode);
            currentNode = currentNode.aoo;
        }
    }
    if(xmlMode)
    {
        if(!(!elementStack.ae() && name.Equals(elementStack.ad())))
        {
            throw new ipw80dh(201, "Unbalanced element tag.");
        }
        System.Int32 count = GetNamespaceCount();
        System.Int32 previousCount = (System.Int32) namespaceCountStack.ad();
        namespaceCountStack.d(namespaceCountStack.af() - 1);
        elementStack.d(elementStack.af() - 1);
        // Ends one prefix mapping for each namespace added since this element began. Each call
        // reports the prefix of the last namespace in the list and removes it.
        while((count > previousCount))
        {
            {
                OnEndPrefixMapping(GetNamespace(GetNamespaceCount() - 1).b());
                namespaces.d(GetNamespaceCount() - 1);
                count--;
            }
        }
    }
    tokenBuffer.b(0);
  }
  private void EndComment()
  {
    FlushText(0);
    OnComment(tokenBuffer.b());
    tokenBuffer.b(0);
  }
  private void EndProcessingInstruction()
  {
    FlushText(0);
    OnProcessingInstruction(tokenBuffer.b());
    tokenBuffer.b(0);
  }
  private void EndDeclaration()
  {
    FlushText(0);
    OnDeclaration(tokenBuffer.b());
    tokenBuffer.b(0);
  }
  /// <summary>
  /// Takes the section name from the token buffer and the body from the text buffer. Only a CDATA
  /// section adds its body to the current node's text.
  /// </summary>
  private void EndSpecialSection()
  {
    OnSpecialSection(tokenBuffer.b(), textBuffer.b());
    if((buildDom && tokenBuffer.b().Equals("CDATA")) && currentNode != null)
    {
        currentNode.n.a(textBuffer);
    }
    tokenBuffer.b(0);
    textBuffer.b(0);
  }
  /// <summary>
  /// The local name is the text after the first colon. A prefix is recorded only when the colon is
  /// past index 0, and an unprefixed name looks up the namespace with prefix "".
  /// </summary>
  private void ResolveElementName(System.String qualifiedName, nsoftware.core.j2cs.ipw80a localName, nsoftware.core.j2cs.ipw80a namespaceUri, nsoftware.core.j2cs.ipw80a prefix)
  {
    System.Int32 colon = qualifiedName.IndexOf((System.Char) ':');
    localName.a(ipw80fa.a(qualifiedName, colon + 1));
    if(colon > 0)
        prefix.a(ipw80fa.a(qualifiedName, 0, colon));
    System.Int32 index = FindNamespace(colon > 0 ? ipw80fa.a(qualifiedName, 0, colon) : "");
    if(index < 0)
    {
        ipw80dh error = new ipw80dh(202, "Unknown element prefix (can't find namespace).");
        if((prefixFlags & 2) != 0)
        {
            throw error;
        }
        f(error);
    }
    else{
        namespaceUri.a(GetNamespace(index).a());
    }
  }
  /// <summary>
  /// Searches from the oldest namespace to the newest and returns the first match, so an inner
  /// redeclaration of a prefix does not hide the outer one here.
  /// </summary>
  public System.Int32 FindNamespace(System.String prefix)
  {
    {
      System.Int32 index = 0;
      while((index < GetNamespaceCount()))
      {
        {
          if(GetNamespace(index).b().Equals(prefix))
            return index;
          index++;
        }
      }
    }
    return -1;
  }
  /// <summary>
  /// Returns -1 without output when the name has no colon. The "xml" prefix is bound to its fixed
  /// namespace without any lookup. Otherwise it returns the index of the matching namespace, or -1
  /// after reporting error 203.
  /// </summary>
  private System.Int32 ResolveAttributeName(System.String qualifiedName, nsoftware.core.j2cs.ipw80a prefix, nsoftware.core.j2cs.ipw80a namespaceUri)
  {
    System.Int32 colon = qualifiedName.IndexOf((System.Char) ':');
    if(colon == -1) return -1;
    System.String name = ipw80fa.a(qualifiedName, 0, colon);
    if(name.Equals("xml"))
    {
        namespaceUri.a("http://www.w3.org/XML/1998/namespace");
        prefix.a("xml");
        return -1;
    }
    else{
        System.Int32 index = FindNamespace(name);
        if(index < 0)
        {
            ipw80dh error = new ipw80dh(203, "Unknown attribute prefix (can't find namespace).");
            if((prefixFlags & 1) != 0)
            {
                throw error;
            }
            f(error);
        }
        else{
            namespaceUri.a(GetNamespace(index).a());
            prefix.a(name);
        }
        return index;
    }
  }
  /// <summary>
  /// Caches the character before counting it, so at the moment position reaches n, the current
  /// character sits at cache offset n - 1.
  /// </summary>
  protected internal virtual void ProcessChar(System.Char ch)
  {
    if(contentCache != null)
    {
        contentCache.a(ch);
    }
    ++position;
    HandleChar(ch);
  }
  /// <summary>
  /// Cases that switch state and re-feed the same character return right after the nested call.
  /// This lets the nested call alone update lastChar and previousChar, so each character is
  /// recorded once.
  /// </summary>
  private void HandleChar(System.Char ch)
  {
    switch(state)
    {
    // Whitespace right after markup is gathered. The first other character flushes it as ignorable
    // whitespace and is then handled again as ordinary text.
    case 8:
    {
        if(IsWhitespace(ch))
        {
          AppendText(ch);
          break;
        }
        FlushText(1);
        state = 0;
        HandleChar(ch);
        return ;
    }
    case 0:
    {
        switch(ch)
        {
          case '&':
          {
            entityBuffer.b(0);
            state = 14;
            break;
          }
          case '<':
          {
            tagStart = position - 1;
            // Trailing whitespace of the text before a tag is reported as ignorable. For example,
            // in "x  <b>" the text event carries just "x".
            FlushText(2);
            tokenBuffer.b(0);
            state = 2;
            break;
          }
          case '\n':
          {
            AppendText(ch);
            if(splitTextOnNewline)
                FlushText(3);
            break;
          }
          default:
          {
            AppendText(ch);
            break;
          }
        }
        break;
    }
    // Entity in text. For "&lt;", "lt" is collected and ';' ends it. A different terminator, as in
    // "&amp ", is handled again as text after the expansion.
    case 14:
    {
      if(IsNameChar(ch) || ch == '#')
      {
        entityBuffer.a(ch);
        break;
      }
      ResolveEntity(ch);
      AppendText(entityValue.b());
      state = 0;
      if(ch != ';')
      {
        HandleChar(ch);
        return ;
      }
      break;
    }
    // States 15, 16 and 17 work like state 14, but the expansion goes into the attribute value and
    // they return to the unquoted, single-quoted or double-quoted value state.
    case 15:
    {
      if(IsNameChar(ch) || ch == '#')
      {
        entityBuffer.a(ch);
        break;
      }
      ResolveEntity(ch);
      tokenBuffer.a(entityValue.b());
      state = 7;
      if(ch != ';')
      {
        HandleChar(ch);
        return ;
      }
      break;
    }
    case 16:
    {
      if(IsNameChar(ch) || ch == '#')
      {
        entityBuffer.a(ch);
        break;
      }
      ResolveEntity(ch);
      tokenBuffer.a(entityValue.b());
      state = 11;
      if(ch != ';')
      {
        HandleChar(ch);
        return ;
      }
      break;
    }
    case 17:
    {
      if(IsNameChar(ch) || ch == '#')
      {
        entityBuffer.a(ch);
        break;
      }
      ResolveEntity(ch);
      tokenBuffer.a(entityValue.b());
      state = 12;
      if(ch != ';')
      {
        HandleChar(ch);
        return ;
      }
      break;
    }
    // Right after '<'. In XML mode, a '<' that cannot start markup, as in "a < b", is kept as
    // literal text.
    case 2:
    {
      if(xmlMode && !(IsNameChar(ch) || ch == '/' || ch == '?' || ch == '!'))
      {
        AppendText('<');
        state = 0;
        HandleChar(ch);
        return ;
      }
      state = 1;
      HandleChar(ch);
      return ;
    }
    // Reading the tag name. "<!" leads to state 22 and "<?" to state 21. A '/' directly after '<'
    // starts an end tag; any other non-name character ends the name of a start tag.
    case 1:
    {
      if(IsNameChar(ch))
      {
        tokenBuffer.a(ch);
        break;
      }
      if(ch == '!')
      {
        tokenBuffer.b(0);
        FlushText(0);
        state = 22;
        break;
      }
      if(ch == '?')
      {
        tokenBuffer.b(0);
        FlushText(0);
        state = 21;
        break;
      }
      if(ch == '/' && lastChar == '<')
      {
        state = 13;
        break;
      }
      // Inside a script, "<div>" becomes the text "<div", and the '>' is then handled as text too.
      if(insideScript)
      {
        AppendText('<');
        AppendText(tokenBuffer.b());
        state = 0;
        HandleChar(ch);
        return ;
      }
      if(!IsValidName(tokenBuffer))
      {
        AppendText('<');
        AppendText(tokenBuffer.b());
        state = 0;
        HandleChar(ch);
        return ;
      }
      BeginElement();
      if(ch == '>')
      {
        if(lastChar == '/')
          EmptyElement();
        else
          StartElement(openTag);
        state = 8;
      }
      else
      {
        state = 3;
      }
      break;
    }
    // Processing instruction body, ended by "?>". The '?' already appended is cut off before the
    // event.
    case 21:
    {
      if(ch == '>' && lastChar == '?')
      {
        tokenBuffer.b(tokenBuffer.a() - 1);
        EndProcessingInstruction();
        state = 8;
        break;
      }
      tokenBuffer.a(ch);
      break;
    }
    // After "<!". A '[' starts a bracketed section, a '-' may start a comment, and anything else
    // is a declaration.
    case 22:
    {
      if(ch == '[')
      {
        state = 25;
        break;
      }
      if(ch == '-')
      {
        tokenBuffer.a(ch);
        state = 19;
        break;
      }
      state = 23;
      tokenBuffer.a(ch);
      break;
    }
    // Declaration body. Brackets and quotes switch to states 28, 27 and 26, so a '>' inside them,
    // as in an internal subset, does not end the declaration.
    case 23:
    {
      if(ch == '>')
      {
        state = 8;
        EndDeclaration();
        break;
      }
      if(ch == '[')
          state = 28;
      else if(ch == '"')
          state = 27;
      else if(ch == '\'')
          state = 26;
      tokenBuffer.a(ch);
      break;
    }
    case 28:
    {
      if(ch == ']')
          state = 23;
      tokenBuffer.a(ch);
      break;
    }
    // A second '-' confirms the comment and discards the dashes. Otherwise, as in "<!-x", the
    // input is read as a declaration.
    case 19:
    {
      if(ch == '-')
      {
        tokenBuffer.b(0);
        state = 20;
        break;
      }
      state = 23;
      tokenBuffer.a(ch);
      break;
    }
    case 20:
    {
      // Ends on "-->". The two dashes already appended are removed, so "<!-- hi -->" reports " hi
      // ".
      if(ch == '>' && lastChar == '-' && previousChar == '-')
      {
        tokenBuffer.b(tokenBuffer.a() - 2);
        EndComment();
        state = 8;
        break;
      }
      tokenBuffer.a(ch);
      break;
    }
    // Body of a bracketed section such as "<![CDATA[x]]>", ended by "]]>". Afterwards the parser
    // goes back to state 0 and not 8, so whitespace after the section is reported as text.
    case 24:
    {
      if(ch == '>' && lastChar == ']' && previousChar == ']')
      {
        textBuffer.b(textBuffer.a() - 2);
        EndSpecialSection();
        state = 0;
        break;
      }
      textBuffer.a(ch);
      break;
    }
    // Reads the section name between "<![" and the second '[', skipping whitespace, so "<![ CDATA
    // [" still gives "CDATA".
    case 25:
    {
      if(ch == '[')
      {
        state = 24;
        break;
      }
      if(!IsWhitespace(ch))
          tokenBuffer.a(ch);
      break;
    }
    case 26:
    {
      if(ch == '\'')
          state = 23;
      tokenBuffer.a(ch);
      break;
    }
    case 27:
    {
      if(ch == '\"')
          state = 23;
      tokenBuffer.a(ch);
      break;
    }
    // Reading an end tag name. The first character that is not part of a name is handled again in
    // state 29.
    case 13:
    {
      if(IsNameChar(ch))
      {
        tokenBuffer.a(ch);
      }
      else{
        state = 29;
        HandleChar(ch);
      }
      break;
    }
    // Whitespace after the end tag name is skipped. '>' ends the tag and leads to state 8. Any
    // other character, as in "</a x>", still ends the element but leads to state 18.
    case 29:
    {
      if(!IsWhitespace(ch))
      {
        if(!IsValidName(tokenBuffer))
        {
          AppendText("</");
          AppendText(tokenBuffer.b());
          state = 0;
          HandleChar(ch);
          return ;
        }
        EndElement(openTag);
        state = ch != '>' ? 18 : 8;
      }
      break;
    }
    // Between attributes. Whitespace and '/' are skipped. '>' closes the tag, and a '/' just
    // before it marks the element as self-closing, as in "<br/>".
    case 3:
    {
      if(IsWhitespace(ch) || ch == '/')
        break;
      if(ch == '>')
      {
        if(lastChar == '/')
          EmptyElement();
        else
          StartElement(openTag);
        state = 8;
      }
      else
      {
        tokenBuffer.a(ch);
        state = 4;
      }
      break;
    }
    // Reading an attribute name. A name ended by '>' or '/' is a valueless attribute, as in
    // "<input disabled>". '=' leads to the value states, and whitespace leads to state 5.
    case 4:
    {
      if(IsWhitespace(ch) || ch == '>' || ch == '=' || ch == '/')
      {
        EndAttributeName();
        if(IsWhitespace(ch))
        {
          state = 5;
          break;
        }
        if(ch != '=')
          EndAttribute();
        if(ch == '>')
        {
          if(lastChar == '/')
            EmptyElement();
          else
            StartElement(openTag);
          state = 8;
        }
        else
        {
          state = ch == '=' ? 6 : 3;
        }
      }
      else{
        tokenBuffer.a(ch);
      }
      break;
    }
    // After a name and whitespace. A character other than '=' or '>' means the previous attribute
    // had no value, and that character starts the next name.
    case 5:
    {
      if(!IsWhitespace(ch))
      {
        switch(ch)
        {
          case '>':
          {
            EndAttribute();
            if(lastChar == '/')
                EmptyElement();
            else
                StartElement(openTag);
            state = 8;
            break;
          }
          case '=':
          {
            state = 6;
            break;
          }
          default:
          {
            EndAttribute();
            tokenBuffer.a(ch);
            state = 4;
            break;
          }
        }
      }
      break;
    }
    case 6:
    {
      if(!IsWhitespace(ch))
      {
        switch(ch)
        {
          // "<a x=>" is accepted in HTML mode with an empty value but is error 204 in XML mode.
          case '>':
          {
            if(xmlMode)
            {
              throw new ipw80dh(204, "Invalid XML markup.");
            }
            EndAttribute();
            if(lastChar == '/')
                EmptyElement();
            else
                StartElement(openTag);
            state = 8;
            break;
          }
          case '\'':
          {
            state = 11;
            break;
          }
          case '\"':
          {
            state = 12;
            break;
          }
          case '&':
          {
            entityBuffer.b(0);
            state = 15;
            break;
          }
          default:
          {
            tokenBuffer.a(ch);
            state = 7;
            break;
          }
        }
      }
      break;
    }
    // Unquoted value, ended by whitespace or '>'. For "<a href=x/>" the '/' is dropped from the
    // value, so the value is "x" and the element is self-closing.
    case 7:
    {
      if(ch == '&')
      {
        entityBuffer.b(0);
        state = 15;
      }
      else if(IsWhitespace(ch) || ch == '>')
      {
        if(ch == '>' && lastChar == '/')
          tokenBuffer.b(tokenBuffer.a() - 1);
        EndAttribute();
        if(ch == '>')
        {
          if(lastChar == '/')
              EmptyElement();
          else
              StartElement(openTag);
          state = 8;
          break;
        }
        state = 3;
      }
      else{
        tokenBuffer.a(ch);
      }
      break;
    }
    // States 11 and 12 read a single- or double-quoted value. The matching quote ends the
    // attribute, and entities inside the quotes are decoded through states 16 and 17.
    case 11:
    {
      switch(ch)
      {
        case '&':
        {
          entityBuffer.b(0);
          state = 16;
          break;
        }
        case '\'':
        {
          EndAttribute();
          state = 3;
          break;
        }
        default:
        {
          tokenBuffer.a(ch);
          break;
        }
      }
      break;
    }
    case 12:
    {
      switch(ch)
      {
        case '&':
        {
          entityBuffer.b(0);
          state = 17;
          break;
        }
        case '\"':
        {
          EndAttribute();
          state = 3;
          break;
        }
        default:
        {
          tokenBuffer.a(ch);
          break;
        }
      }
      break;
    }
    // Skips any extra content after an end tag name, up to '>'. In XML mode any such content is
    // error 204.
    case 18:
    {
      if(xmlMode)
      {
        throw new ipw80dh(204, "Invalid XML markup.");
      }
      if(ch == '>')
      {
        state = 0;
      }
      break;
    }
    }
    // Non-recursive paths reach this point, shifting the two-character history used for "/>",
    // "?>", "-->" and "]]>".
    previousChar = lastChar;
    lastChar = ch;
  }
  /// <summary>
  /// Each On... hook is virtual and forwards to the sink only when one was supplied. A subclass can
  /// override a hook to receive the event directly.
  /// </summary>
  public virtual void OnCharacters(System.String text)
  {
    if(eventSink != null)
        eventSink.cl(ipw80fa.d(text));
  }
  public virtual void OnStartPrefixMapping(System.String prefix, System.String uri)
  {
    if(eventSink != null)
        eventSink.cm(prefix, uri);
  }
  public virtual void OnEndPrefixMapping(System.String name)
  {
    if(eventSink != null)
        eventSink.cn(name);
  }
  public virtual void OnIgnorableWhitespace(System.String text)
  {
    if(eventSink != null)
        eventSink.co(text);
  }
  /// <summary>
  /// Wraps the value in a one-element array for the sink and writes result[0] back into value
  /// afterwards, so the handler can substitute the text that is then added to the document.
  /// </summary>
  public virtual void OnEntityReference(System.String name, nsoftware.core.j2cs.ipw80a value)
  {
    if(eventSink != null)
    {
        System.String[] result = new System.String[]{value.b()};
        eventSink.cp(name, result);
        value.b(0);
        value.a(result[0]);
    }
  }
  public virtual void OnStartElement(System.String namespaceUri, System.String localName, System.String qualifiedName, bool selfClosing)
  {
    if(eventSink != null)
        eventSink.cq(namespaceUri, localName, qualifiedName, selfClosing);
  }
  public virtual void OnEndElement(System.String namespaceUri, System.String localName, System.String qualifiedName, bool selfClosing)
  {
    if(eventSink != null)
        eventSink.cr(namespaceUri, localName, qualifiedName, selfClosing);
  }
  public virtual void OnProcessingInstruction(System.String text)
  {
    if(eventSink != null)
        eventSink.cs(text);
  }
  public virtual void OnComment(System.String text)
  {
    if(eventSink != null)
        eventSink.ct(text);
  }
  public virtual void OnSpecialSection(System.String sectionId, System.String text)
  {
    if(eventSink != null)
        eventSink.cu(sectionId, text);
  }
  public virtual void OnDeclaration(System.String text)
  {
    if(eventSink != null)
        eventSink.cv(text);
  }
  /// <summary>
  /// Forwards error reports to the sink when there is one.
  /// </summary>
  public override void ck(System.Int32 code, System.String message)
  {
    if(eventSink != null)
        eventSink.ck(code, message);
  }
}

}
