/*
 * Holds at most one pending event of four kinds: a Queue method records it and Dispatch later
 * passes it to the connection. Each Queue call overwrites the kind and its fields, so queuing
 * twice before Dispatch keeps only the second event.
 */
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	internal class DeferredEvent
	{
		ipw80r connection = null;
		object syncRoot = null;


		/// <summary>
		/// Zero means nothing is pending, and values 1 to 4 select the Dispatch branch.
		/// </summary>
		int kind = 0;
		int direction = 0;
		string entry = ipw80fk.eo;
		string fileName = ipw80fk.eo;
		bool isDirectory = false;
		long fileSize = 0L;
		long bytesTransferred = 0L;
		byte[] data = ipw80fk.b;
		string fileTime = ipw80fk.eo;

		internal DeferredEvent(ipw80r p1, object p2)
		{
			connection = p1;
			syncRoot = p2;
		}

		internal void Dispatch()
		{
			switch (kind)
			{
			case 1:
				connection.ch(direction);
				break;
			case 2:
				connection.a(entry, fileName, isDirectory, fileSize, fileTime);
				break;
			case 3:
				connection.ci(direction, bytesTransferred, data);
				break;
			case 4:
				connection.cj(direction);
				break;
			}
			// Cleared after delivery, so IsEmpty is true again before syncRoot is handed on.
			kind = 0;
			ipw80b.a(syncRoot);
		}

		internal bool IsEmpty()
		{
			return kind == 0;
		}

		internal void QueueStart(int p1)
		{
			direction = p1;
			kind = 1;
		}

		internal void QueueDirEntry(string p1, string p2, bool p3, long p4, string p5)
		{
			entry = p1;
			fileName = p2;
			isDirectory = p3;
			fileSize = p4;
			fileTime = p5;
			kind = 2;
		}

		/// <summary>
		/// Fields left over from earlier events are not cleared; each kind sets only the fields it
		/// uses.
		/// </summary>
		internal void QueueTransfer(int p1, long p2, byte[] p3)
		{
			direction = p1;
			bytesTransferred = p2;
			data = p3;
			kind = 3;
		}

		internal void QueueEnd(int p1)
		{
			direction = p1;
			kind = 4;
		}
	}
}
