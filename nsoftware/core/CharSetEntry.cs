/*
 * Stores three strings in the ipw80bv base and exposes getter/setter pairs that delegate to the
 * base's e and d methods, and supports shallow cloning.
 */
using System;
using nsoftware.core;

namespace nsoftware.core {

internal class CharSetEntry : ipw80bv, ICloneable {
	/// <summary>
	/// Values not passed in default to empty strings.
	/// </summary>
	public CharSetEntry() : this( "", "", "" ) {
	}

	public CharSetEntry( string val0 ) : this( val0, "", "" ) {
	}

	public CharSetEntry( string val0, string val1, string val2 ) : base( val0, val1, val2 ) {
	}

  public string CharSetCS() { return e(); }
  public void CharSetCS( string val ) { e( val ); }

  public string CharSetME() { return d(); }
  public void CharSetME( string val ) { d( val ); }

  public object Clone() {
    return this.MemberwiseClone();
  }

}

}
