/*
 * Gives ipw80d1 names for the local and remote user and passes its callbacks to an ipw80dx
 * listener when the component implements one, doing nothing otherwise; the constructor passes 514
 * to v and ignores an ipw80dh.
 */
namespace nsoftware.core
{
	internal class ipw80er : ipw80d1
	{
		private ipw80dx events = null;

		public ipw80er(object component, object context)
			: base(context)
		{
			if (component is ipw80dx)
			{
				events = (ipw80dx)component;
			}
			try
			{
				v(514);
			}
			catch (ipw80dh)
			{
			}
		}

		public string a()
		{
			return r();
		}

		public void d(string remoteUser)
		{
			// Setting the remote user also fills in the local user while that is still empty.
			if (b().Length == 0)
			{
				this.a(remoteUser);
			}
			g(remoteUser);
		}

		public string b()
		{
			return ab();
		}

		public void a(string localUser)
		{
			j(localUser);
		}

		public override void cw(int statusCode, string description)
		{
			if (events != null)
			{
				events.a(statusCode, description);
			}
		}

		public override void cx(string connectionEvent, int statusCode, string description, string extra)
		{
			if (events != null)
			{
				events.a(connectionEvent, statusCode, description);
			}
		}

		public override void cy(int statusCode, string description)
		{
			if (events != null)
			{
				events.b(statusCode, description);
			}
		}

		public override void cb(byte[] data, bool isEol)
		{
			if (events != null)
			{
				events.b(data, isEol);
			}
		}

		public override void c0(byte[] data, bool isEol)
		{
			if (events != null)
			{
				events.a(data, isEol);
			}
			// After the listener is told, the base call still appends the bytes to the stderr
			// buffer.
			base.c0(data, isEol);
		}

		public override void ck(int errorCode, string description)
		{
			if (events != null)
			{
				events.c(errorCode, description);
			}
		}
	}
}
