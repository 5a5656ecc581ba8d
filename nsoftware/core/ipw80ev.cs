/*
 * Extends ipw80t with an ipw80eg message that takes in each response, and forwards events to an
 * ipw80b4 listener when the component implements one. r() puts the request back to its defaults,
 * including p("text/xml"), and calls message.ar(). by() loads the text of the response bytes into
 * message and, when faultPath is set and message.f(faultPath) returns true, throws an ipw80dh with
 * code 0 and message.ab() as its text. Most other public members read or set message directly.
 */
namespace nsoftware.core
{
	internal class ipw80ev : ipw80t, ipw80b7
	{
		private ipw80eg message;

		private ipw80b4 events;

		/// <summary>
		/// Empty turns off the check in by(); r() resets it to empty.
		/// </summary>
		private string faultPath;

		public ipw80ev(object component, object context)
			: base(component, context)
		{
			if (component is ipw80b4)
			{
				events = (ipw80b4)component;
			}
			// message is handed this object and the same lock t as the base.
			message = new ipw80eg(this, ((ipw80fk)this).t);
			try
			{
				r();
			}
			catch (ipw80dh)
			{
			}
		}

		/// <summary>
		/// From maps to x and a8, CacheContent to message.f and message.ag; when setting.a() is
		/// true the current value is returned after ipw80fk.eo, otherwise the new value is stored,
		/// and other names go to the base.
		/// </summary>
		protected internal override string cf(ipw80an setting)
		{
			if (setting.a("From"))
			{
				if (setting.a())
				{
					return ipw80fk.eo + a8();
				}
				x(setting.f());
			}
			else if (setting.a("CacheContent"))
			{
				if (setting.a())
				{
					return ipw80fk.eo + message.ag();
				}
				message.f(setting.d());
			}
			else
			{
				return base.cf(setting);
			}
			return ipw80fk.eo;
		}

		public void r()
		{
			a(-1L);
			faultPath = "";
			b(ipw80fk.b);
			e(4);
			p("text/xml");
			message.ar();
		}

		public override void by(string response)
		{
			y(response);
			e(1);
			message.ar();
			message.q(ipw80fa.c(a4()));
			if (faultPath.Length > 0)
			{
				if (message.f(faultPath))
				{
					message.h(faultPath);
					throw new ipw80dh(0, message.ab());
				}
			}
		}

		public string d(string path)
		{
			return message.o(path);
		}

		public bool h()
		{
			return message.ap();
		}

		public void a(bool value)
		{
			message.e(value);
		}

		public bool s()
		{
			return message.ah();
		}

		public void b(bool value)
		{
			message.d(value);
		}

		public j2cs.ipw80c g()
		{
			return message.ac();
		}

		public j2cs.ipw80c f()
		{
			return message.t();
		}

		public string a()
		{
			return message.at();
		}

		public string q()
		{
			return message.aj();
		}

		public string b()
		{
			return message.s();
		}

		public string e()
		{
			return message.aa();
		}

		public void a(string path)
		{
			message.h(path);
		}

		public string d()
		{
			return message.@as();
		}

		public string u()
		{
			return message.v();
		}

		public string o()
		{
			return message.ab();
		}

		public j2cs.ipw80c t()
		{
			return message.aq();
		}

		public string c()
		{
			return faultPath;
		}

		public void e(string value)
		{
			faultPath = value;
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

		public override void b0(string location, bool[] accept)
		{
			if (events != null)
			{
				events.a(location, accept);
			}
		}

		public override void cy(int statusCode, string description)
		{
			// The base handler runs before the listener is told.
			base.cy(statusCode, description);
			if (events != null)
			{
				events.b(statusCode, description);
			}
		}

		public override void b1(string field, string value)
		{
			// These field and cookie-style events stop once an error is recorded in r.
			if (events != null && ((ipw80fk)this).r == null)
			{
				events.a(field, value);
			}
		}

		public override void b2(string name, string value, string expires, string domain, string path, bool secure)
		{
			if (events != null && ((ipw80fk)this).r == null)
			{
				events.a(name, value, expires, domain, path, secure);
			}
		}

		public override void ck(int errorCode, string description)
		{
			if (events != null)
			{
				events.c(errorCode, description);
			}
		}

		public override void bz(string text, int code, string detail)
		{
			if (events != null)
			{
				events.b(text, code, detail);
			}
		}

		/// <summary>
		/// These plain public methods, not overrides, only pass their arguments on to the matching
		/// ipw80b4 call and do nothing without a listener.
		/// </summary>
		public void cl(byte[] data)
		{
			if (events != null)
			{
				events.a(data);
			}
		}

		public void ct(string text)
		{
			if (events != null)
			{
				events.a(text);
			}
		}

		public void cr(string first, string second, string third, bool flag)
		{
			if (events != null)
			{
				events.a(first, second, third, flag);
			}
		}

		public void cn(string text)
		{
			if (events != null)
			{
				events.b(text);
			}
		}

		public void cp(string name, string[] items)
		{
			if (events != null)
			{
				events.a(name, items);
			}
		}

		public void co(string text)
		{
			if (events != null)
			{
				events.c(text);
			}
		}

		public void cv(string text)
		{
			if (events != null)
			{
				events.d(text);
			}
		}

		public void cs(string text)
		{
			if (events != null)
			{
				events.e(text);
			}
		}

		public void cu(string first, string second)
		{
			if (events != null)
			{
				events.b(first, second);
			}
		}

		public void cq(string first, string second, string third, bool flag)
		{
			if (events != null)
			{
				events.b(first, second, third, flag);
			}
		}

		public void cm(string first, string second)
		{
			if (events != null)
			{
				events.c(first, second);
			}
		}
	}
}
