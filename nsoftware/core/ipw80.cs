/*
 * Builds an in-memory XML element tree and answers slash-separated, XPath-like path queries
 * against it. XmlElementNode holds one element's name parts, its XmlAttr attributes, its
 * XmlNamespaceDecl declarations and its child elements. SelectNode resolves one path step per call
 * and then continues from the chosen child, using LookupNamespace to turn a prefix into a URI and
 * FindByName to reach same-named sibling groups. AddChild, InsertChildAt, SetChildAt and
 * RemoveChildAt must all be used to change children, because each keeps children, the three
 * child-name lists and the childrenByName groups aligned.
 */
#pragma warning disable 108, 162
using System;
using System.Collections;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using nsoftware.core.j2cs;
namespace nsoftware.core {
    /// <summary>
    /// One attribute with its local name, namespace URI, prefix and value; every field starts as an
    /// empty string unless the four-argument constructor sets it.
    /// </summary>
    internal class XmlAttr : ICloneable {
        internal string name = "";
        internal string namespaceUri = "";
        internal string prefix = "";
        internal string value = "";
        public XmlAttr(string name, string namespaceUri, string prefix, string value) {
            this.name = name;
            this.namespaceUri = namespaceUri;
            this.prefix = prefix;
            this.value = value;
        }
        public XmlAttr() {

        }
        public string GetName() {
            return name;

        }
        public string GetNamespace() {
            return namespaceUri;

        }
        public string GetPrefix() {
            return prefix;

        }
        public string GetValue() {
            return value;

        }
        /// <summary>
        /// Compared with a string, only the local name counts. Compared with another XmlAttr,
        /// namespace URI and name count, while prefix and value are ignored. Any other object falls
        /// back to reference equality.
        /// </summary>
        public override bool Equals(Object o) {
            if (o is string) {
                string tryStr = (string)o;
                // When the string has a colon after its first character, prefix plus colon is put
                // in front of both sides, so the result is still true only when tryStr equals name
                // exactly.
                if (tryStr.IndexOf(":") > 0)
                    return ((prefix + ":" + tryStr).Equals((prefix + ":" + name)));
                else
                    return tryStr.Equals(name);
            }
            if (o is XmlAttr) {
                XmlAttr cmp = (XmlAttr)o;
                return namespaceUri.Equals(cmp.namespaceUri) && name.Equals(cmp.name);
            }
            return base.Equals(o);
        }
        public override String ToString() {

            ipw80a sb = new ipw80a();
            if (!prefix.Length.Equals(0)) {
                sb.a(prefix + ":");
            }
            // Picks the quote character: a double quote found after the first character of value
            // switches to single quotes. For example, value a"b with name x gives x='a"b'.
            char quo = value.IndexOf("\"") > 0 ? '\'' : '"';
            sb.a(name + "=" + quo + value + quo);
            return sb.b();
        }
        /// <summary>
        /// Hashes the same two fields that Equals compares for XmlAttr, so attributes that are
        /// equal have equal hash codes; a null field hashes as an empty string.
        /// </summary>
        public override int GetHashCode() {
            return (namespaceUri ?? "").GetHashCode() ^ (name ?? "").GetHashCode();
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field is a string, so the copy is
        /// independent.
        /// </summary>
        public Object Clone() {
            return MemberwiseClone();
        }
    }
    /// <summary>
    /// One element in the tree. Its children live in children, alongside the parallel
    /// childTagNames, childFullNames and childLocalNames entries at the same index, and in
    /// childrenByName, which groups the children by fullName in document order.
    /// </summary>
    internal class XmlElementNode : ICloneable {
        internal XmlElementNode parent;
        internal string prefix;
        internal string namespaceUri;
        internal string tagName;
        internal string localName;
        internal string fullName;
        /// <summary>
        /// Holds XmlNamespaceDecl entries, which LookupNamespace reads.
        /// </summary>
        internal ipw80c namespaces = new ipw80c();
        /// <summary>
        /// Holds XmlAttr entries, which HasAttribute reads.
        /// </summary>
        internal ipw80c attributes = new ipw80c();
        internal int startPosition = 0;
        internal ipw80c children = new ipw80c();
        internal ipw80c childTagNames = new ipw80c();
        internal ipw80c childLocalNames = new ipw80c();
        internal ipw80c childFullNames = new ipw80c();
        /// <summary>
        /// Keyed by a child's fullName; each value is the ipw80c group of children sharing that
        /// name, which positional predicates such as [2] and last() index into.
        /// </summary>
        internal Hashtable childrenByName = new Hashtable();
        internal int startLength = 0;
        internal int endPosition = 0;
        internal int endLength = 0;
        internal ipw80a text = new ipw80a();

        public XmlElementNode() {

        }

        public XmlElementNode(XmlElementNode parent, string namespaceUri, string tagName, string prefix, string localName, ipw80c attributes, ipw80c namespaces, int startPosition, int endPosition) {
            this.parent = parent;
            this.namespaceUri = namespaceUri;
            this.tagName = tagName;
            this.prefix = prefix;
            this.localName = localName;
            // fullName joins the URI and the local name with exactly one slash. For example, urn:a
            // and item give urn:a/item, and an empty URI gives /item.
            if (!namespaceUri.EndsWith("/")) {
                fullName = namespaceUri + "/" + localName;
            }
            else {
                fullName = namespaceUri + localName;
            }
            this.attributes = attributes;
            this.namespaces = namespaces;
            this.startPosition = startPosition;
            this.endPosition = endPosition;
        }

        public string GetLocalName() {
            return localName;

        }
        public string GetNamespace() {
            return namespaceUri;

        }
        public string GetPrefix() {
            return prefix;

        }
        public int GetChildCount() {
            return children.af();

        }
        /// <summary>
        /// Scans the childrenByName keys and returns the first group whose key matches name, or
        /// whose first child's tagName or localName matches name. It returns null when nothing
        /// matches, and callers create a new group in that case.
        /// </summary>
        private ipw80c FindByName(string name) {
            IEnumerator e = ipw80b.a(childrenByName);
            while (e.MoveNext()) {

                String k = (String)e.Current;
                if (k.Equals(name) || GetChild(k).tagName.Equals(name) || GetChild(k).localName.Equals(name))
                    return (ipw80c)ipw80b.a(childrenByName, k);
            }
            return null;
        }
        /// <summary>
        /// Matches a local declaration by prefix or by URI, then asks the parent chain, and returns
        /// an empty string at the root when nothing matches.
        /// </summary>
        public string LookupNamespace(string prefixName) {
            for (int i = 0; i < namespaces.af(); i++) {
                XmlNamespaceDecl b = (XmlNamespaceDecl)namespaces.e(i);
                if (b.GetPrefix().Equals(prefixName) || b.GetUri().Equals(prefixName))
                    return b.GetUri();
            }
            return (parent != null) ? parent.LookupNamespace(prefixName) : "";
        }
        /// <summary>
        /// Splits the path on slashes and resolves it from this node, always looking among the
        /// children rather than at this node itself.
        /// </summary>
        public XmlElementNode SelectNode(string path) {
            return SelectNode(new j2cs.ipw80g(path, "/"));
        }
        public XmlElementNode SelectNode(j2cs.ipw80g path) {
            return SelectNode(path, false);
        }
        /// <summary>
        /// Handles one step, tmpPart, per call. When matchSelf is true, the step is checked against
        /// this node instead of being searched among its children, and a failed check returns null.
        /// </summary>
        public XmlElementNode SelectNode(j2cs.ipw80g path, bool matchSelf) {
            XmlElementNode child = null;

            string tmpPart = path.b();
            // The . step stays on this node and the .. step moves to the parent, which is null at
            // the root.
            if (tmpPart.Equals(".")) {
                child = this;
            }
            else if (tmpPart.Equals("..")) {
                child = parent;
            }
            else {
                int i = 0;
                int j = 0;
                string attrib = "";

                // A bracketed predicate such as item[2] or item[@id='x'] is split off, so attrib
                // gets the text between the brackets and tmpPart keeps the name before the opening
                // bracket.
                if ((i = tmpPart.IndexOf("[")) > -1) {

                    j = tmpPart.IndexOf("]", i);
                    attrib = ipw80fa.a(tmpPart, i + 1, j).Trim();
                    tmpPart = ipw80fa.a(tmpPart, 0, i).Trim();
                }
                //check for namespace


                string nameSpace = "";
                // A prefix must resolve through LookupNamespace; an unknown prefix makes the whole
                // lookup return null.
                if ((i = tmpPart.IndexOf(":")) != -1) {

                    nameSpace = LookupNamespace(ipw80fa.a(tmpPart, 0, i).Trim());
                    if (matchSelf && !nameSpace.Equals(namespaceUri)) {
                        return null;
                    }
                    if (nameSpace.Length.Equals(0)) {
                        return null;
                    }
                    tmpPart = ipw80fa.a(tmpPart, i + 1).Trim();
                }
                //if nameSpace and property then form new property name 
                if (tmpPart.Length > 0 && nameSpace.Length > 0) {
                    if (!nameSpace.EndsWith("/"))
                        tmpPart = nameSpace + "/" + tmpPart;
                    else
                        tmpPart = nameSpace + tmpPart;
                    if (matchSelf && tmpPart.Length > 0 && !tmpPart.Equals(fullName)) {
                        return null;
                    }
                }
                //now lets find our child


                if (attrib.Length > 0) {



                    // An empty name with a predicate, as in [3], indexes all children; otherwise
                    // only the group for that name is used.
                    ipw80c col = null;
                    if (tmpPart.Length.Equals(0)) {
                        col = children;
                    }
                    else {
                        col = FindByName(tmpPart);
                    }
                    if (col == null)
                        return null;

                    // Positions are 1-based, so [1] gives index 0. A position outside the group
                    // returns null.
                    if (IsNumber(attrib)) {

                        int numb = ParseNumber(attrib) - 1;
                        if ((numb < 0) || (numb >= col.af()))
                            return null;
                        if (!matchSelf) {
                            child = (XmlElementNode)col.c(numb);
                        }
                        else {
                            // When checking this node itself, only position 1 can match.
                            if (numb != 0)
                                return null;
                        }
                    }
                    else if (attrib.StartsWith("@")) {

                        string aname = "";
                        string avalue = "";
                        if ((i = attrib.IndexOf("=", 1)) > 1) {

                            aname = ipw80fa.a(attrib, 1, i).Trim();
                            //check for ' or " arround value
                            i++;
                            j = attrib.Length - 1;
                            char test = attrib[j];
                            // When the predicate ends in a quote, repeated copies of that quote
                            // are skipped at both ends of the value. For example, @id='x' gives
                            // aname id and avalue x.
                            if (test == '"' || test == '\'') {
                                while (i < j && attrib[i] == test)
                                    i++;
                                test = attrib[j];
                                while (j >= i && attrib[j] == test)
                                    j--;
                            }
                            avalue = ipw80fa.a(attrib, i, j + 1).Trim();
                        }
                        else {
                            aname = ipw80fa.a(attrib, 1).Trim();
                            avalue = null;
                        }
                        if (!matchSelf) {

                            for (int k = 0; k < col.af(); k++) {
                                XmlElementNode tmp = (XmlElementNode)col.c(k);
                                if (tmp.HasAttribute(aname, avalue)) {
                                    child = tmp;
                                    break;
                                }
                            }
                        }
                        else {
                            if (!this.HasAttribute(aname, avalue))
                                return null;
                        }
                    }
                    else if (attrib.StartsWith("last()")) {
                        if ((i = attrib.IndexOf("-")) > -1) {

                            String nubStr = ipw80fa.a(attrib, i + 1).Trim();
                            if (IsNumber(nubStr)) {
                                // For example, with col.af() of 5, last()-1 gives 5 - 1 - 1 = 3.
                                int tmpNub = col.af() - 1 - ParseNumber(nubStr);
                                if (tmpNub < 0) {
                                    return null;
                                }
                                if (!matchSelf) {
                                    child = (XmlElementNode)col.c(tmpNub);
                                }
                                else {
                                    if (tmpNub != 0)
                                        return null;
                                }
                            }
                            else {
                                return null;
                            }
                        }
                        else {
                            // When checking this node itself, a plain last() is not checked and
                            // always passes.
                            if (!matchSelf) {
                                int tmpNub = col.af() - 1;
                                child = (XmlElementNode)col.c(tmpNub);
                            }
                        }

                    }
                    else {
                        // Any other predicate form is unsupported, and the lookup returns null.
                        return null;
                    }
                }
                else {
                    // A plain step takes the first child whose tag, local or full name matches.
                    // When matchSelf is true, a plain name without a prefix is not checked here.
                    if (!matchSelf) {
                        child = GetChild(tmpPart);
                    }

                }
            }
            // Every check for this node passed, so it becomes the match for this step.
            if (matchSelf) {
                child = this;
            }



            // The rest of the path is resolved from the chosen child, with matchSelf always false;
            // a null child ends the lookup with null.
            if (path.c()) {
                if (child != null) {
                    return child.SelectNode(path, false);
                }
            }


            return child;
        }
        /// <summary>
        /// An empty string counts as a number here because the loop never runs.
        /// </summary>
        private static bool IsNumber(string text) {

            for (int i = 0; i < text.Length; i++) {
                if (!char.IsDigit(text[i])) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Builds the value digit by digit; for example, 12 goes 0*10+1 = 1, then 1*10+2 = 12. The
        /// caller must have checked the text with IsNumber first.
        /// </summary>
        private static int ParseNumber(string text) {
            int look = 0;
            for (int i = 0; i < text.Length; i++) {
                look = (look * 10) + (text[i] - '0');
            }
            return look;
        }
        /// <summary>
        /// A prefix written before a colon in name, as in p:id, restricts the match to attributes
        /// with that exact prefix. A null value matches any value.
        /// </summary>
        public bool HasAttribute(string name, string value) {

            String nameSpace = "";
            int i = name.IndexOf(":");
            if (i >= 0) {
                nameSpace = ipw80fa.a(name, 0, i);
                name = ipw80fa.a(name, i + 1);
            }
            for (int j = 0; j < attributes.af(); j++) {
                XmlAttr tmp = (XmlAttr)attributes.c(j);
                if (nameSpace.Length > 0 && !tmp.GetPrefix().Equals(nameSpace)) {
                    continue;
                }
                if (tmp.GetName().Equals(name) && (value == null || tmp.GetValue().Equals(value))) {
                    return true;
                }
            }


            return false;
        }
        /// <summary>
        /// Adds the node to children and to the three name lists at matching positions, and makes
        /// this node its parent.
        /// </summary>
        public void AddChild(XmlElementNode node) {

            children.b(node);
            childTagNames.b(node.tagName);
            childFullNames.b(node.fullName);
            childLocalNames.b(node.localName);
            node.parent = this;
            // Appends the node to its fullName group, creating the group first when none exists,
            // so positional predicates see siblings in the order they were added.
            ipw80c col = FindByName(node.fullName);
            if (col == null) {
                col = new ipw80c();
                ipw80b.a(childrenByName, node.fullName, col);
            }
            col.b(node);
        }
        public void RemoveNode(string path) {
            XmlElementNode kid = SelectNode(path);
            RemoveChild(kid);
        }
        public void RemoveChild(XmlElementNode node) {
            int i = (node == null) ? -1 : children.IndexOf(node);
            if (i != -1) {
                RemoveChildAt(i);
            }
        }
        /// <summary>
        /// An index of -1 or one past the end is ignored. Otherwise the entry is removed from all
        /// four parallel lists and from its name group.
        /// </summary>
        public void RemoveChildAt(int index) {
            if ((index != -1) && (index < children.af())) {
                XmlElementNode crap = (XmlElementNode)children.c(index);

                children.bp(index);
                childTagNames.bp(index);
                childFullNames.bp(index);
                childLocalNames.bp(index);

                ipw80c ipw80colByName = FindByName(crap.fullName);
                if (ipw80colByName != null) {
                    int listi = ipw80colByName.IndexOf(crap);
                    ipw80colByName.bp(listi);
                    // Drops an emptied group, so FindByName no longer returns it.
                    if (ipw80colByName.af() == 0) {
                        childrenByName.Remove(crap.fullName);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first child in document order that matches by tag, local or full name.
        /// </summary>
        public XmlElementNode GetChild(string name) {
            for (int i = 0; i < GetChildCount(); i++) {
                XmlElementNode tmp = GetChildAt(i);
                if (ipw80fa.b(name, tmp.tagName) || ipw80fa.b(name, tmp.localName) || ipw80fa.b(name, tmp.fullName)) {
                    return tmp;
                }
            }
            return null;
        }
        public XmlElementNode GetChildAt(int index) {
            return (XmlElementNode)children.c(index);
        }
        /// <summary>
        /// Replaces the child at index and sets this node as the new child's parent.
        /// </summary>
        public void SetChildAt(XmlElementNode node, int index) {

            XmlElementNode tmpAtA1 = GetChildAt(index);
            // A node with a different fullName belongs to another group, so the old child is
            // removed and the new one is inserted through the normal path.
            if (!tmpAtA1.fullName.Equals(node.fullName)) {
                RemoveChildAt(index);
                InsertChildAt(node, index);
                return;
            }
            ipw80c tmpcolbyname = (tmpAtA1 == null) ? null : FindByName(tmpAtA1.fullName);
            if (tmpcolbyname == null) {
                tmpcolbyname = new ipw80c();
                ipw80b.a(childrenByName, node.fullName, tmpcolbyname);
            }
            // With the same fullName, the new node takes the old node's place within its group, or
            // is added to the end of the group when the old node is not found there.
            int tmpIlistOld = tmpcolbyname.IndexOf(tmpAtA1);

            children.a(node, index);
            childTagNames.a(node.tagName, index);
            childFullNames.a(node.fullName, index);
            childLocalNames.a(node.localName, index);
            node.parent = this;

            if (tmpIlistOld > -1)
                tmpcolbyname.a(node, tmpIlistOld);
            else
                tmpcolbyname.b(node);

        }
        /// <summary>
        /// Inserts the node at index in all four parallel lists. Its place within the fullName
        /// group equals the number of earlier children that are already in that group, which keeps
        /// group order the same as document order.
        /// </summary>
        public void InsertChildAt(XmlElementNode node, int index) {

            ipw80c tmpcolbyname = FindByName(node.fullName);
            if (tmpcolbyname == null) {
                tmpcolbyname = new ipw80c();
                ipw80b.a(childrenByName, node.fullName, tmpcolbyname);
            }
            int tmpIlistOld = 0;
            // For example, with children a, b, a and an insert of a at index 2, only child 0 is in
            // the a group, so the new node goes to group position 1.
            for (int k = 0; k < index; k++)
                if (tmpcolbyname.IndexOf(GetChildAt(k)) > -1) tmpIlistOld++;

            children.bq(node, index);
            childTagNames.bq(node.tagName, index);
            childFullNames.bq(node.fullName, index);
            childLocalNames.bq(node.localName, index);
            node.parent = this;

            tmpcolbyname.bq(node, tmpIlistOld);
        }
        public string GetText() {
            return text.b();
        }
        public void SetText(string value) {
            text.b(0);
            text.a(value);
        }
        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares parent, attributes, namespaces, children,
        /// the name lists, childrenByName and text with the original.
        /// </summary>
        public Object Clone() {
            return MemberwiseClone();
        }
    }
    /// <summary>
    /// One namespace binding, holding a URI and a prefix; the parameterless constructor sets both
    /// to empty strings.
    /// </summary>
    internal class XmlNamespaceDecl : ICloneable {
        private string uri;
        private string prefix;
        public XmlNamespaceDecl() : this("", "") {
        }
        public XmlNamespaceDecl(string uri, string prefix) {
            this.uri = uri;
            this.prefix = prefix;
        }
        public string GetUri() {
            return uri;
        }
        public string GetPrefix() {
            return prefix;
        }
        public void SetUri(string value) {
            uri = value;
        }
        public void SetPrefix(string value) {
            prefix = value;
        }
        /// <summary>
        /// Compared with a string, only the URI counts; prefix plus colon is added to both sides
        /// when the string has a colon after its first character. Any other object falls back to
        /// reference equality.
        /// </summary>
        public override bool Equals(Object o) {
            if (o is string) {
                string tryStr = (string)o;
                if (tryStr.IndexOf(":") > 0)
                    return ((prefix + ":" + tryStr).Equals((prefix + ":" + uri)));
                else
                    return tryStr.Equals(uri);
            }
            else
                return base.Equals(o);
        }
        /// <summary>
        /// Writes the prefix after a colon, except when the prefix is xmlns, and then the quoted
        /// URI. For example, prefix p with URI urn:a gives :p="urn:a".
        /// </summary>
        public override String ToString() {

            ipw80a buf = new ipw80a();
            buf.a("");
            if (!prefix.Equals("xmlns")) {
                buf.a(":" + prefix);
            }
            buf.a("=\"" + uri + "\"");
            return buf.b();
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }
        public Object Clone() {
            return MemberwiseClone();
        }
    }
}
