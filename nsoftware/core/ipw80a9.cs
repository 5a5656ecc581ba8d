/*
 * Reads OPML text and reports what it finds to a listener. d loads the text into an ipw80eg
 * parser, and parse() then checks that the root element is opml. It sends each child of head to
 * the listener as a name/value pair, then walks every outline under body depth-first. For each
 * outline it reports the known attributes, the names of any others joined by commas, and a level
 * that is 0 at the top and one more for each nesting step. e passes a path query straight through
 * to the parser.
 */
using System;
using nsoftware.core;

namespace nsoftware.core {
	internal class ipw80a9 : ipw80cn{
		private ipw80eg parser = null;
		private ipw80ep listener = null;

		public ipw80a9(object owner, object context) : base(context)
		{
			// Any other owner leaves listener null, so parsing still runs but both a methods
			// report nothing.
			if (owner is ipw80ep) listener = (ipw80ep)owner;
			parser = new ipw80eg(null, context);
		}		

		public void d(string text)
		{
			reset(); 
			parser.d(true);
			parser.r(text);
			parse();
		}

		public string e(string path)
		{
			return parser.o(path);
		}

		public void c()
		{
			reset();
		}

		private void reset()
		{
			parser.ak();
			parser.d(true);
			parser.f(true);
		}

		private void parse()
		{
			parser.h("/");
			// A root element not named opml fails with error 800 before anything reaches the
			// listener.
			if (!isElement("opml"))
			{
				throw new ipw80dh(800, "Missing OPML root element.");
			}

			// head and body are each optional and skipped when absent; head is read first, so its
			// pairs reach the listener before any outline.
			if(parser.f("head"))
			{
				parser.h("head");
				nsoftware.core.j2cs.ipw80c children = parser.t();
				for (int i = 0; i < children.af(); i++)
				{
					ipw80bb child = (ipw80bb)children.e(i);
					a(child.e(), child.b());
				}
				parser.h("..");
			}

			if(parser.f("body"))
			{
				parser.h("body");

				// The "[i]" indexes start at 1, so i runs from 1 to the child count inclusive;
				// children that are not outline elements are entered and left without a report.
				for (int i = 1; i <= parser.t().af(); i++)
				{
					parser.h("[" + i + "]");
					if (isElement("outline"))
					{
						parseOutline(0);
					}
					parser.h("..");
				}

				parser.h("..");
			}			
		}

		private void parseOutline(int level)
		{
			nsoftware.core.j2cs.ipw80a otherAttributes = new nsoftware.core.j2cs.ipw80a();

			// An attribute missing from the element is reported as ipw80fk.eo.
			string text = ipw80fk.eo;
			string type = ipw80fk.eo;
			string title = ipw80fk.eo;
			string url = ipw80fk.eo;
			string xmlUrl = ipw80fk.eo;
			string htmlUrl = ipw80fk.eo;
			string created = ipw80fk.eo;
			string description = ipw80fk.eo;

			for (int i = 0; i < parser.ang.af(); i++)
			{
				ipw80o attribute = (ipw80o)parser.ang.c(i);
				if (attribute.d().Equals("text"))
				{
					text = attribute.b();
				}
				else if (attribute.d().Equals("type"))
				{
					type = attribute.b();
				}
				else if (attribute.d().Equals("title"))
				{
					title = attribute.b();
				}
				else if (attribute.d().Equals("url"))
				{
					url = attribute.b();
				}
				else if (attribute.d().Equals("xmlUrl"))
				{
					xmlUrl = attribute.b();
				}
				else if (attribute.d().Equals("htmlUrl"))
				{
					htmlUrl = attribute.b();
				}
				else if (attribute.d().Equals("created"))
				{
					created = attribute.b();
				}
				else if (attribute.d().Equals("description"))
				{
					description = attribute.b();
				}
				else
				{
					// Attributes outside the eight handled names contribute only their names to
					// otherAttributes, with ',' between them.
					if (otherAttributes.a() > 0)
						otherAttributes.a(",");
					otherAttributes.a(attribute.d());
				}
				
			}

			// The outline is reported before its children, so a parent always reaches the listener
			// ahead of its nested outlines.
			a(level, text, type, title, url, xmlUrl, htmlUrl, created, description, otherAttributes.b());

			for (int i = 1; i <= parser.t().af(); i++)
			{
				parser.h("[" + i + "]");
				// A nested outline gets level + 1, so an outline inside a top-level one is
				// reported with level 1.
				if (isElement("outline")) parseOutline(level + 1);
				parser.h("..");
			}		
		}
 
		private bool isElement(string name)
		{
			return parser.at().Equals(name);
		}

		protected internal void a(string name, string value)
		{
			if (listener != null)
			{
				listener.e(name, value);
			}
		}

		protected internal void a(int level, string text, string type, string title, string url, string xmlUrl, string htmlUrl, string created, string description, string otherAttributes)
		{
			if (listener != null)
			{
				listener.f(level, text, type, title, url, xmlUrl, htmlUrl, created, description, otherAttributes);
			}
		}
	}
}
