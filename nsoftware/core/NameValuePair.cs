/*
 * Holds a mutable name and value, both empty strings by default, with shallow cloning.
 */
using System;
using nsoftware.core;

namespace nsoftware.core {

internal class NameValuePair : ICloneable {
	private string bNameVal;
	public string GetName() { return bNameVal; }
	public void SetName( string value ) {
		bNameVal = value;
	}
	private string bValueVal;
	public string GetValue() { return bValueVal; }
	public void SetValue( string value ) {
		bValueVal = value;
	}

	public NameValuePair() : this( "", "" ) {
	}

	public NameValuePair( string val0, string val1 ) {
		bNameVal = val0;
		bValueVal = val1;
	}

	/// <summary>
	/// The copy shares both string references, but later Set calls on either object do not affect
	/// the other.
	/// </summary>
	public object Clone() {
    return this.MemberwiseClone();
  }

}

}
