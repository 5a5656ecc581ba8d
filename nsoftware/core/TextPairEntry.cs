/*
 * Holds two strings and an integer behind getter and setter methods, starting as empty strings and
 * zero, and can be copied through ICloneable.
 */
using System;
namespace nsoftware.core {
	class TextPairEntry : System.ICloneable {
		private string first;
		private string second;
		private int number;

		public TextPairEntry() {
			first = "";
			second = "";
			number = 0;
		}
		public string GetFirst() {
			return first;
		}
		public string GetSecond() {
			return second;
		}
		public int GetNumber() {
			return number;
		}
		public void SetFirst(string value) {
			first = value;
		}
		public void SetSecond(string value) {
			second = value;
		}
		public void SetNumber(int value) {
			number = value;
		}
		/// <summary>
		/// The shallow copy suffices because the fields are immutable strings and an int.
		/// </summary>
		public object Clone() {
			return MemberwiseClone();
		}
	}
}
