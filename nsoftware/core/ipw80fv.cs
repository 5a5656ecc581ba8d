namespace nsoftware.core {
using System;
using System.IO;
using nsoftware.core.j2cs;

///<summary> @hidden </summary>
internal class ipw80fv : ipw80dv, ipw80b7 {
  /// <summary>
  /// 0 while idle, otherwise the action perform is running; it is read and written only under the
  /// lock on t, so a second concurrent encode fails with error 166.
  /// </summary>
  private int currentAction = 0;
  /// <summary>
  /// When false, loaded HTML is copied unchanged into htmlText and no plain text or resource list
  /// is built; set it before loading, since it is only read while loading.
  /// </summary>
  private bool parseHtml = false;
  /// <summary>
  /// Set between a PRE start tag and its end tag; while set, cl copies whitespace into plain text
  /// instead of collapsing it.
  /// </summary>
  private bool inPreformatted = false;
  /// <summary>
  /// ipw80dq entries for files named by IMG SRC; their list order becomes their part order,
  /// starting right after the text part.
  /// </summary>
  private j2cs.ipw80c images = new j2cs.ipw80c();
  private j2cs.ipw80c linkedFiles = new j2cs.ipw80c();
  /// <summary>
  /// Attachment slots; an entry may stay null until i(int) creates it, and loading HTML does not
  /// clear this list.
  /// </summary>
  private j2cs.ipw80c attachments = new j2cs.ipw80c();
  private j2cs.ipw80a plainText = null;
  private j2cs.ipw80a htmlText = null;
  /// <summary>
  /// Headers of the last multipart build; ce appends them to the base headers.
  /// </summary>
  private string mimeHeaders = ipw80fk.eo;
  private string htmlFile = ipw80fk.eo;
  private string currentDirectory = ipw80fk.eo;
  private ipw80eg parser = null;
  private ipw80cc eventSink = null;

/// <summary>
/// Events are forwarded only when the owner implements ipw80cc; the parser gets this object, so its
/// callbacks below fill the two text buffers.
/// </summary>
public ipw80fv(object owner, object context) : base(owner, context) {
      if (owner is ipw80cc) { eventSink = (ipw80cc) owner; }
      plainText = new j2cs.ipw80a();
      htmlText = new j2cs.ipw80a();
      parser = new ipw80eg(this, context);
}

public override void cd() {
    perform(1);
}


/// <summary>
/// Action 0 only calls bu; it never takes the busy lock.
/// </summary>
public void a0() {
    perform(0);
}

public override string ce() {
    return base.ce() + mimeHeaders;
}


private void perform(int action) {
    j2cs.ipw80t  tempFile;
    ipw80fn  alternative;
    ipw80fn  message;
    int partCount;
    string charset;
    j2cs.ipw80a  nameParams;
    int part;
    int imageIndex;
    string path;
    string contentId;
    int attachmentIndex;
    j2cs.ipw80c  parts;
    int linkIndex;
    string linkedPath;
    string extension;
    if (action == 0) {
      bu();
      return ;
    }
    else if (action != 1) {
      return ;
    }
    // Marks the object busy before any work, and perform's finally block resets it, so a throw
    // part-way through still leaves the object reusable.
    lock (((ipw80fk) this).t) {
      if (currentAction != 0) {
        throw new ipw80dh(166, "Busy performing current action.");
      }
      au();
      currentAction = action;
    }
    tempFile = j2cs.ipw80t.a("ipw", "tmp");
    alternative = null;
    message = new ipw80fn(null, ((ipw80fk) this).t);
    try {
      // One part for the text, whether plain alone or the alternative pair, plus one per image,
      // attachment and linked file. For example, 2 images, 1 attachment and 1 link give 5.
      partCount = 1 + images.af() + attachments.af() + linkedFiles.af();
      // With no resources, no attachments and no HTML, the body is just the plain text and no
      // multipart structure is built.
      if (partCount == 1 && htmlText.a() == 0) {
        base.d(plainText.b());
        ac(ce());
      }
      else {
        message.a2("MaxParts=" + partCount + 3);
        message.c(partCount);
        // The HTML and plain text become the two halves of a multipart/alternative, each passed
        // through q.b before it is stored.
        if (htmlText.a() > 0) {
          alternative = new ipw80fn(null, ((ipw80fk) this).t);
          alternative.c(2);
          alternative.bh(di());
          alternative.f("multipart/alternative");
          alternative.a(0, ((ipw80fk) this).q.b(plainText.b()));
          alternative.c(0, "text/plain");
          alternative.a(0, 1);
          alternative.a(1, ((ipw80fk) this).q.b(htmlText.b()));
          alternative.a(1, 1);
          alternative.c(1, "text/html");
          charset = ((ipw80fk) this).q.e();
          // The charset parameter is added only when q reports a non-empty charset name.
          if (charset.Length > 0) {
            alternative.b(0, "charset=\"" + charset + "\"");
            alternative.b(1, "charset=\"" + charset + "\"");
          }
          // With other parts, the alternative is serialized and nested as part 0 of the related
          // message; otherwise it is written to the temp file as the whole body.
          if (partCount > 1) {
            alternative.s();
            message.a(0, alternative.aa());
            message.a(0, 4);
            message.d(0, alternative.t());
          }
          else {
            alternative.a(ipw80fa.d(tempFile.e()));
            alternative.w();
            mimeHeaders = alternative.t();
            base.d(ipw80fk.g + "This is a message encoded in MIME format." + ipw80fk.g + ipw80fk.g);
            ax(tempFile.e());
          }
        }
        else {
          // With no HTML but other parts present, part 0 is the plain text alone. The value given
          // to a(0, …) differs depending on whether a charset is set.
          if (partCount > 1) {
            if (((ipw80fk) this).q.e().Length != 0) {
              message.a(0, 0);
              message.b(0, "charset=\"" + ((ipw80fk) this).q.e() + "\"");
            }
            else {
              message.a(0, 1);
            }
            message.c(0, "text/plain");
            message.a(0, plainText == null ? ipw80fk.b : ((ipw80fk) this).q.b(plainText.b()));
          }
          else {
            base.d(plainText.b());
          }
        }
        // Parts go in a fixed order: part 0 is text, then images, then attachments, then linked
        // files. With 2 images, 1 attachment and 1 link, these take parts 1–2, 3 and 4.
        if (partCount > 1) {
          message.f("multipart/related");
          nameParams = new j2cs.ipw80a();
          part = 1;
          for (imageIndex = 0; imageIndex < images.af(); imageIndex++) {
            path = f(imageIndex).a();
            path = resolvePath(path);
            // A missing image file stops the build with error 303, before anything is written to
            // the temp file.
            checkFileExists(path);
            contentId = f(imageIndex).c();
            message.a(part, path);
            // The Content-ID is the stored id in angle brackets, matching the cid: value written
            // into the HTML by cq.
            message.f(part, "<" + contentId + ">");
            message.a(part, 2);
            nameParams.b(0);
            // The name parameter uses only the file name, without directories.
            nameParams.a("name=\"" + new FileInfo(path).Name + "\"");
            message.a(part, 2);
            message.c(part, f(imageIndex).d());
            message.b(part, nameParams.b());
            message.e(part, "inline");
            part++;
          }
          for (attachmentIndex = 0; attachmentIndex < c(); attachmentIndex++) {
            parts = message.ab();
            // The attachment object is placed into the message's part list at the next free part
            // number.
            parts.a(attachments.e(attachmentIndex), part);
            part++;
          }
          for (linkIndex = 0; linkIndex < linkedFiles.af(); linkIndex++) {
            linkedPath = getLinkedPath(linkIndex);
            contentId = getLinkedContentId(linkIndex, linkedPath);
            linkedPath = resolvePath(linkedPath);
            checkFileExists(linkedPath);
            message.a(part, linkedPath);
            message.f(part, "<" + contentId + ">");
            message.a(part, 2);
            extension = "";
            if (linkedPath.LastIndexOf(".") >= 0) {
              extension = ipw80fa.a(linkedPath, linkedPath.IndexOf("."));
            }
            // A .css extension forces text/css; other linked files use the content type stored
            // when the file was first registered.
            if (extension.Equals(".css")) {
              message.a(part, 1);
              message.c(part, "text/css");
            }
            else {
              message.a(part, 2);
              message.c(part, getLinkedContentType(linkIndex));
            }
            part++;
          }
          // Serializes the whole message into the temp file; its headers are kept in mimeHeaders
          // and the file path is passed to ax.
          message.a(ipw80fa.d(tempFile.e()));
          message.w();
          mimeHeaders = message.t();
          base.d(ipw80fk.g + "This is a message encoded in MIME format." + ipw80fk.g + ipw80fk.g);
          ax(tempFile.e());
        }
      }
      // Runs only after a build completes without throwing.
      r(3);
    } // try
    finally {
      // Failure to delete the temp file is reported through f with error 304, not thrown, so the
      // busy flag below is still cleared.
      if (tempFile != null) {
        try {
          tempFile.d();
        }
        catch (Exception) {
          ((ipw80fk) this).f(new ipw80dh(304, "Could not delete temporary file \"" + tempFile.c() + "\"."));
        }
        tempFile = null;
      }
      lock (((ipw80fk) this).t) {
        currentAction = 0;
        by();
        dl();
      }
    } // finally
}

/// <summary>
/// The CurrentDirectory setting returns the directory when setting.a() is true, and otherwise
/// stores setting.c() and returns an empty string; all other settings go to the base class.
/// </summary>
protected internal override string cf(ipw80an setting) {
    if (setting.a("CurrentDirectory")) {
      if (setting.a()) {
        return b();
      }
      i(setting.c());
    }
    else {
      return base.cf(setting);
    }
    return ipw80fk.eo;
}


public void a(j2cs.ipw80w stream) {
    loadHtml(new StreamReader(j2cs.ipw80w.a(stream)));
}


private void checkFileExists(string path) {
    if (!new j2cs.ipw80t(path).f()) {
      throw new ipw80dh(303, "File '" + path + "' does not exist.");
    }
}


public j2cs.ipw80c o() {
    return attachments;
}


/// <summary>
/// Validates the index and creates the slot's ipw80c4 on first access.
/// </summary>
public ipw80c4 j(int index) {
    i(index);
    return (ipw80c4) attachments.c(index);
}


internal void i(int index) {
    if ((index < 0) || (index >= attachments.af())) {
      throw new ipw80dh(202, "Inavlid AttachmentIndex.");
    }
    if (attachments.c(index) == null) {
      attachments.a(new ipw80c4(), index);
    }
}


public int c() {
    return attachments.af();
}


/// <summary>
/// Negative counts are ignored; any other count resizes the list through d.
/// </summary>
private void setAttachmentCount(int count) {
    if (count >= 0) {
      attachments.d(count);
    }
}


/// <summary>
/// Grows the list by one and stores fileName in the new last slot.
/// </summary>
public void g(string fileName) {
    setAttachmentCount(c() + 1);
    j(c() - 1).a(fileName);
}


private void clearResources() {
    images.Clear();
    linkedFiles.Clear();
}


/// <summary>
/// Resets resources, both buffers, the PRE flag and the parser, so each load replaces everything
/// derived from the previous HTML, including any plain text set through d.
/// </summary>
private void loadHtml(TextReader reader) {
    clearResources();
    plainText.b(0);
    htmlText.b(0);
    inPreformatted = false;
    parser.ak();
    parser.a1(dk());
    try {
      char[] buffer = new char[4096];
      int count;
      // Reads in chunks of up to 4096 characters. With parsing on, each chunk goes to the parser,
      // whose callbacks append to the buffers; otherwise it is appended raw.
      while ((count = reader.Read(buffer, 0, buffer.Length)) > 0) {
        if (parseHtml) {
          parser.a(buffer, 0, count);
        }
        else {
          htmlText.a(buffer, 0, count);
        }
      }
    }
    catch (IOException) {
      throw new ipw80dh(305, "Cannot read file.");
    }
    // Called after the last chunk; a read error before this point becomes error 305.
    parser.i(false);
}


public ipw80dq f(int index) {
    e(index);
    return (ipw80dq) images.c(index);
}


/// <summary>
/// Same index check and lazy creation as i(int), but for the image list.
/// </summary>
internal void e(int index) {
    if ((index < 0) || (index >= images.af())) {
      throw new ipw80dh(202, "Inavlid ImageIndex.");
    }
    if (images.c(index) == null) {
      images.a(new ipw80dq(), index);
    }
}


public j2cs.ipw80c q() {
    return images;
}


public string g() {
    return htmlText.b();
}


public void h(string html) {
    loadHtml(new StringReader(html));
}


public string b() {
    return currentDirectory;
}


/// <summary>
/// An empty directory is stored as ".".
/// </summary>
public void i(string directory) {
    if (directory.Equals("")) {
      directory = ".";
    }
    currentDirectory = directory;
}


/// <summary>
/// Relative resource paths are resolved against currentDirectory, not against the process working
/// directory.
/// </summary>
private string resolvePath(string path) {
    if (Path.IsPathRooted(path))
    { return path; }
    else
    { return new j2cs.ipw80t(currentDirectory, path).e(); }
}


public string f() {
    return htmlFile;
}


/// <summary>
/// Any failure while opening or reading, including error 305 from loadHtml, is rethrown as error
/// 303. Close errors in finally are ignored.
/// </summary>
public void j(string fileName) {
    htmlFile = ipw80fa.h(fileName);
    if (fileName.Length > 0) {
      j2cs.ipw80w stream = null;
      try {
        stream = new j2cs.ipw80o(fileName);
        loadHtml(new StreamReader(j2cs.ipw80w.a(stream)));
        // Sets the directory to fileName up to and including the last ipw80t.a(). With none, the
        // index is 0, the prefix is empty and i stores ".".
        i(ipw80fa.a(fileName, 0, fileName.LastIndexOf(j2cs.ipw80t.a())+1));
      }
      catch (Exception) {
        throw new ipw80dh(303, "Could not open/read file \"" + fileName + "\".");
      }
      finally {
        try {
          if (stream != null) stream.b6();
        }
        catch (Exception) {}
      }
    }
}


/// <summary>
/// Letters and digits are kept and every other character becomes its numeric code, so "a.gif" gives
/// "a46gif".
/// </summary>
private string makeContentId(string name) {
    j2cs.ipw80a  id;
    int pos;
    id = new j2cs.ipw80a();
    for (pos = 0; pos < name.Length; pos++) {
      char ch = name[pos];
      if (char.IsLetterOrDigit(ch)) {
        id.a(ch);
      }
      else {
        id.a((object)(int) ch);
      }
    }
    return id.b();
}


/// <summary>
/// Linear search by the stored path of each entry; returns -1 when nothing matches.
/// </summary>
private int findResource(string path, j2cs.ipw80c resources) {
    int index;
    for (index = 0; index < resources.af(); index++) {
      if (((ipw80bv) resources.c(index)).e().Equals(path)) { return index; }
    }
    return -1;
}


/// <summary>
/// Returns the content id for path, registering it first if new. Repeated references to the same
/// path therefore reuse one entry and one id.
/// </summary>
private string getContentId(int index, j2cs.ipw80c resources, string path) {
    string extension;
    string contentId;
    path = ipw80fa.b(3, path);
    // An index of -1 or one past the end means lookup by path.
    if ((index == -1) || (index >= resources.af())) {
      index = findResource(path, resources);
    }
    if (index == -1) {
      // The type follows the last extension: .GIF gives image/gif, .JPG or .JPEG give image/jpeg,
      // and anything else gives application/binary.
      extension = path.LastIndexOf(".") >= 0 ? ipw80fa.a(path, path.LastIndexOf(".")) : "";
      if (ipw80fa.b(extension, ".GIF")) {
        resources.Add((object) new ipw80dq(path, this.makeContentId(path), "image/gif"));
      }
      else if (ipw80fa.b(extension, ".JPG") || ipw80fa.b(extension, ".JPEG")) {
        resources.Add((object) new ipw80dq(path, this.makeContentId(path), "image/jpeg"));
      }
      else {
        resources.Add((object) new ipw80dq(path, this.makeContentId(path), "application/binary"));
      }
      index = resources.af() - 1;
    }
    contentId = ((ipw80dq) resources.c(index)).c();
    // An existing entry with no id gets one generated from the path and stored on it.
    if (contentId == null) ((ipw80dq) resources.c(index)).c(contentId = this.makeContentId(path));
    return contentId;
}


private string getImageContentId(int index, string path) {
    return getContentId(index, images, path);
}


private string getLinkedContentId(int index, string path) {
    return getContentId(index, linkedFiles, path);
}


private string getLinkedPath(int index) {
    return ((ipw80bv) linkedFiles.c(index)).e();
}


private string getLinkedContentType(int index) {
    return ((ipw80bv) linkedFiles.c(index)).d();
}


public string e() {
    return plainText.b();
}


/// <summary>
/// Replaces the plain text; null leaves it empty. Call this after loading HTML, because loading
/// clears plain text.
/// </summary>
public void d(string text) {
    plainText.b(0);
    if (text != null) plainText.a(text);
}


public bool d() {
    return parseHtml;
}


public void a(bool value) {
    parseHtml = value;
}


public override void cx(string text, int code, string value, string extra) {
    if (eventSink != null) eventSink.a(text, code, value);
}


public override void cg(int index, string text) {
    if (eventSink != null) eventSink.b(index, text);
}


public override void ch(int index) {
    if (eventSink != null) eventSink.a(index);
}


public override void ci(int index, long position, byte[] data) {
    // The data argument is not forwarded; the event gets the value n[index].a(position) instead.
    if (eventSink != null) eventSink.a(index, position, ((ipw80fp) this).n[index].a(position));
}


public override void cj(int index) {
    if (eventSink != null) eventSink.b(index);
}


public override void ck(int index, string text) {
    if (eventSink != null) eventSink.a(index, text);
}


/// <summary>
/// Text callback. HTML keeps every character, while plain text collapses whitespace runs to one
/// space outside PRE. For example, "a \r\n b" yields "a b".
/// </summary>
public void cl(byte[] data) {
    bool lastWasSpace = false;
    string text;
    int pos;
    // Starts in the whitespace state if plain text already ends in a space or newline, so text
    // split across calls does not gain doubled spaces.
    if (plainText.a() > 0) {
      char last = ipw80fa.a(plainText, plainText.a() - 1);
      if (last == ' ' || last == '\n') lastWasSpace = true;
    }
    text = ipw80fa.c(data);
    for (pos = 0; pos < text.Length; pos++) {
      char ch = text[pos];
      switch (ch) {
        case '\t':
        case '\n':
        case '\r':
        case ' ':
          htmlText.a(ch);
          if (inPreformatted) {
            plainText.a(ch);
          }
          else if (lastWasSpace) {
            // Skips only the plain-text append; the HTML character was already added.
            continue;
          }
          else {
            plainText.a(' ');
          }
          lastWasSpace = true;
          break;
        // Control characters from cp turn back into the literal character in plain text and the
        // escaped entity in HTML, so escapes survive the rebuild.
        case '\u0001':
          plainText.a('<');
          lastWasSpace = false;
          htmlText.a("&lt;");
          break;
        case '\u0002':
          plainText.a('>');
          lastWasSpace = false;
          htmlText.a("&gt;");
          break;
        case '\u0003':
          plainText.a('&');
          lastWasSpace = false;
          htmlText.a("&amp;");
          break;
        case '\u0004':
          plainText.a(' ');
          lastWasSpace = true;
          htmlText.a("&nbsp;");
          break;
        case '\u0005':
          plainText.a('"');
          lastWasSpace = false;
          htmlText.a("&quot;");
          break;
        default:
          plainText.a(ch);
          lastWasSpace = false;
          htmlText.a(ch);
          break;
      } // switch
    }
}


public void cm(string name, string value) {
}


public void cn(string name) {
}


/// <summary>
/// The text goes to HTML only; plain text gets a separating space if it does not already end in
/// whitespace.
/// </summary>
public void co(string text) {
    if (plainText.a() > 0) {
      char last = ipw80fa.a(plainText, plainText.a() - 1);
      if (last != ' ' && last != '\n') plainText.a(' ');
    }
    htmlText.a(text);
}


/// <summary>
/// Only lt, gt, amp, nbsp and quot are mapped; for any other entity result[0] is left unchanged.
/// </summary>
public void cp(string entity, string[] result) {
    if (ipw80fa.b(entity, "lt")) {
      result[0] = "" + '\u0001';
    }
    else if (ipw80fa.b(entity, "gt")) {
      result[0] = "" + '\u0002';
    }
    else if (ipw80fa.b(entity, "amp")) {
      result[0] = "" + '\u0003';
    }
    else if (ipw80fa.b(entity, "nbsp")) {
      result[0] = "" + '\u0004';
    }
    else if (ipw80fa.b(entity, "quot")) {
      result[0] = "" + '\u0005';
    }
}


/// <summary>
/// Start-tag callback. It rewrites the tag and its attributes into htmlText and adds line breaks to
/// plain text for block-like tags.
/// </summary>
public void cq(string ns, string prefix, string tag, bool isEmpty) {
    int attrIndex;
    ipw80o attribute;
    string attrName;
    string attrValue;
    bool isUrl;
    char quote;
    char[] chars;
    int charIndex;
    htmlText.a("<").a(tag);
    bool isImage = ipw80fa.b(tag, "IMG");
    bool isLink = ipw80fa.b(tag, "LINK");
    bool isBody = ipw80fa.b(tag, "BODY");
    if (ipw80fa.b(tag, "PRE")) inPreformatted = true;
    for (attrIndex = 0; attrIndex < parser.ang.af(); attrIndex++) {
      attribute = (ipw80o) parser.ang.c(attrIndex);
      attrName = attribute.d();
      attrValue = attribute.b();
      htmlText.a(" " + attrName);
      if (attrValue.Length > 0) {
        isUrl = attrValue.IndexOf("://") >= 0;
        // Values containing a double quote after their first character are wrapped in single
        // quotes.
        quote = attrValue.IndexOf("\"") > 0 ? '\'' : '"';
        htmlText.a("=" + quote);
        // Only values without "://" are rewritten to cid: links; a LINK HREF starting with '/' is
        // also left as written.
        if (isImage && !isUrl && ipw80fa.b(attrName, "SRC")) {
          htmlText.a("cid:" + getImageContentId(-1, attrValue));
        }
        else if (isLink && !isUrl && ipw80fa.b(attrName, "HREF") && attrValue[0] != '/') {
          htmlText.a("cid:" + getLinkedContentId(-1, attrValue));
        }
        else if (isBody && !isUrl && ipw80fa.b(attrName, "BACKGROUND")) {
          htmlText.a("cid:" + getLinkedContentId(-1, attrValue));
        }
        else {
          // Other values are copied with the five control characters turned back into entities.
          chars = attrValue.ToCharArray();
          for (charIndex = 0; charIndex < chars.Length; charIndex++) {
            switch (chars[charIndex]) {
              case '\u0001':
                htmlText.a("&lt;");
                break;
              case '\u0002':
                htmlText.a("&gt;");
                break;
              case '\u0003':
                htmlText.a("&amp;");
                break;
              case '\u0004':
                htmlText.a("&nbsp;");
                break;
              case '\u0005':
                htmlText.a("&quot;");
                break;
              default:
                htmlText.a(chars[charIndex]);
                break;
            } // switch
          }
        }
        htmlText.a(quote);
      }
    }
    htmlText.a(">");
    // P adds a blank line to plain text; the tags listed next add a single line break.
    if (ipw80fa.b(tag, "P")) {
      plainText.a("\r\n\r\n");
    }
    else if (ipw80fa.b(tag, "BR") || ipw80fa.b(tag, "LI") || ipw80fa.b(tag, "DT") || ipw80fa.b(tag, "DD") || ipw80fa.b(tag, "UL") || ipw80fa.b(tag, "H1") || ipw80fa.b(tag, "H2") || ipw80fa.b(tag, "H3") || ipw80fa.b(tag, "H4") || ipw80fa.b(tag, "H5") || ipw80fa.b(tag, "H6") || ipw80fa.b(tag, "H7") || ipw80fa.b(tag, "H8") || ipw80fa.b(tag, "H9") || ipw80fa.b(tag, "DIV")) {
      plainText.a("\r\n");
    }
}


/// <summary>
/// End tags are written back to HTML; leaving PRE turns whitespace collapsing back on.
/// </summary>
public void cr(string ns, string prefix, string tag, bool isEmpty) {
    if (ipw80fa.b(tag, "PRE")) inPreformatted = false;
    htmlText.a("</" + tag + ">");
}


/// <summary>
/// This callback and the three after it copy their markup back into HTML only; plain text is
/// unaffected.
/// </summary>
public void cs(string text) {
    htmlText.a("<?" + text + ">");
}


public void ct(string text) {
    htmlText.a("<!--" + text + "-->");
}


public void cu(string section, string text) {
    htmlText.a("<![ " + section + " [" + text + "]]>");
}


public void cv(string text) {
    htmlText.a("<!" + text + ">");
}

} /* class ipw80fv */

} /* namespace nsoftware.core */
