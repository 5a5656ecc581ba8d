/*
 * Holds a named string value plus an attribute, a qualifier, info text and a boolean flag, of
 * which only name and value can change after construction. Equality and hashing use the name
 * alone.
 */
namespace nsoftware.core {
internal class NameValuePair {
    private string qualifier;
    private string attribute;
    private string name;
    private string info;
    private bool flag;
    private string value;

    /// <summary>
    /// Defaults every string to empty and the flag to false, so pairs built here start with a
    /// non-null name.
    /// </summary>
    public NameValuePair() : this("", "", "", "", "", false) {
        }

    public NameValuePair(string name, string value) : this(name, value, "", "", "", false) {
        }

    public NameValuePair(string name, string value, string attribute, string qualifier, string info, bool flag) {
        this.name = name;
        this.value = value;
        this.attribute = attribute;
        this.qualifier = qualifier;
        this.info = info;
        this.flag = flag;
        return;
    }

    public string GetName() {
        return name;
    }

    public string GetValue() {
        return value;
    }

    public string GetAttribute() {
        return attribute;
    }


    public string GetQualifier() {
        return qualifier;
    }

    public string GetInfo() {
        return info;
    }

    public bool GetFlag() {
        return flag;
    }


    public void SetName(string newName) {
        name = newName;
    }


    public void SetValue(string newValue) {
        value = newValue;
    }


    /// <summary>
    /// A pair named "Host" equals the string "Host" and any pair named "Host", whatever its value;
    /// other objects fall back to reference equality.
    /// </summary>
    public override bool Equals(object o) {
        NameValuePair other;
        bool notMatch;
        notMatch = !(o is string);
        if (!(notMatch)) {
            return name.Equals(o);
        }
        notMatch = !(o is NameValuePair);
        if (!(notMatch)) {
            other = (NameValuePair)o;
            return name.Equals(other.name);
        }
        return base.Equals(o);
    }


    public override int GetHashCode() {
        // Hashes by name only, matching Equals; a null name hashes to 0.
        return name == null ? 0 : name.GetHashCode();
    }


    public override string ToString() {
        return name + "=" + value;
    }


    /// <summary>
    /// Shallow copy; setting the copy's name or value leaves the original unchanged.
    /// </summary>
    public object Clone() {
        return this.MemberwiseClone();
    }
}
}
