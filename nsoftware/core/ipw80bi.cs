/*
 * Holds one Atom-style feed and keeps it in step with raw bytes and HTTP traffic. Bytes from a
 * file or a response pass through LoadFeed and ParseFeed into feedProps, the entries list and
 * namespaces. f() turns that state back into XML through BuildDocument, but only when feedProps or
 * an entry carries the ai flag. The entry methods send either a file or XML built from entryProps,
 * and they rebuild entryProps from the parsed reply. s() resets all shared state, and when the
 * owner is an ipw80fq the overridden callbacks pass on to it.
 */
namespace nsoftware.core
{
    using System;
    using System.IO;

    /// <summary>
    /// Extends the ipw80t base; headers, content type and body are set on the base before each
    /// request method runs.
    /// </summary>
    internal class ipw80bi : ipw80t
    {
        /// <summary>
        /// eventSink is only set when the owner is an ipw80fq; otherwise every callback override
        /// below does nothing.
        /// </summary>
        public ipw80bi(object owner, object context) : base(owner, context)
        {
            if (owner is ipw80fq)
                eventSink = (ipw80fq)owner;

            base.a(0L);
            // Both parsers must exist before s() runs, because s() calls ar, d and l on each of
            // them.
            feedParser = new ipw80eg(this, context);
            entryParser = new ipw80eg(this, context);
            ((ipw80fk)this).q.e("UTF-8");

            // An ipw80dh thrown by the initial reset is swallowed so that construction still
            // finishes.
            try
            {
                s();
            }
            catch (ipw80dh)
            {
            }
        }

        /// <summary>
        /// Byte-order prefix that LoadFeed checks for and strips before it decodes text.
        /// </summary>
        private static byte[] utf8Bom = new byte[] { (byte)0xEF, (byte)0xBB, (byte)0xBF };

        /// <summary>
        /// Element name compared through ipw80fa.b against each child of the feed node in
        /// ParseFeed.
        /// </summary>
        private static string entryElement = "entry";
        /// <summary>
        /// Prefix that stands for the default namespace: BuildDocument writes it as a bare xmlns
        /// attribute, and EnsureAtomNamespace accepts it in place of the Atom URI.
        /// </summary>
        private static string defaultPrefix = "xmlns";
        private static string atomNamespace = "http://www.w3.org/2005/Atom";

        // ******* [ Data Members ] ******* //

        private nsoftware.core.j2cs.ipw80c namespaces = new nsoftware.core.j2cs.ipw80c(); // Holds namespace attributes
        private ipw80ds feedProps = new ipw80ds();
        private ipw80d4 entries = null;
        private ipw80dg entryProps = new ipw80dg();
        /// <summary>
        /// The last loaded, received or built document bytes, returned by f().
        /// </summary>
        private byte[] data = ipw80fk.b;
        private ipw80eg feedParser = null;
        private ipw80eg entryParser = null;

        private string file = ipw80fk.eo; // The file to upload
        private string slug = ipw80fk.eo; // "Slug" header aka filename.
        private string otherHeaders = ipw80fk.eo; // Extra request headers
        private string contentType = ipw80fk.eo; // Content type for this entry

        /// <summary>
        /// Set through cf("MaxEntries"); with 2, ParseFeed keeps only the first two entry children,
        /// and -1 keeps all of them.
        /// </summary>
        private int maxEntries = -1; // Max Entries for a subscription -1 for unlimited
        private ipw80fq eventSink = null;

        // ******* [ General methods/properties ] ******* //

        public void s() // Clear
        {
            // Fresh objects replace the old ones, so references got earlier from g() or h() no
            // longer belong to this feed.
            feedProps = new ipw80ds();
            entries = new ipw80d4(feedProps.y());
            entryProps = new ipw80dg();
            data = ipw80fk.b;
            // namespaces is cleared in place, unlike the other members, which are replaced.
            namespaces.Clear();
            feedParser.ar();
            feedParser.d(true);
            entryParser.ar();
            entryParser.d(true);
            // After their reset, both parsers are given the Atom namespace through l.
            feedParser.l(atomNamespace);
            entryParser.l(atomNamespace);
        }

        /// <summary>
        /// A rebuild happens only when IsEdited reports a change. If BuildDocument throws ipw80dh,
        /// data becomes the bytes q.b makes from the exception's adl, and the caller gets those
        /// instead of an exception.
        /// </summary>
        public byte[] f() // GetData (returns the complete Document)
        {
            if (IsEdited())
            {
                // Something was changed. Rebuild the document.
                try
                {
                    BuildDocument();
                }
                catch (ipw80dh gd)
                {
                    data = ((ipw80fk)this).q.b(gd.adl);
                }
            }
            return data;
        }

        /// <summary>
        /// Stops at the first flagged item; entries must be non-null, which the constructor's call
        /// to s() ensures.
        /// </summary>
        private bool IsEdited()
        {
            if (feedProps.ai == true)
                return true;

            for (int x = 0; x < entries.af(); x++)
            {
                if (((ipw80dg)entries.c(x)).ai == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the same flag to the feed and to every entry.
        /// </summary>
        private void SetEdited(bool edited)
        {
            feedProps.ai = edited;
            for (int x = 0; x < entries.af(); x++)
                ((ipw80dg)entries.c(x)).ai = edited;
        }

        public nsoftware.core.j2cs.ipw80c q() // Namespaces for this feed.
        {
            return namespaces;
        }

        public ipw80ds g() // FeedProps
        {
            return feedProps;
        }

        /// <summary>
        /// Sets ai on the new props so that the next f() rebuilds the document.
        /// </summary>
        public void a(ipw80ds props)
        {
            feedProps = props;
            feedProps.ai = true;
        }

        public void p(string value) // ContentType (For an entry being sent out.)
        {
            contentType = value;
        }

        public string ag() // ContentType
        {
            return contentType;
        }

        public nsoftware.core.j2cs.ipw80c h() // Entries
        {
            return entries;
        }

        /// <summary>
        /// The value is stored as processed by ipw80fa.f, and v() returns that processed form.
        /// </summary>
        public void n(string value) // Extra request headers
        {
            otherHeaders = ipw80fa.f(value);
        }

        public string v() // Extra request headers
        {
            return otherHeaders;
        }

        public string o() // Slug
        {
            return slug;
        }

        public void m(string value) // Slug
        {
            slug = value;
        }

        public ipw80dg t() // EntryProps
        {
            return entryProps;
        }

        /// <summary>
        /// Unlike a(ipw80ds), this sets no ai flag; entryProps is not checked by IsEdited anyway.
        /// </summary>
        public void a(ipw80dg props)
        {
            entryProps = props;
        }

        public string r() // File
        {
            return file;
        }
        public void k(string value) // File
        {
            file = value;
        }

        // ******* [ HTTP Handling methods and overrides ] ******* //

        protected internal override string cf(ipw80an setting)
        {
            // For MaxEntries, when setting.a() is true the current value comes back as text, for
            // example "-1". Otherwise setting.b() is stored and ipw80fk.eo is returned; every
            // other setting goes to the base.
            if (setting.a("MaxEntries"))
            {
                if (setting.a())
                    return ipw80fk.eo + maxEntries;

                maxEntries = setting.b();
            }
            else
            {
                return base.cf(setting);
            }
            return ipw80fk.eo;
        }

        public void b(string prefix, string uri) // AddNamespace
        {
            namespaces.Add(new ipw80ef(uri, prefix));
        }

        public void i(string url) // MakesEntry
        {
            PrepareHeaders();
            base.p(contentType);
            b(ipw80fk.b);
            @as(url);
        }

        /// <summary>
        /// Starts from otherHeaders and adds a Slug line ended by ipw80fk.g only when slug is
        /// non-empty, then hands the result to base.n.
        /// </summary>
        private void PrepareHeaders()
        {
            nsoftware.core.j2cs.ipw80a headers = new nsoftware.core.j2cs.ipw80a(otherHeaders);

            // Add the slug header when one is set
            if (slug.Length > 0)
            {
                headers.a("Slug: " + slug + ipw80fk.g);
            }

            base.n(headers.b());
        }

        public string f(string name) // SubscriptionProp [Property name] "@"[Entry id]
        {
            bool b_finished;
            string entryId;
            ipw80o entry;

            // Gives the parser a current node taken from feedProps when nothing has been parsed
            // yet.
            if (feedParser.ani == null) feedParser.ani = feedProps.y();

            // A leading slash is only allowed as "/feed/", which is cut off; any other rooted path
            // gets error 501.
            if (name.StartsWith("/"))
            {
                if (!name.StartsWith("/feed/"))
                {
                    throw new ipw80dh(501, "Invalid property name");
                }
                name = ipw80fa.a(name, "/feed/".Length);
            }

            entryId = "";
            // An '@' at position 0 is not treated as a separator, so the whole name is navigated.
            if (name.IndexOf("@") > 0)
            {
                entryId = ipw80fa.a(name, name.IndexOf("@") + 1);
                name = ipw80fa.a(name, 0, name.IndexOf("@"));
            }

            try
            {
                // Any exception from navigation is reported as error 501.
                feedParser.h(name);
            }
            catch (Exception)
            {
                throw new ipw80dh(501, "Invalid property name");
            }

            // Check for optional @ To get entry Properties.
            b_finished = false;
            if (entryId.Length > 0)
            {
                // Iterate through entries
                entry = FindEntry(feedParser.ang, entryId);
                if (entry == null)
                {
                    // Error! Entry with that id couldn't be found.
                    throw new ipw80dh(501, "Invalid property name");
                }
                name = entry.b();
                b_finished = true;
            }

            if (!b_finished)
            {
                // Otherwise it's got to be for the subscription as a whole.
                name = feedParser.ab();
            }

            feedParser.h("/feed");
            return name;
        }

        /// <summary>
        /// Linear scan comparing d() with the id; the first match wins when ids repeat, and null
        /// comes back when none matches.
        /// </summary>
        private ipw80o FindEntry(nsoftware.core.j2cs.ipw80c list, string entryId)
        {
            // Iterate through entries
            for (int x = 0; x < list.af(); x++)
            {
                if (((ipw80o)list.c(x)).d().Equals(entryId))
                    return (ipw80o)list.c(x);
            }
            return null;
        }

        public void g(string url) // EditsEntry
        {
            PrepareHeaders();
            base.p(contentType);
            by(url);
            // data is taken from a4() at once, so it holds the response even when no feed is
            // loaded below.
            data = a4(); // This is so that read properties work.

            // Now see if we need to populate the feed
            for (int x = 0; x < hz.af(); x++)
            {
                // Null header slots are skipped; LoadFeed runs only for a content-type header
                // whose value matches application/atom+xml through ipw80fa.b.
                ipw80c7 header = (ipw80c7)hz.c(x);
                if (header != null && ipw80fa.b(header.b(), "content-type"))
                {
                    if (ipw80fa.b(header.a(), "application/atom+xml"))
                    {
                        LoadFeed(a4());
                    }
                }
            }
        }

        /// <summary>
        /// An explicit contentType always wins. Next, an existing file is typed by its extension,
        /// and with no file at all the Atom type is used.
        /// </summary>
        private void SetRequestContentType()
        {
            if (contentType.Length > 0)
            {
                base.p(contentType);
            }
            else
            {
                if (file.Length > 0 && new nsoftware.core.j2cs.ipw80t(file).f())
                {
                    // If it's a file determine the file's type.
                    string lower_case_extension = ipw80fa.a(file, file.LastIndexOf('.') + 1).ToLower();

                    if (lower_case_extension.Equals("htm")) base.p("text/html");
                    else if (lower_case_extension.Equals("txt")) base.p("text/plain");
                    else if (lower_case_extension.Equals("jpg")) base.p("image/jpg");
                    else if (lower_case_extension.Equals("gif")) base.p("image/gif");
                    else if (lower_case_extension.Equals("bmp")) base.p("image/bmp");
                    else if (lower_case_extension.Equals("png")) base.p("image/png");
                    else if (lower_case_extension.Equals("exe")) base.p("application/stream");
                }
                else
                {
                    if (file.Length > 0)
                    {
                        base.p(contentType);
                    }
                    else
                    {
                        // With no file, the body is entry XML, so the Atom content type is used.
                        base.p("application/atom+xml");
                    }
                }
            }
        }

        /// <summary>
        /// With a file, a path that exists is passed to ax with an empty body; otherwise the file
        /// string itself, encoded by q.b, becomes the body. Without a file, entry XML from
        /// entryProps is sent, and the reply is parsed into a new entryProps.
        /// </summary>
        public void h(string url) // MakesFile
        {
            PrepareHeaders();
            SetRequestContentType();

            if (file.Length > 0)
            {
                // Send a binary file.
                if (new nsoftware.core.j2cs.ipw80t(file).f())
                {
                    ax(file);
                    b(ipw80fk.b);
                }
                else
                {
                    b(((ipw80fk)this).q.b(file));
                }
                au(url);
                // Resets the value passed to ax to empty after the request, so later requests do
                // not carry it.
                ax("");
            }
            else
            {
                EnsureAtomNamespace();
                // EnsureAtomNamespace runs first, so the clone handed to entryProps holds the Atom
                // namespace or a default one.
                entryProps.b((nsoftware.core.j2cs.ipw80c)namespaces.Clone());

                ipw80a6 buffer = new ipw80a6();
                entryProps.a(buffer);

                b(buffer.f());
                au(url);
                entryParser.q(((ipw80fk)this).q.a(a4()));
                // Built from the entry parser's current node and its aoo parent; the index is -1,
                // whereas ParseFeed passes each entry's zero-based position.
                entryProps = new ipw80dg(entryParser.ani, entryParser.ani.aoo, -1, entryParser.q());
            }
            // On both paths data ends up holding the response from a4().
            data = a4();
        }

        /// <summary>
        /// Same flow as h(url), except that the request goes through o(url) instead of au(url).
        /// </summary>
        public void l(string url) // EditsFile
        {
            PrepareHeaders();
            SetRequestContentType();

            if (file.Length > 0)
            {
                // Send a binary file.
                if (new nsoftware.core.j2cs.ipw80t(file).f())
                {
                    ax(file);
                    b(ipw80fk.b);
                }
                else
                {
                    b(((ipw80fk)this).q.b(file));
                }
                o(url);
                ax("");
            }
            else
            {
                EnsureAtomNamespace();
                entryProps.b((nsoftware.core.j2cs.ipw80c)namespaces.Clone());

                ipw80a6 buffer = new ipw80a6();
                entryProps.a(buffer);

                b(buffer.f());
                o(url);
                entryParser.q(((ipw80fk)this).q.a(a4()));
                entryProps = new ipw80dg(entryParser.ani, entryParser.ani.aoo, -1, entryParser.q());
            }

            data = a4();
        }

        /// <summary>
        /// Uses the same name rule as f(name): "/feed/x" becomes "x", any other rooted name gets
        /// error 501, and a plain name is passed on unchanged.
        /// </summary>
        public void a(string name, string value) // Maps to ipw80ds.SetValue
        {
            if (name.StartsWith("/"))
            {
                if (!name.StartsWith("/feed/"))
                {
                    throw new ipw80dh(501, "Invalid property name");
                }
                name = ipw80fa.a(name, "/feed/".Length);
            }
            feedProps.a(name, value);
        }

        public void j(string fileName) // SaveFile
        {
            // Runs outside the try, so an ipw80dh from the build reaches the caller. It also
            // clears the edit flags, so f() returns the new data without building again.
            BuildDocument();
            try
            {
                nsoftware.core.j2cs.ipw80p output = new nsoftware.core.j2cs.ipw80p(fileName);
                output.bb(f());
                output.b6();
            }
            catch (IOException)
            {
                // Only an IOException is turned into error 304 with the file name.
                throw new ipw80dh(304, "Can't write to file \"" + fileName + "\".");
            }
        }

        public void e(string fileName) // LoadFile
        {
            try
            {
                nsoftware.core.j2cs.ipw80o input = new nsoftware.core.j2cs.ipw80o(fileName);
                ipw80a6 content = new ipw80a6();
                Byte[] buff = new Byte[1024];
                int x = 0;
                // Reads 1024-byte chunks until t returns zero or less, adding each chunk to the
                // buffer.
                while ((x = input.t(buff)) > 0)
                    content.c(buff, 0, x);

                input.b6();

                data = a4();
                LoadFeed(content.f());
            }
            catch (IOException)
            {
                // Only an IOException is turned into error 305 with the file name.
                throw new ipw80dh(305, "Can't read from file \"" + fileName + "\".");
            }
        }

        /// <summary>
        /// Unlike g(url), this parses the response as a feed without checking its content type.
        /// </summary>
        public void d(string url) // ParsesFile
        {
            PrepareHeaders();
            base.p(contentType);
            by(url);
            data = a4(); // This is so that read properties work.

            LoadFeed(a4());
        }

        /// <summary>
        /// Calls s() first so that nothing from the previous feed remains. data keeps the raw
        /// bytes, prefix included. For 10 bytes starting with the prefix, only bytes 3 to 9 (7
        /// bytes) are decoded.
        /// </summary>
        private void LoadFeed(byte[] content)
        {
            s();
            data = content;

            if (ipw80a6.b(content, utf8Bom))
            {
                this.ParseFeed(((ipw80fk)this).q.a(content, utf8Bom.Length, content.Length - utf8Bom.Length));
            }
            else
            {
                this.ParseFeed(((ipw80fk)this).q.a(content));
            }
        }

        private void ParseFeed(string xml)
        {
            SetEdited(false);
            feedParser.q(xml);

            // Now copy namespaces
            feedParser.h("/");
            // Namespace declarations are read at the root, and the parser goes back to /feed for
            // the steps that follow.
            namespaces = feedParser.ac(); // NS Keys
            feedParser.h("/feed"); // Back to our place.

            feedProps.a(feedParser.ani); // Feed props

            // Now read the entries
            entries = new ipw80d4(feedParser.ani);

            // Iterate through entries
            for (int x = 1; x <= feedParser.t().af(); x++)
            {
                if (ipw80fa.b(entryElement, ((ipw80bb)feedParser.t().e(x - 1)).e()) && (maxEntries == -1 || (entries.af() < maxEntries)))
                {
                    // Complete with name of parent
                    ipw80bb parent = feedParser.ani;
                    feedParser.h("[" + x + "]/");

                    entries.a(new ipw80dg(feedParser.anj, parent, x - 1, feedParser.v()));
                    // Returns to the feed node so that the next "[x]/" path is resolved from the
                    // same place.
                    feedParser.h("..");
                }
            }

            // Freshly loaded data counts as unedited, so f() returns the raw bytes instead of
            // rebuilding.
            SetEdited(false);
        }

        /// <summary>
        /// Stops at the first namespace whose URI is the Atom one or whose prefix is defaultPrefix.
        /// Otherwise it appends the Atom URI as the default, so a feed that declares only a
        /// prefixed namespace gains it.
        /// </summary>
        private void EnsureAtomNamespace()
        {
            // Add the ATOM namespace unless it or a default namespace is already declared.
            for (int x = 0; x < namespaces.af(); x++)
            {
                ipw80ef c = (ipw80ef)namespaces.e(x);
                if (atomNamespace.Equals(c.a()) || defaultPrefix.Equals(c.b()))
                {
                    return;
                }
            }

            namespaces.Add(new ipw80ef(atomNamespace, defaultPrefix));
        }

        /// <summary>
        /// Writes the declaration and the feed element with one attribute per namespace: the
        /// default prefix gives xmlns="uri", and prefix p gives xmlns:p="uri". feedProps then
        /// writes the body, and the element is closed.
        /// </summary>
        private void BuildDocument()
        {
            EnsureAtomNamespace(); // Check that the namespace is there.

            ipw80a6 bb = new ipw80a6();

            bb.a("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<feed");

            // Namespaces
            for (int x = 0; x < namespaces.af(); x++)
            {
                ipw80ef y = (ipw80ef)namespaces.e(x);
                bb.c(" xmlns");
                if (!y.b().Equals(defaultPrefix)) // Don't send out the default.
                {
                    bb.c(":");
                    bb.c(y.b());
                }
                bb.c("=\"");
                bb.c(y.a());
                bb.c("\"");
            }

            bb.c(">");

            feedProps.a(bb); // Feed props.

            bb.c("\r\n</feed>");

            data = bb.f(); // Fully loaded.

            // Clears every flag, so f() keeps returning this data until something is edited again.
            SetEdited(false); // Don't rebuild.
        }

        /// <summary>
        /// Each callback override here forwards to eventSink only when the owner was an ipw80fq.
        /// </summary>
        public override void cw(int code, string description) // FireConnectionStatus
        {
            if (eventSink != null) eventSink.a(code, description);
        }

        public override void cx(string field, int index, string value, string extra) // FireHeader
        {
            if (eventSink != null)
            {
                eventSink.a(field, index, value);
            }
        }

        public override void cy(int code, string description) // FireResponse
        {
            // This is the only override that also calls the base before forwarding.
            base.cy(code, description);
            if (eventSink != null)
            {
                eventSink.b(code, description);
            }
        }

        public override void ch(int direction) // FireResponseEnd
        {
            if (eventSink != null) eventSink.b(direction);
        }

        public override void ci(int direction, long bytesTransferred, byte[] text) // FireResponseReceived
        {
            // Along with the direction, byte count and text, passes the value that n[direction].a
            // computes from bytesTransferred.
            if (eventSink != null) eventSink.a(direction, bytesTransferred, ((ipw80fp)this).n[direction].a(bytesTransferred), text);
        }

        public override void cj(int direction) // FireRequestHeaders
        {
            if (eventSink != null) eventSink.a(direction);
        }

        public override void ck(int direction, string message) // FireMessageIn
        {
            if (eventSink != null) eventSink.c(direction, message);
        }

        public override void b1(string name, string message) // FireControlMessage
        {
            if (eventSink != null) eventSink.a(name, message);
        }

        public override void b0(string message, bool[] flags) // FireDebug
        {
            if (eventSink != null) eventSink.a(message, flags);
        }

        public override void b2(string certEncoded, string certSubject, string certIssuer, string status, string extra, bool accept) // FireSSLServerAuthentication
        {
            if (eventSink != null) eventSink.a(certEncoded, certSubject, certIssuer, status, extra, accept);
        }

        public override void bz(string source, int code, string description) // FireError
        {
            if (eventSink != null) eventSink.b(source, code, description);
        }
    }
}
