/*
 * Keeps an RSS document as a channel node, a list of item nodes and a list of rss-level namespace
 * attributes, and converts between that model and XML text. Loading from a file, URL or string
 * resets the model and walks the parsed tree in ParseChildren to rebuild channel and items.
 * Properties use paths such as title, image/url or item[0]/source@url, resolved by
 * SplitPropertyPath and FindNode. f() returns cached XML, rebuilding it in BuildXml only after a
 * change. Base-class events go to the owner when it is an ipw80c8.
 */
namespace nsoftware.core
{
	using System;
	using System.Collections;
	using nsoftware.core.j2cs;
	
	internal class ipw80l:ipw80t,ipw80ep
    {
        /// <summary>
        /// Input starting with these bytes has them removed before decoding.
        /// </summary>
        private static byte[] Utf8Bom = {unchecked((byte) ( unchecked((int)0xEF) )), 
		unchecked((byte) ( unchecked((int)0xBB) )), unchecked((byte) ( unchecked((int)0xBF) ))};
		private static String ChannelTitle = "title";
		private static String ChannelLink = "link";
		private static String ChannelDescription = "description";
		private static String ChannelLanguage = "language";
		private static String ChannelCopyright = "copyright";
		private static String ChannelManagingEditor = "managingEditor";
		private static String ChannelWebMaster = "webMaster";
		private static String ChannelPubDate = "pubDate";
		private static String ChannelLastBuildDate = "lastBuildDate";
		private static String ChannelDocs = "channelDocs";
		private static String ChannelTtl = "ttl";
		private static String ChannelGenerator = "generator";
		private static String ChannelRating = "rating";
		private static String ChannelSkipHours = "skipHours";
		private static String ChannelSkipDays = "skipDays";
		private static String ChannelCategory = "category";
		private static String ChannelCategoryDomain = "category@domain";
		private static String ChannelCloud = "cloud";
		private static String ImageUrl = "url";
		private static String ImageTitle = "title";
		private static String ImageLink = "link";
		private static String ImageWidth = "width";
		private static String ImageHeight = "height";
		private static String TextInputTitle = "title";
		private static String TextInputDescription = "description";
		private static String TextInputName = "name";
		private static String TextInputLink = "link";
		private static String ItemTitle = "title";
		private static String ItemDescription = "description";
		private static String ItemLink = "link";
		private static String ItemAuthor = "author";
		private static String ItemComments = "comments";
		private static String ItemPubDate = "pubDate";
		private static String ItemSource = "source";
		private static String ItemSourceUrl = "source@url";
		private static String ItemCategory = "category";
		private static String ItemCategoryDomain = "category@domain";
		private static String ItemGuid = "guid";
		private static String ItemEnclosure = "enclosure";
		/// <summary>
		/// Indexed by rssVersion: BuildXml writes the entry as the version attribute, and
		/// ParseDocument maps a read version back to its index.
		/// </summary>
		private static String[] RssVersions = new String[] { ipw80fk.eo, "0.91", "0.92", "2.0" };
        private static int[] VersionFlags = new int[] { 0, 1, 2, 4 };

        static private System.Collections.Hashtable ChannelElements = new System.Collections.Hashtable();
        static private System.Collections.Hashtable ImageElements = new System.Collections.Hashtable();
        static private System.Collections.Hashtable TextInputElements = new System.Collections.Hashtable();
        static private System.Collections.Hashtable ItemElements = new System.Collections.Hashtable();
		private ipw80eg xmlParser;
		private nsoftware.core.j2cs.ipw80c items=new nsoftware.core.j2cs.ipw80c(); //item nodes
		private ipw80dc channel = new ipw80dc(); //channel node (normal properties)
		private nsoftware.core.j2cs.ipw80c channelAttributes=new nsoftware.core.j2cs.ipw80c(); //channel attributes
		private int rssVersion = 0;
		private bool modified = false;
		private String rssData = ipw80fk.eo;
        private ipw80a9 rssHelper = null;
        private ipw80c8 events = null;
        /// <summary>
        /// -1 keeps every parsed item; any other value caps how many items ParseChildren stores.
        /// </summary>
        private int maxItems = -1;
        /// <summary>
        /// Registers channel and item element paths with the two counts given to ipw80ee; the
        /// image/ and textInput/ keys match the prefixed names ipw80bs gives nested elements.
        /// </summary>
        static ipw80l()
        {
            ChannelElements["title"] = new ipw80ee(1, 1);
            ChannelElements["link"] = new ipw80ee(1, 1);
            ChannelElements["description"] = new ipw80ee(1, 1);
            ChannelElements["language"] = new ipw80ee(1, 1);
            ChannelElements["copyright"] = new ipw80ee(1, 0);
            ChannelElements["managingEditor"] = new ipw80ee(1, 0);
            ChannelElements["webMaster"] = new ipw80ee(1, 0);
            ChannelElements["pubDate"] = new ipw80ee(1, 0);
            ChannelElements["lastBuildDate"] = new ipw80ee(1, 0);
            ChannelElements["docs"] = new ipw80ee(1, 0);
            ChannelElements["ttl"] = new ipw80ee(4, 0);
            ChannelElements["generator"] = new ipw80ee(4, 0);
            ChannelElements["rating"] = new ipw80ee(1, 0);
            ChannelElements["skipHours"] = new ipw80ee(1, 0);
            ChannelElements["skipDays"] = new ipw80ee(1, 0);
            ChannelElements["category"] = new ipw80ee(4, 0);
            ChannelElements["cloud"] = new ipw80ee(2, 0);
            ChannelElements["image/description"] = new ipw80ee(1, 1);
            ChannelElements["image/url"] = new ipw80ee(1, 1);
            ChannelElements["image/title"] = new ipw80ee(1, 1);
            ChannelElements["image/link"] = new ipw80ee(1, 1);
            ChannelElements["image/width"] = new ipw80ee(1, 0);
            ChannelElements["image/height"] = new ipw80ee(1, 0);
            ChannelElements["textInput/title"] = new ipw80ee(1, 1);
            ChannelElements["textInput/description"] = new ipw80ee(1, 1);
            ChannelElements["textInput/name"] = new ipw80ee(1, 1);
            ChannelElements["textInput/link"] = new ipw80ee(1, 1);



            ItemElements["title"] = new ipw80ee(1, 1);
            ItemElements["description"] = new ipw80ee(1, 1);
            ItemElements["link"] = new ipw80ee(1, 0);
            ItemElements["author"] = new ipw80ee(4, 0);
            ItemElements["comments"] = new ipw80ee(4, 0);
            ItemElements["pubDate"] = new ipw80ee(4, 0);
            ItemElements["source"] = new ipw80ee(2, 0);
            ItemElements["category"] = new ipw80ee(2, 0);
            ItemElements["guid"] = new ipw80ee(4, 0);
            ItemElements["enclosure"] = new ipw80ee(2, 0);
        }
		/// <summary>
		/// ValueFormat, 0 or 1, copied to each item before it is written.
		/// </summary>
		public int a4 = 0;
        /// <summary>
        /// Resets the model at once; an ipw80dh raised by the reset is swallowed.
        /// </summary>
        public ipw80l(Object owner, Object context)
            : base(owner, context)
        {
            if (owner is ipw80c8)
                events = (ipw80c8)owner;
            base.a(0L);
            xmlParser = new ipw80eg(this, context);
            ((ipw80fk)this).q.e("UTF-8");

            rssHelper = new ipw80a9(this, context);
            try
            {
                r();
            }
            catch (ipw80dh)
            {
            }
        }
		
		/// <summary>
		/// If BuildXml throws ipw80dh, the error's adl text is cached instead; modified stays set,
		/// so the next call tries the build again.
		/// </summary>
		public String f()
		{
			if (IsDirty())
			{
				try
				{
					BuildXml();
				}
				catch (ipw80dh error)
				{
					rssData = error.adl;
				}
			}
			return rssData;
		}
		
		/// <summary>
		/// Dirty when modified is set or any item was changed through its own path setter and not
		/// yet written.
		/// </summary>
		private bool IsDirty()
		{
			if (modified)
				return true;
			for (int index = 0; index < items.af(); index++)
				if (GetItem(index).age)
					return true;
			return false;
		}
		
		/// <summary>
		/// Accepts 0 to 3, the RssVersions indexes; 0 makes BuildXml omit the version attribute.
		/// </summary>
		public void i(int version)
		{
			if (version < 0 || version > 3)
				throw new ipw80dh(230, "Invalid RSS version.");
			
			rssVersion = version;
			modified = true;
		}
		
		public int e()
		{
			return rssVersion;
		}
		
		public ipw80ef c(int index)
		{
			d(index);
			return (ipw80ef) channelAttributes.c(index);
		}
		
        /// <summary>
        /// Besides the range check, an empty slot gets a new ipw80ef, so c(int) returns a filled
        /// entry.
        /// </summary>
        internal void d(int index)
        {
            if (!(index >= 0 && index < channelAttributes.af()))
            {
                throw new ipw80dh(232, "Invalid array index.");
            }
            if (channelAttributes.c(index) == null)
            {
                channelAttributes.a(new ipw80ef(), index);
            }

        }

		public nsoftware.core.j2cs.ipw80c o()
		{
			return channelAttributes;
		}
		
		public ipw80dc d()
		{
			return channel;
		}
		
		public void a(ipw80dc channelNode)
		{
			channel = channelNode;
		}
		
		public nsoftware.core.j2cs.ipw80c q()
		{
			return items;
		}
		
		public int g()
		{
			return items.af();
		}
		
		private void CheckItemIndex(int index)
		{
			if (!(index >= 0 && index < items.af()))
			{
				throw new ipw80dh(232, "Invalid array index.");
			}
		}
		
		private ipw80bs GetItem(int index)
		{
			CheckItemIndex(index);
			return (ipw80bs) items.e(index);
		}
		
		public void f(int format)
		{
			if (format == 0 || format == 1)
			a4 = format;
			else
			{
				throw new ipw80dh(202, "Invalid value for ValueFormat.");
			}
		}
		
		public int h()
		{
			return a4;
		}


        /// <summary>
        /// When setting.a() is true the current value is returned as text; otherwise setting.b() is
        /// stored. GetPropertyCount always returns a count, and unknown settings go to the base
        /// class.
        /// </summary>
        protected internal override String cf(ipw80an setting)
        {
            if (setting.a("ValueFormat"))
            {
                if (setting.a())
                    return "" + h();
                f(setting.b());
            }
            else if (setting.a("GetPropertyCount"))
            {
                return "" + CountProperties(setting.f());
            }
            else if (setting.a("MaxItems"))
            {
                if (setting.a())
                    return "" + maxItems;
                maxItems = setting.b();
            }
            else
            {
                return base.cf(setting);
            }
            return ipw80fk.eo;
        }
        
        
        /// <summary>
        /// item[0]/category counts the category children of item 0; any attribute part is ignored.
        /// </summary>
        private String CountProperties(String path)
        {
            String[] parts = SplitPropertyPath(path);
            ipw80bs node = FindNode(parts[0]);
            return node.y(parts[1]);
        }
        
        /// <summary>
        /// item[1]/source@url gives item[1], source and url; title gives channel, title and an
        /// empty attribute. A path with no slash or a slash at position 0 is a channel property
        /// with the whole path as its name.
        /// </summary>
        private String[] SplitPropertyPath(String path)
        {
            String[] parts = new String[3];
            int position = path.IndexOf("/");
            bool flag = position > 0;
            if (!flag)
            {
                parts[0] = "channel";
                position = 0;
            }
            else
            {
                flag = position <= 0;
                if (!flag)
                {
                    parts[0] = ipw80fa.a(path, 0, position);
                    path = ipw80fa.a(path, position + 1);
                }
            }
            position = path.IndexOf("@");
            flag = position >= 0;
            if (!flag)
            {
                parts[1] = path;
                parts[2] = "";
            }
            else
            {
                parts[1] = ipw80fa.a(path, 0, position);
                parts[2] = ipw80fa.a(path, position + 1);
            }
            return parts;
        }
        
        
        /// <summary>
        /// image/url becomes channel/image/url, which splits into node channel and property
        /// image/url, the name ipw80bs stored for url inside image.
        /// </summary>
        public String j(String name)
		{
			bool flag = !name.ToLower().StartsWith("image") && !name.ToLower().StartsWith("textinput");
			if (!flag)
				name = "channel/" + name;
			String[] parts = SplitPropertyPath(name);
			ipw80bs node = this.FindNode(parts[0]);
			ipw80bs property = node.z(parts[1]);
			flag = property == null;
			if (flag)
				throw new ipw80dh(233, "Invalid property name (" + name + ").");
			
			// A missing property or attribute raises 233 rather than yielding an empty value.
			flag = parts[2].Length > 0;
			if (flag)
			{
				String attributeValue = property.w(parts[2]);
				flag = attributeValue == null;
				if (flag)
					throw new ipw80dh(233, "Invalid attribute name (" + name + ").");
				
				return attributeValue;
			}
			
			return property.aa();
		}
		
		/// <summary>
		/// Only existing properties can be set; a missing one raises 233, though a missing
		/// attribute on it is added.
		/// </summary>
		public void a(String name, String value)
		{
			bool flag = !name.ToLower().StartsWith("image") && !name.ToLower().StartsWith("textinput");
			if (!flag)
				name = "channel/" + name;
			String[] parts = SplitPropertyPath(name);
			ipw80bs node = this.FindNode(parts[0]);
			ipw80bs property = node.z(parts[1]);
			flag = property == null;
			if (flag)
				throw new ipw80dh(233, "Invalid property name (" + name + ").");
			
			flag = parts[2].Length > 0;
			if (flag)
			{
				property.b(parts[2], value);
			}
			else
			{
				property.x(value);
			}
			
			modified = true;
		}
		
		/// <summary>
		/// Caches base.a4() decoded as text after by(url), without reparsing the model.
		/// </summary>
		public void l(String url)
		{
			by(url);
			rssData = ((ipw80fk) this).q.a(base.a4());
		}
		
        /// <summary>
        /// The encoded current XML is handed to b before base.o(url).
        /// </summary>
        public  void o(String url)
        {
            b(((ipw80fk)this).q.b(f()));
            base.o(url);
            rssData = ((ipw80fk)this).q.a(base.a4());
        }
		
		/// <summary>
		/// Parses the same bytes after l, replacing the current channel and items.
		/// </summary>
		public void g(String url)
		{
			l(url);
			LoadBytes(base.a4());
		}
		
		public void a(String title, String description, String link)
		{
			a(0, title, description, link);
		}
		
		/// <summary>
		/// With three items, 0 to 2 pass and 3 is rejected; with no items any non-negative index
		/// passes. The new item holds title, description and link children.
		/// </summary>
		public  void a(int index, String title, String description, String link)
        {
			if (!(index >= 0 && (g() <= 0 || index < g())))
			{
				throw new ipw80dh(202, "Index must be between 0 and ItemCount.");
			}
			
			ipw80bs item = new ipw80bs("item", ipw80fk.eo);
			item.Add(new ipw80bs(ItemTitle, title));
			item.Add(new ipw80bs(ItemDescription, description));
			item.Add(new ipw80bs(ItemLink, link));
			
			items.bq(item , (index));
			modified = true;
		}
		
		/// <summary>
		/// BuildXml writes each stored attribute as an xmlns or xmlns:prefix declaration on the rss
		/// element.
		/// </summary>
		public void b(String attributeName, String attributeValue)
		{
			channelAttributes.Add(new ipw80ef(attributeValue, attributeName));
			modified = true;
		}
		
		/// <summary>
		/// Empty document: version index 3, no items or attributes, ValueFormat 0.
		/// </summary>
		public  void r()
        {
			channel.bf();
			items.Clear();
			rssData = ipw80fk.eo;
			rssVersion = 3;
			channelAttributes.Clear();
			
			xmlParser.ar();
			xmlParser.d(true);
			
			modified = false;
			
			f(0);

            rssHelper.c();
		}
		
		public String i(String name)
		{
			return rssHelper.e(name);
		}
		
		public void h(String name)
		{
			rssHelper.d(name);
		}
		
		/// <summary>
		/// Reads the whole file in 1024-byte chunks before parsing; IOException becomes error 305.
		/// </summary>
		public void k(String fileName)
		{
			try
			{
				nsoftware.core.j2cs.ipw80o input = new nsoftware.core.j2cs.ipw80o(fileName);
				
				ipw80a6 buffer = new ipw80a6();
				byte[] chunk = new byte[1024];
				int count = 0;
				while ((count = input.t(chunk)) > 0)
					buffer.c(chunk, 0, count);
				input.b6();
				
				this.LoadBytes(buffer.f());
			}
			catch (System.IO.IOException)
			{
				throw new ipw80dh(305, "Can't read from file \"" + fileName + "\".");
			}
		}
		
		/// <summary>
		/// Writes f(), so pending changes are built first; IOException becomes error 304.
		/// </summary>
		public void m(String fileName)
		{
			try
			{
				nsoftware.core.j2cs.ipw80p output = new nsoftware.core.j2cs.ipw80p(fileName);
				output.bb(((ipw80fk) this).q.b(f()));
				output.b6();
			}
			catch (System.IO.IOException)
			{
				throw new ipw80dh(304, "Can't write to file \"" + fileName + "\".");
			}
		}
		
		/// <summary>
		/// item[n] needs [ at index 4 and a ] after at least one digit: item[2] gives 2, while item
		/// or item[] raise 232. Other names raise 233.
		/// </summary>
		private ipw80bs FindNode(String nodeName)
		{
			bool flag = ipw80fa.b(nodeName, "channel");
			if (flag)
			{
				return channel;
			}
			
			flag = nodeName.ToLower().StartsWith("item");
			if (flag)
			{
				int position = nodeName.IndexOf("[") == 4?nodeName.IndexOf("]"):-1;
				if (position > 5)
				{
					position = System.Int32.Parse(ipw80fa.a(nodeName, 5, position));
				}
				else
				{
					throw new ipw80dh(232, "Invalid array index.");
				}
				return (ipw80bs) items.c(position);
			}
			
			throw new ipw80dh(233, "Invalid property name (" + nodeName + ").");
		}
		
		private void  BuildXml()
		{
			// With rssVersion 3 the tag opens as <rss version="2.0".
			String versionAttribute = rssVersion != 0?"version=\"" + RssVersions[rssVersion] + "\"":"";
			
			// An empty channel.d() value is filled with a fixed default through channel.o.
			if (channel.d().Equals(""))
				channel.o("IP*Works! Version 7.0 RSS Component");
			
			nsoftware.core.j2cs.ipw80a output = new nsoftware.core.j2cs.ipw80a("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<rss " + versionAttribute);
			for (int index = 0; index < channelAttributes.af(); index++)
			{
				ipw80ef attribute = c(index);
				output.a(" xmlns");
				bool hasPrefix = attribute.b().Length > 0;
				if (hasPrefix){
					output.a(":");
					output.a(attribute.b());
				}
				output.a("=\"");
				output.a(attribute.a());
				output.a("\"");
			}
			output.a(">\r\n");

			channel.c(output);
			channel.g(output);
			channel.b(output);
			channel.a(output);
			
			// Each item gets the current ValueFormat just before it is written.
			for (int index = 0; index < items.af(); index++)
			{
				((ipw80bs) items.c(index)).a(h());
				((ipw80bs) items.c(index)).e(output);
			}
			channel.d(output);
			
			output.a("");
			rssData = output.b();
			// Cleared only after a successful build, so f() reuses rssData until the next change.
			modified = false;
		}
		
		private void  LoadBytes(byte[] data)
		{
			if (ipw80a6.b(data, Utf8Bom))
				this.LoadXml(((ipw80fk) this).q.a(data, Utf8Bom.Length, data.Length - Utf8Bom.Length));
			else
				this.LoadXml(((ipw80fk) this).q.a(data));
		}
		
		private void  LoadXml(String xml)
        {
			// Resetting first drops everything from the previous document.
			r();
			rssData = xml;
			xmlParser.q(xml);
			ParseDocument();
		}
		
		private void  ParseDocument()
		{
			channel.bf();
			items.Clear();
			rssVersion = 3;
			
			xmlParser.h("/");
			channelAttributes = xmlParser.ac();
			// The last matching RssVersions entry wins; an unknown version leaves index 3.
			String version = xmlParser.o("version");
			for (int index = 0; index < RssVersions.Length; index++)
			{
				bool differs = !RssVersions[index].Equals(version);
				if (!differs)
				{
					rssVersion = index;
				}
			}
			
			ParseChildren(null);
			modified = false;
		}
		
		/// <summary>
		/// channel loads its name and attributes, then recurses with itself as parent. image and
		/// textInput add no node but recurse, so their children land in channel under prefixed
		/// names. An item is always filled but stored only under maxItems. Any other element
		/// becomes a leaf with its children's text, added to parent or dropped at the root.
		/// </summary>
		private void  ParseChildren(ipw80bs parent)
		{
			for (int index = 1; index <= xmlParser.t().af(); index++)
			{
				xmlParser.h("[" + index + "]");
				String elementName = xmlParser.at();
				ipw80bs node = null;
				bool matches = ipw80fa.b(elementName, "channel");
				if (matches)
				{
					channel.a(xmlParser, false);
					this.ParseChildren(channel);
				}
				else
				{
					matches = ipw80fa.b(elementName, "image");
					if (matches)
					{
						this.ParseChildren(channel);
					}
					else
					{
						matches = ipw80fa.b(elementName, "textInput");
						if (matches)
						{
							this.ParseChildren(channel);
						}
						else
						{
							matches = ipw80fa.b(elementName, "item");
							if (matches)
							{
								node = new ipw80be(xmlParser, false);
								matches = this.maxItems == -1 || items.af() < this.maxItems;
								if (matches)
								{
									items.Add(node);
								}
								this.ParseChildren(node);
							}
							else
							{
								node = new ipw80bs(xmlParser, true);
								matches = parent != null;
								if (matches)
									parent.Add(node);
							}
						}
					}
				}
				// Returning with .. after each child keeps the index loop on the parent element.
				xmlParser.h("..");
			}
		}
		
		/// <summary>
		/// Each override below forwards to the ipw80c8 owner and does nothing without one; cy runs
		/// the base handler first.
		/// </summary>
		public override  void cw(int code, String text)
		{
			if (events != null)
				events.a(code, text);
		}
		
		/// <summary>
		/// The fourth argument is not forwarded.
		/// </summary>
		public override  void cx(String text, int code, String description, String extra)
		{
			if (events != null)
			{
				events.a(text, code, description);
			}
		}
		
		public override  void cy(int code, String text)
		{
			base.cy(code, text);
			if (events != null)
			{
				events.b(code, text);
			}
		}
		
		public override  void ch(int connection)
		{
			if (events != null)
				events.a(connection);
		}
		
		/// <summary>
		/// Also passes the value ((ipw80fp)this).n[connection] gives for position.
		/// </summary>
		public override  void ci(int connection, long position, byte[] data)
		{
			if (events != null)
				events.a(connection, position, ((ipw80fp) this).n[connection].a(position), data);
		}
		
		public override  void cj(int connection)
		{
			if (events != null)
				events.b(connection);
		}
		
		public override  void ck(int connection, String text)
		{
			if (events != null)
				events.c(connection, text);
		}

        public override void b1(String name, String value)
        {
            if (events != null)
                events.a(name, value);
        }

        public override void b0(String name, bool[] flags)
        {
            if (events != null)
                events.a(name, flags);
        }

        public override void b2(String first, String second, String third, String fourth, String fifth, bool flag)
        {
            if (events != null)
                events.a(first, second, third, fourth, fifth, flag);
        }

        public override void bz(String name, int code, String text)
        {
            if (events != null)
                events.b(name, code, text);
        }

        /// <summary>
        /// These helpers have no base counterpart and likewise do nothing without an ipw80c8 owner.
        /// </summary>
        public void e(String name, String value)
        {
            if (events != null)
            {
                events.b(name, value);
            }
        }

        public void f(int code, String value1, String value2, String value3, String value4, String value5, String value6, String value7, String value8, String value9)
        {
            if (events != null)
            {
                events.a(code, value1, value2, value3, value4, value5, value6, value7, value8, value9);
            }
        }
    }
}
