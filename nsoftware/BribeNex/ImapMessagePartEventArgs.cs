using System;
using nsoftware.core;

namespace nsoftware.BribeNex {
	/// <summary>The event arguments of <see cref="Imap.MessagePart">MessagePart</see> events.</summary>
	public class ImapMessagePartEventArgs : EventArgs
	{
#region Fields
		/// <summary>
		/// Each part gets its own event. PartId identifies that part within the current message.
		/// </summary>
		internal string _PartId = null;
		
		/// <summary>
		/// An int like MessageInfo's Size, in bytes. The default is 0.
		/// </summary>
		internal int _Size = 0;
		
		internal string _ContentType = null;
		
		internal string _Filename = null;
		
		internal string _ContentEncoding = null;
		
		/// <summary>
		/// Name-value pairs separated by line feeds, so callers must split on '\n'.
		/// </summary>
		internal string _Parameters = null;
		
		internal string _MultipartMode = null;
		
#endregion

#region Properties
		/// <summary> The unique identifier for the current message part.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the unique identifier assigned to the current message part.
		/// </remarks>
		public string PartId {
			get {
				return _PartId;
			}
		}
		
		/// <summary> The size, in bytes, of the message part.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the size in bytes of the current message part.
		/// </remarks>
		public int Size {
			get {
				return _Size;
			}
		}
		
		/// <summary> The type of content within the part.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the MIME type of the content within the current message part. For text-based messages, the value may be set to 'TEXT' to download the message as text for simpler processing.
		/// </remarks>
		public string ContentType {
			get {
				return _ContentType;
			}
		}
		
		/// <summary> The name of the file.
		/// </summary>
		public string Filename {
			get {
				return _Filename;
			}
		}
		
		/// <summary> The method used to encode the content within this part.
		/// </summary>
		public string ContentEncoding {
			get {
				return _ContentEncoding;
			}
		}
		
		/// <summary> Additional MIME parameters for this part.
		/// </summary>
		/// <remarks>
		/// This parameter specifies any additional MIME parameters included with the current message part. Parameters are name-value pairs, and are separated from each other by line feed characters.
		/// </remarks>
		public string Parameters {
			get {
				return _Parameters;
			}
		}
		
		/// <summary> The multipart mode for this part.
		/// </summary>
		/// <remarks>
		/// This parameter specifies the multipart mode for the current message part.
		/// </remarks>
		public string MultipartMode {
			get {
				return _MultipartMode;
			}
		}
		
#endregion

}
}
