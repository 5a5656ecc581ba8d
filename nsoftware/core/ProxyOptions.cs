/*
 * Holds proxy settings (server, port, secure mode, credentials, auto-detect) plus an Authorization
 * header value. Setting the user or password rebuilds that header through UpdateAuthorization.
 * Static helpers read the Internet Settings registry values through ipw80b2.
 */
namespace nsoftware.core {
	internal class ProxyOptions : System.ICloneable {
		public string authorization = "";			// the Authorization header
		//
		private string password="";				// the user's password
		private int port = 80;					// the proxy port
		private string server="";				// the proxy server
		private int ssl = 0;					// the secure connection mode for the proxy
		private string user="";					// the user name
		private int authScheme = 0;				// authentication type for proxy (default is Basic)
		private bool autoDetect = false;			// flag to use automatic proxy detection
		
		public int GetAuthScheme() { return authScheme; }
		public string GetAuthorization() { return authorization; }
		public string GetPassword() { return password; }
		public int GetPort() { return port; }
		public string GetServer() { return server; }
		public int GetSsl() { return ssl; }
		public string GetUser() { return user; }
		public bool GetAutoDetect() { return autoDetect; }
		
		/// <summary>
		/// Changing the scheme clears the credentials and header, so set the scheme before the user
		/// and password.
		/// </summary>
		public void SetAuthScheme(int A_0) { authScheme = A_0; user = ""; password = ""; authorization = ""; } 
		/// <summary>
		/// Scheme 2 has no case in UpdateAuthorization, so this header survives later credential
		/// changes only while both user and password are non-empty.
		/// </summary>
		public void SetAuthorization(string A_0) { authorization = A_0!=null ? A_0 : ""; authScheme = 2; }
		
		public void SetPassword(string A_0)
		{
			this.password = ipw80fa.h(A_0);
			this.UpdateAuthorization();
		}
		
		public void SetPort(int A_0) { port = A_0; }
		public void SetServer(string A_0) { server = A_0!=null ? A_0 : ""; }
		
		public void SetUser(string A_0)
		{
			this.user = ipw80fa.h(A_0);
			this.UpdateAuthorization();
		}
		
		public void SetAutoDetect(bool A_0) { autoDetect = A_0; }
		
		public static bool IsProxyEnabled()
		{
			string text = new ipw80b2().a(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", "ProxyEnable");
			// Only the exact string "1" counts as enabled.
			return text.Equals("1");
		}
		
		public static string GetProxyServer()
		{
			string name = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
			string valueName = "ProxyServer";
			ipw80b2 registry = new ipw80b2();
			string text = registry.a(name, valueName);
			return text;
		}
		
		//authorization

		private void UpdateAuthorization()
		{
			// An empty user or password clears any header, including one given to
			// SetAuthorization.
			if((user.Length==0) || (password.Length==0))
				this.authorization = "";
			else
			{
				switch (this.authScheme)
				{
					case 0:
						// For example, user "a" and password "b" encode "a", ipw80fk.h and "b"
						// joined, after a "Basic " prefix.
						this.authorization = "Basic "+ipw80fa.a(1, this.user+ipw80fk.h+this.password);
						break;
					// Schemes 1 and 4 keep the current header.
					case 1:
						break;
					case 4:
						break;
				}
			}
		}
		
		// ICloneable interface implementation.
		public object Clone()
		{
			// This is a field-by-field copy, and every field is a value type or a string.
			return this.MemberwiseClone();
		}
	}
}
