/*
 * Models one XML element as a named node with text, an attribute list in agf and child nodes held
 * in its base collection, and writes it back out as markup. A node is built from a name and value,
 * or read from an ipw80eg parser positioned on an element. Lookups and updates take paths such as
 * name, name[n] or name@attribute. Writing runs c for the open tag, g for the text and each
 * child's e, and d for the close tag; e clears the age flag that c(path, value) sets.
 */
namespace nsoftware.core
{
	using System;
	using nsoftware.core.j2cs;
	
	internal class ipw80bs:nsoftware.core.j2cs.ipw80c, System.ICloneable
    {
        private String elementName = "";
        private String elementValue = "";
		/// <summary>
		/// Set by c(String, String) and cleared by e and bf; ipw80l rebuilds its XML when any item
		/// has this flag set.
		/// </summary>
		internal bool age = false;
		internal nsoftware.core.j2cs.ipw80c agf = new nsoftware.core.j2cs.ipw80c();
		internal nsoftware.core.j2cs.ipw80c agg = new nsoftware.core.j2cs.ipw80c();

		/// <summary>
		/// Zero makes g escape the element text; any other value writes the text unchanged.
		/// </summary>
		public int agh = 0;

		public ipw80bs(String name, String value)
        {
			elementName = name;
			elementValue = value;
		}
		
		public ipw80bs(ipw80eg parser, bool includeChildren)
        {
			a(parser, includeChildren);
		}
		
		protected internal void  a(ipw80eg parser, bool includeChildren)
		{
			// Elements whose parser.s() is image or textInput, ignoring case, get that prefix: url
			// becomes image/url. ipw80l looks properties up under this name, and the writers below
			// skip such elements.
			elementName = parser.at();
			
			bool flag = parser.s().ToLower().Equals("image");
			if (flag)
				elementName = "image/" + elementName;
			else
			{
				flag = parser.s().ToLower().Equals("textinput");
				if (flag)
					elementName = "textInput/" + elementName;
			}
			
			agf = parser.aq();
			
			// The value is the element's own text followed, when includeChildren is set, by each
			// child's text in order; every step into [index] is undone with .. so the parser ends
			// back on this element.
			nsoftware.core.j2cs.ipw80a text = new nsoftware.core.j2cs.ipw80a();
			text.a(parser.ab());
			flag = includeChildren;
			if (flag)
			{
				for (int index = 1; index <= parser.t().af(); index++)
				{
					parser.h("[" + index + "]");
					text.a(parser.q());
					parser.h("..");
				}
			}
			
			elementValue = text.b();
		}
		
		private static String[] SplitOn(String text, String separators)
        {
			
			return text.Split(separators.ToCharArray());
		}
		
		/// <summary>
		/// Counts children whose name matches exactly and returns the count as text, e.g. 2 for two
		/// category children.
		/// </summary>
		public String y(String name)
        {
			int count = 0;
			for (int index = 0; index < af(); index++)
			{
				ipw80bs child = this.b(index);
				bool matches = child.ac().Equals(name);
				if (matches)
					count++;
			}
			
			return "" + count;
		}
		
		/// <summary>
		/// source@url names child source and its attribute url. Returns ipw80ch.c when no child
		/// matches, and null when the attribute is missing.
		/// </summary>
		public String aa(String path)
        {
			String[] parts = SplitOn(path, "@");
			ipw80bs child = this.z(parts[0]);
			bool found = child != null;
			if (!found)
                return ipw80ch.c;
			
			found = parts.Length > 1;
			if (found)
				return child.w(parts[1]);
			
			return child.aa();
		}
		
		/// <summary>
		/// Unlike lookup, a missing child is created empty and appended, so repeated calls with one
		/// path update the same child.
		/// </summary>
		public void c(String path, String value)
        {
			String[] parts = SplitOn(path, "@");
			ipw80bs child = this.z(parts[0]);
			bool missing = child == null;
			if (missing)
			{
				child = new ipw80bs(parts[0], "");
				Add(child);
			}
			
			missing = parts.Length > 1;
			if (missing)
			{
				child.b(parts[1], value);
			}
			else
			{
				child.x(value);
			}
			
			age = true;
		}
		
		public String ac()
        {
			return elementName;
		}
		
		public String aa()
        {
			return elementValue;
		}
		
		public void  x(String value)
        {
			elementValue = value;
		}
		
		public String w(String name)
        {
			ipw80o attribute = this.FindAttribute(name);
			return attribute != null ? attribute.aon : null;
		}
		
		private ipw80o FindAttribute(String name)
        {
			
			for (int index = 0; index < agf.af(); index++)
				if (((ipw80o) agf.c(index)).d().Equals(name))
					return (ipw80o) agf.c(index);
			
			return null;
		}
		
		/// <summary>
		/// Adds the attribute when absent, otherwise overwrites its value, so attribute names stay
		/// unique.
		/// </summary>
		public void b(String name, String value)
        {
			ipw80o attribute = this.FindAttribute(name);
			if (attribute == null)
			{
				agf.Add(attribute = new ipw80o());
				attribute.aok = name;
			}
			attribute.aon = value;
		}
		
		public ipw80bs b(int index)
        {
			
			return (ipw80bs) c(index);
		}
		
		/// <summary>
		/// An exact name match wins. For a name ending in ], the bracketed number is an offset from
		/// the first child whose name is a prefix of it: with children title, category, category,
		/// category[1] gives index 1 + 1 = 2.
		/// </summary>
		public ipw80bs z(String name)
        {
			for (int index = 0; index < af(); index++)
			{
				ipw80bs child = b(index);
				bool matches = child.ac().Equals(name);
				if (matches)
					return child;
				
                if (name.StartsWith(child.ac()) && name.EndsWith("]"))
					return b(index + System.Int32.Parse(ipw80fa.a(name, name.IndexOf("[") + 1, name.Length - 1)));
			}
			
			return null;
		}
		
		/// <summary>
		/// An element with text ends the tag with &gt; so the text follows directly; one with only
		/// children adds a line break; an empty one is self-closing.
		/// </summary>
		public void c(nsoftware.core.j2cs.ipw80a output)
		{
			
			bool skip = elementName.StartsWith("image/") || elementName.ToLower().StartsWith("textinput/");
			if (skip)
				return ;
			
			output.a("<" + elementName);
			f(output);
			skip = ab();
			if (skip){
				output.a(elementValue.Length > 0?">":">\r\n");
			}
			else{
				output.a("/>\r\n");
			}
		}
		
		public bool ab()
        {
			return elementValue.Length > 0 || af() > 0;
		}
		
		public void f(nsoftware.core.j2cs.ipw80a output)
        {
			for (int index = 0; index < agf.af(); index++)
			{
				ipw80o attribute = (ipw80o) agf.c(index);
				output.a(" ");
				bool hasPrefix = attribute.aom.Length > 0;
				if (hasPrefix)
					output.a(attribute.aom + ":");
				output.a(attribute.aok + "=\"" + Escape(attribute.aon, true) + "\"");
			}
		}
		
		public void d(nsoftware.core.j2cs.ipw80a output)
		{
			
			bool skip = elementName.StartsWith("image/") || elementName.ToLower().StartsWith("textinput/");
			if (skip)
				return ;
			
			skip = ab();
			if (skip)
				output.a("</" + elementName + ">\r\n");
		}
		
		public void g(nsoftware.core.j2cs.ipw80a output)
		{
			
			bool skip = elementName.StartsWith("image/") || elementName.ToLower().StartsWith("textinput/");
			if (skip)
				return ;
			
			skip = ab();
			if (skip)
			{
				output.a(this.agh == 0?Escape(elementValue, false):elementValue);
				for (int index = 0; index < af(); index++)
					b(index).e(output);
			}
		}
		
		public void a(int format)
        {
			agh = format;
		}
		
		/// <summary>
		/// &amp;, &lt; and &gt; are always replaced, the double quote only in attributes: a&lt;"b
		/// becomes a&amp;lt;"b as text and a&amp;lt;&amp;quot;b as an attribute.
		/// </summary>
		private static String Escape(String text, bool inAttribute)
        {
			nsoftware.core.j2cs.ipw80a result = new nsoftware.core.j2cs.ipw80a();
			for (int index = 0; index < text.Length; index++)
			{
				char current = text[index];
				switch (current)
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
						bool quote = inAttribute;
						if (quote)
							result.a("&quot;");
						else
							result.a(current);
						break;
					
					default: 
						result.a(current);
						break;
					
				}
			}
			return result.b();
		}
		
		public void e(nsoftware.core.j2cs.ipw80a output)
		{
			c(output);
			g(output);
			d(output);
			age = false;
		}
		
		/// <summary>
		/// Clears children, both attribute lists and the text; the name is kept unless it is item.
		/// </summary>
		public virtual void  bf()
        {
			Clear();
			agf.Clear();
			agg.Clear();
			if (elementName.Equals("item"))
			{
				elementName = "";
			}
			
			elementValue = "";
			age = false;
		}
		
		public override Object Clone()
		{
			return base.Clone();
		}
	}
}
