/*
 * Wraps a System.IO.Stream behind the stream calls used across the library, forwarding reading,
 * writing, relative seeking and closing to the inner stream.
 */
using System.IO;
namespace nsoftware.core.j2cs
{
	internal class ipw80w
	{
        internal ipw80w( System.IO.Stream stream )
        {
          this.zf = stream;
        }

        /// <summary>
        /// The default constructor uses an in-memory stream, whose bytes f() can return.
        /// </summary>
        internal ipw80w() : this( (System.IO.Stream) new System.IO.MemoryStream() )
        {
		}

        public static System.IO.Stream a( ipw80w wrapper )
        {
          return wrapper.zf;
        }

		public static ipw80w a( System.IO.Stream stream )
		{
			return stream == null?(ipw80w) null:new ipw80w(stream);
		}
		
		public virtual bool v()
		{
			return this.zf.CanSeek;
		}
		
		/// <summary>
		/// Bytes left from the current position to the end, cast to int.
		/// </summary>
		public virtual int bg()
		{
			return (int) (this.zf.Length - this.zf.Position);
		}
		
		public virtual long u(long offset)
		{
			return this.zf.Seek(offset, System.IO.SeekOrigin.Current);
		}
		
		public virtual int bm()
		{
			return this.zf.ReadByte();
		}
		
		public virtual int t(byte[] buffer)
		{
			return this.bl(buffer, 0, buffer.Length);
		}
		
		/// <summary>
		/// Returns -1 instead of 0 at end of stream, so loops that read until a non-positive count
		/// stop there.
		/// </summary>
		public virtual int bl(byte[] buffer, int offset, int count)
		{
			int read = this.zf.Read(buffer, offset, count);
			return read == 0?-1:read;
		}

		public virtual void be(int value)
		{
			this.zf.WriteByte((byte) value);
		}
		
		/// <summary>
		/// Only the low eight bits of the value are written.
		/// </summary>
		public virtual void a9(long value)
		{
			this.zf.WriteByte((byte) value);
		}
		
		public virtual void ba(char value)
		{
			this.zf.WriteByte((byte) value);
		}
		
		public virtual void bc(byte[] buffer, int offset, int count)
		{
			this.zf.Write(buffer, offset, count);
		}
		
		public virtual void bb(byte[] buffer)
		{
			this.zf.Write(buffer, 0, buffer.Length);
		}
		
		public virtual byte[] f()
		{
			return this.zf is System.IO.MemoryStream?((System.IO.MemoryStream) this.zf).ToArray():(byte[]) null;
		}
		
		public virtual void b6()
		{
			if (this.zf != null)
				this.zf.Close();
		}

		public virtual void bd()
		{
			this.zf.Flush();
		}
		protected internal System.IO.Stream zf;
	}
}
