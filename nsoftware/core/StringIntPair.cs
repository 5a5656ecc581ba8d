/*
 * Holds a text and an integer as a changeable pair that can be read, updated through setters and
 * copied with Clone.
 */
using System; 
using nsoftware; 
 
namespace nsoftware.core { 
  internal class StringIntPair : ICloneable {
      private string text;
      private int number;
      /// <summary>
      /// Chains to the two-argument constructor, giving empty text and zero.
      /// </summary>
      public StringIntPair() : this("", 0) {
      }
      public StringIntPair(string text) : this(text, 0) {
      }
      public StringIntPair(string text, int number) {
          this.text = text;
          this.number = number;
      }
      public string GetText() {
            return text;
      }
      public int GetNumber() {
            return number;
      }
      public void SetText(string value) {
            text = value;
      }
      public void SetNumber(int value) {
            number = value;
      }
      /// <summary>
      /// MemberwiseClone copies both fields, so later setter calls on the copy leave the original
      /// unchanged.
      /// </summary>
      public object Clone() {
          return MemberwiseClone();
      }
  }  
} 
