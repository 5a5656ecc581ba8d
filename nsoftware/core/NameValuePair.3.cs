/*
 * Holds one mutable name/value string pair; the parameterless constructor starts both as empty
 * strings, and Clone makes a shallow copy through MemberwiseClone.
 */
using System;

namespace nsoftware.core {
  internal class NameValuePair: ICloneable {
    internal string Name;
    internal string Value;

    public NameValuePair() : this("", "") {
    }

    public NameValuePair(string name, string value) {
      Name = name;
      Value = value;
    }

    public string GetName() {
      return Name;
    }

    public string GetValue() {
      return Value;
    }

    public void SetName(string value) {
      Name = value;
    }

    public void SetValue(string value) {
      Value = value;
    }

    public object Clone() {
      return MemberwiseClone();
    }
  }
}
