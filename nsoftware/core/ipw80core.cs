/*
 * Defines plain value holders for the core library: an attribute change made of a name, a byte
 * value and a mode number; a single string; a string triple; two fixed-width records of strings
 * plus an int; and a mail address. Each class implements ICloneable through MemberwiseClone, which
 * gives a shallow copy, so a clone shares its byte arrays with the original. The only shared state
 * is MailAddress.EmptyData, which the shorter MailAddress constructors all reuse.
 */
using System;
using System.ComponentModel.Design;
using System.Net.Sockets;
using System.Runtime;
using System.Web;
using System.Windows.Forms;

namespace nsoftware.core {
    /// <summary>
    /// Holds one attribute change, with the value always kept as bytes whether it was given as a
    /// string or an array.
    /// </summary>
    internal class AttributeModification : ICloneable
    {
        /// <summary>
        /// SetModOp limits this to 0 through 2, but the constructors store the value they are given
        /// without that check.
        /// </summary>
        int modOp;
        string name;
        byte[] value;

        /// <summary>
        /// Defaults to an empty name, a new zero-length value and mode 0.
        /// </summary>
        public AttributeModification() : this("", new byte[0], 0) {}
        public AttributeModification(String name) : this(name, new byte[0], 0) {}
        /// <summary>
        /// String values are passed through ipw80fa.d and the result is stored as the byte value.
        /// The mode defaults to 0 unless the four-argument form is used.
        /// </summary>
        public AttributeModification(String name, String value) : this(name, ipw80fa.d(value), 0) {}
        public AttributeModification(String name, String value, int modOp) : this(name, ipw80fa.d(value), modOp) {}
        public AttributeModification(String name, byte[] value, int modOp) {
            this.modOp = modOp;
            this.name = name;
            this.value = value;
        }
  
        /* services */
  
        public int GetModOp() { return modOp; }
        public string GetName() { return name; }
        /// <summary>
        /// Returns the stored array itself, so changes the caller makes to it also change this
        /// object.
        /// </summary>
        public byte[] GetValue() { return value;}
  
        public void SetModOp(int newModOp) {
            // For example, 2 is accepted, while 3 or -1 throws ipw80dh with code 202 and leaves
            // the current mode unchanged.
            if (!(newModOp >= 0 && newModOp <= 2))
                throw new ipw80dh(202, "Invalid ModOp value.");
            modOp = newModOp;
        }
  
        public void SetName(String newName) {
            name = newName;
        }
  
        public void SetValue(byte[] newValue) {
            value = newValue;
        }
  
        public void SetValue(byte[] buffer, int offset, int length) {
            // Unlike the single-array overload, this one does not keep the caller's array. It
            // stores whatever ipw80fa.j returns for that buffer, offset and length.
            value = ipw80fa.j(buffer, offset, length);
        }
  
        /* Other */
  
        public Object Clone() { return this.MemberwiseClone(); }
    }
    /// <summary>
    /// Wraps one string. The parameterless form starts with an empty string rather than null.
    /// </summary>
    internal class StringItem : ICloneable
    {
        string value;

        public StringItem(String value) {
            this.value = value;
        }
        public StringItem() {
            value = "";
        }
  
        /* services */
  
        public string GetValue() { return value; }
  
        /* Other */
  
        public Object Clone() { return this.MemberwiseClone(); }
    }
    internal class StringTriple : ICloneable
    {
        string third;
        string first;
        string second;

        /// <summary>
        /// A triple built this way has all three parts set to empty strings.
        /// </summary>
        public StringTriple() {
            first = "";
            second = "";
            third = "";
        }
        public StringTriple(String first, String second, String third) {
            this.first = first;
            this.second = second;
            this.third = third;
        }
  
        /* services */
  
        public string GetFirst() { return first; }

        public string GetSecond() { return second; }

        public string GetThird() { return third; }

        /* Other */
  
        public Object Clone() { return this.MemberwiseClone(); }
    }
    internal class FieldRecord : ICloneable
    {
        string third;
        string fifth;
        string fourth;
        string first;
        int number;
        string second;

        /// <summary>
        /// The int is the last argument here, after the five strings.
        /// </summary>
        public FieldRecord(String first, String second, String third, String fourth, String fifth, 
            int number) {
            this.first = first;
            this.second = second;
            this.third = third;
            this.fourth = fourth;
            this.fifth = fifth;
            this.number = number;
        }
        public FieldRecord() {
            first = "";
            second = "";
            third = "";
            fourth = "";
            fifth = "";
            number = 0;
        }

        /* services */

        public string GetFirst() { return first; }

        public string GetSecond() { return second; }

        public string GetThird() { return third; }

        public string GetFourth() { return fourth; }

        public string GetFifth() { return fifth; }

        public int GetNumber() { return number; }

        /* Other */
  
        public Object Clone() { return this.MemberwiseClone(); }
    }
    internal class TextRecord : ICloneable
    {
        string fifth;
        string third;
        string fourth;
        string first;
        string seventh;
        string sixth;
        int number;

        /// <summary>
        /// Unlike FieldRecord, this constructor takes the int as its second argument. The class has
        /// no string named second, so its getters go from GetFirst to GetThird.
        /// </summary>
        public TextRecord(String first, int number, String third, String fourth, String fifth, String sixth, 
            String seventh) {
            this.fifth = fifth;
            this.third = third;
            this.fourth = fourth;
            this.first = first;
            this.seventh = seventh;
            this.sixth = sixth;
            this.number = number;
        }
        /// <summary>
        /// Every string starts empty and the number starts at zero.
        /// </summary>
        public TextRecord() {
            fifth = "";
            third = "";
            fourth = "";
            first = "";
            seventh = "";
            sixth = "";
            number = 0;
        }

        /* services */

        public string GetFifth() { return fifth; }

        public string GetThird() { return third; }

        public string GetFourth() { return fourth; }

        public string GetFirst() { return first; }

        public string GetSeventh() { return seventh; }

        public string GetSixth() { return sixth; }

        public int GetNumber() { return number; }

        /* Other */
  
        public Object Clone() { return this.MemberwiseClone(); }
    }
    /// <summary>
    /// Holds a mailbox as a display name, an address, an extra string, an int kind and a byte
    /// array. Only the address and the kind decide equality.
    /// </summary>
    internal class MailAddress : ICloneable
    {
        string name;
        string address;
        string extra;
        int kind;
        byte[] data;
        /// <summary>
        /// A single zero-length array shared by every instance built without explicit data.
        /// </summary>
        public static byte[] EmptyData = new byte[0];

        public MailAddress() : this("", "", "", 0, MailAddress.EmptyData) { }
        public MailAddress(String address) : this("", address, "", 0, MailAddress.EmptyData) { }
        public MailAddress(String address, int kind) : this("", address, "", kind, MailAddress.EmptyData) { }
        public MailAddress(String name, String address, String extra, int kind) : this(name, address, extra, kind, MailAddress.EmptyData) { }
        public MailAddress(String name, String address, String extra, int kind, byte[] data) {
            this.name = name;
            this.address = address;
            this.extra = extra;
            this.kind = kind;
            this.data = data;
        }

        /* services */

        public string GetName() { return name; }

        public string GetAddress() { return address; }

        public string GetExtra() { return extra; }

        public int GetKind() { return kind; }

        public void SetName(String newName) {
            name = newName;
        }

        public void SetAddress(String newAddress) {
            address = newAddress;
        }

        public void SetExtra(String newExtra) {
            extra = newExtra;
        }

        public void SetKind(int newKind) {
            kind = newKind;
        }

        /// <summary>
        /// For example, the name Sales with the address a@b gives "Sales" &lt;a@b&gt;, while an
        /// empty name gives just a@b. Only Format and GetHashCode read the name field.
        /// </summary>
        public String Format()
        {
            //if a name has been set return that
            if(name.Length > 0)
                return "\"" + name + "\" <" + address + ">";
            else
                return address;
        }

        /// <summary>
        /// The name, extra and data are ignored here, so two addresses that differ only in display
        /// name are equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj is MailAddress)
            {
                MailAddress other = (MailAddress)obj;
                return ((address.Equals(other.GetAddress()) && (kind == other.GetKind())));
            } else {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // XORs the address hash with kind, matching the two fields Equals compares. For kind 0
            // the result is the address's own hash, and a null address hashes as 0.
            return ((address == null) ? 0 : address.GetHashCode()) ^ kind;
        }

        /* Other */
  
        public Object Clone() { return this.MemberwiseClone(); }
    }
}
