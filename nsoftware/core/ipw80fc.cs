/*
 * Gives ipw80d1 names for a user and a password and passes its callbacks to an ipw80do listener
 * when the component implements one, doing nothing otherwise; the constructor passes 512 to v and
 * ignores an ipw80dh.
 */
namespace nsoftware.core
{
	internal class ipw80fc : ipw80d1
	{
		private ipw80do events = null;

		public ipw80fc(object component, object context)
			: base(context)
		{
			if (component is ipw80do)
			{
				events = (ipw80do)component;
			}
			try
			{
				v(512);
			}
			catch (ipw80dh)
			{
			}
		}

		public string b()
		{
			return ab();
		}

		public void a(string user)
		{
			j(user);
		}

		public string a()
		{
			return r();
		}

		/// <summary>
		/// Unlike the remote user setter in ipw80er, this leaves the user name as it is.
		/// </summary>
		public void d(string password)
		{
			g(password);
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
			// The base call still collects the bytes into the stderr buffer after the listener
			// sees them.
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
