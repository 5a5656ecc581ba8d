/*
 * Parses an identifier of the form node@domain/resource into its parts and rebuilds BareId and
 * FullId from them, filling a missing domain or resource from the defaults the constructors pass
 * in. Equality and hashing use only BareId, so identifiers that differ only in resource compare
 * equal.
 */
namespace nsoftware.core {
  internal class Jid {
    internal string BareId = "";
    internal string FullId = "";
    internal string Node = "";
    internal string Domain = "";
    internal string Resource = "";

    internal Jid(string id) {
      Parse(id, "", "");
    }

    internal Jid(string id, string defaultDomain) {
      Parse(id, defaultDomain, "");
    }

    internal Jid(string id, string defaultDomain, string defaultResource) {
      Parse(id, defaultDomain, defaultResource);
    }

    public void Clear() {
      Resource = "";
      Domain = "";
      Node = "";
      FullId = "";
      BareId = "";
    }

    public void Parse(string id, string defaultDomain, string defaultResource) {
      // Clear runs first so that no part from an earlier Parse survives when the same object is
      // parsed again.
      Clear();
      int pos = id.IndexOf("/");
      if (pos >= 0) {
        Resource = ipw80fa.a(id, pos + 1);
        Node = ipw80fa.a(id, 0, pos);
      }
      else {
        Resource = defaultResource;
        Node = id;
      }
      pos = Node.IndexOf("@");
      if (pos >= 0) {
        Domain = ipw80fa.a(Node, pos + 1);
        Node = ipw80fa.a(Node, 0, pos);
      }
      else {
        Domain = defaultDomain;
      }
      // BareId leaves out the '@' when either side is empty: with no node it is just the domain,
      // and with no domain it is just the node.
      if (Node.Length == 0) {
        BareId = Domain;
      }
      else {
        if (Domain.Length == 0) {
          BareId = Node;
        }
        else {
          BareId = Node + '@' + Domain;
        }
      }
      // FullId gains '/' and the resource only when a resource is present; otherwise it is the
      // same as BareId.
      if (Resource.Length == 0) {
        FullId = BareId;
      }
      else {
        FullId = BareId + '/' + Resource;
      }
    }

    public override bool Equals(object item) {
      if (item is Jid) {
        return ipw80fa.b(BareId, ((Jid)item).BareId);
      }
      else {
        if (item is string) {
          return ipw80fa.b(BareId, (string)item);
        }
        else {
          return false;
        }
      }
    }

    public override int GetHashCode() {
      return BareId == null ? 0 : System.StringComparer.OrdinalIgnoreCase.GetHashCode(BareId);
    }
  }
}
