/*
 * Holds a contact record keyed by a Jid: equality and hash code both defer to Id, so two Buddy
 * objects, or a Buddy and a Jid, match when their Jids match.
 */
namespace nsoftware.core {
  internal class Buddy: System.ICloneable {
    internal Jid Id = null;
    internal string Subscription = "";
    internal string Group = "";
    internal int State = 0;
    internal string Nickname = "";
    internal string Tag = "";
    internal int Presence = 0;
    internal string Status = "Available.";

    public Buddy() {
      Nickname = "";
      Id = null;
      Group = "";
      Subscription = "";
      State = 0;
    }

    public override bool Equals(object item) {
      // A Buddy compared with a bare Jid also goes through Id.Equals, which in Jid matches on
      // BareId only, so the resource is ignored.
      if (item is Buddy) return Id.Equals((object)((Buddy)item).Id); else {
        if (item is Jid) return Id.Equals(item); else return false;
      }
    }

    public string GetNickname() {
      return Nickname;
    }

    public string GetFullId() {
      return Id.FullId;
    }

    public string GetGroup() {
      return Group;
    }

    public string GetSubscription() {
      return Subscription;
    }

    public int GetState() {
      return State;
    }

    public void SetNickname(string value) {
      Nickname = value;
    }

    public void SetGroup(string value) {
      Group = value;
    }

    /// <summary>
    /// MemberwiseClone is shallow, so the clone shares the same Jid object in Id with the original.
    /// </summary>
    public object Clone() {
      return MemberwiseClone();
    }

    public override int GetHashCode() {
      return Id.GetHashCode();
    }
  }
}
