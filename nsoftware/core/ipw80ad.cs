/*
 * Runs a paging session over a line-based protocol whose error texts name SNPP. Public wrappers
 * map each request to an action number, and perform runs one action at a time under the lock on t.
 * g sends a command and checks reply lines until one ends the exchange. Connecting reads the first
 * reply, then sends CALL when a caller id is set; sending a page issues PAGE, the message and SEND
 * in that order, each checked before the next.
 */
using System;

using nsoftware.core.j2cs;

namespace nsoftware.core {
internal class ipw80ad : ipw80fp {
	
	/// <summary>
	/// Nonzero while an action runs; perform rejects a second action with error 323 until its
	/// cleanup sets this back to 0.
	/// </summary>
	int 										currentAction = 0;
	private string 								rawCommand = "";
	private string 								callerId = "";
	private string 								message = "";
	private string 								pagerId = "";
	private bool								singleLineMessage = false;
	
	/// <summary>
	/// Stays null unless the parent is an ipw80cm, in which case the event overrides below drop
	/// everything.
	/// </summary>
	ipw80cm owner = null;
	
	public ipw80ad(object parent, object context) : base(parent, context) {
		if(parent is ipw80cm) owner = (ipw80cm) parent;
		this.k(ipw80fk.l);
		this.h(true);
		try {
			this.v(444);
		} catch (ipw80dh E) {
		}
		this.reset();
	}

	/// <summary>
	/// setting.a() picks the branch: true returns the flag appended to ipw80fk.eo, false stores
	/// setting.d(); other names go to the base class.
	/// </summary>
	protected internal override string cf(ipw80an setting) {
		if(setting.a("SingleLineMessage")) {
			if(setting.a())
				return (ipw80fk.eo + singleLineMessage);
			else
				singleLineMessage = setting.d();
		} else {
			return base.cf(setting);
		}
		
		return ipw80fk.eo;
	}
	
	public void h() {
		this.c(1);
	}

	public void aq() {
		this.c(2);
	}

	public void t() {
		this.c(4);
	}

	public void f() {
		this.c(3);
	}

	// Not exported. Used to send a command and verify that the response is valid.
	internal void g(String line) {
		// A null line skips the level 0 report; connect uses this to check the first reply without
		// supplying a command.
		if(line != null)
			this.cg(0, line);
			
		this.g(line, ipw80fk.g);

		bool										protocolError = false;
		// Lines starting with '1', or with "214", keep the loop going. Any other '2' line, and any
		// '3', '8' or '9' line, returns. An empty line or any other first character, such as '4'
		// or '5', throws error 321 with the reply text.
		while(true) {
			this.cg(1, this.fr);
			
			int											length = this.fr.Length;
			if(length > 0) {
				switch(this.fr[0]) {
					case '1':
						break;
					case '2':
						if(this.fr.StartsWith("214")) {
							break;
						} 
						return;
						
					case '8':
					case '9':
					case '3':
						return;
						
					default:
						protocolError = true;
						break;
				}
			} else {				
				protocolError = true;
			}
			
			if(protocolError)
				throw (new ipw80dh(321, ("SNPP protocol error. " + this.fr + ".")));

			// Reached only for continuing replies; fr is examined again after bk runs.
			this.bk();
		}
	}

	private void sendPage() {
		if(this.pagerId.Length == 0) {
			throw (new ipw80dh(324, "Please specify a pagerId."));
		}
		
		this.g(("PAGE " + this.pagerId));

		if(this.singleLineMessage) {
			this.g(("MESS " + this.message));
		} else {
			// In multi-line mode the message plus CRLF and a lone "." go out as one g call after
			// DATA.
			this.g("DATA");
			this.g((this.message + ("\r\n" + ".")));
		}
		
		this.g("SEND");
	}

	private void reset() {
		this.pagerId = (this.message = (this.callerId = (this.rawCommand = "")));
	}

	private void connect() {
		if(!this.cu()) {
			this.cg(2, "Connecting to SNPP server.");
			this.cm();
			
			try {
				this.g(null);
				if(this.callerId.Length > 0)
					this.g(("CALL " + this.callerId));	
			} catch (ipw80dh E) {
				try {
					this.disconnect();
				} catch (ipw80dh E2) {
				}
				throw E;
			}
		}
	}

	private void disconnect() {
		if(this.cu()) {
			try {
				this.cg(2, "Forcing disconnection from SNPP server.");
				this.g("QUIT");
			} finally {
				this.d(false);
			}
		}
	}

	public bool e() {
		return (this.currentAction == 0);
	}

	public void c(int action) {
		this.perform(action);
	}

	private void perform(int action) {
		// Action 0 skips the busy check and cleanup and only calls bu.
		if(action == 0) {
			this.bu();
		} else {
			lock(((ipw80fk) this).t) {
				if(this.currentAction != 0) {
					throw (new ipw80dh(323, "Busy performing current action."));
				} else {
					this.au();
					this.currentAction = action;
				}
			}

			try {
				// Actions are 1 connect, 2 disconnect, 3 connect then page, 4 reset fields, and 5
				// send rawCommand if it is non-empty.
				switch(action) {
					case 3:
						this.connect();
						this.sendPage();
						break;

					case 1:
						this.connect();
						break;

					case 2:
						this.disconnect();
						break;

					case 4:
						this.reset();
						break;

					case 5:
						if(this.rawCommand.Length > 0)
							this.g(this.rawCommand);
						break;
				}
			} finally {
				lock(((ipw80fk) this).t) {
					try {
						// When r reports 201, a(false, false) is tried with errors ignored before
						// dl; the inner finally clears currentAction and calls by even if that
						// throws.
						if(((ipw80fk) this).r != null) {
							if(((ipw80fk) this).r.b() == 201) {
								try {
									((ipw80cr) this).a(false, false);
								} catch (ipw80dh E) {
								}
							}
							this.dl();
						}
					} finally {
						this.currentAction = 0;
						this.by();
					}
				}
			}
		}
	}

	public String g() {
		return this.cy();
	}

	public void f(string host) {
		try {
			this.a0(host);	
		} catch (ipw80dh E) {
			throw E;
		}
	}

	public int s() {
		return this.c2();
	}

	public void b(int port) {
		this.v(port);
	}

	public string r() {
		return this.pagerId;
	}

	public void d(string value) {
		this.pagerId = (value != null) ? value : ipw80fk.eo;
	}

	public string q() {
		return this.message;
	}

	public void h(string value) {
		this.message = (value != null) ? value : ipw80fk.eo;
	}

	public string o() {
		return this.callerId;
	}

	public void a(string value) {
		this.callerId = (value != null) ? value : ipw80fk.eo;
	}

	/// <summary>
	/// The value is stored and sent as action 5 at once; an empty value sends nothing.
	/// </summary>
	public void e(string value) {
		this.rawCommand = (value != null) ? value : ipw80fk.eo;
		this.perform(5);
	}

	public override void cx(string text, int code, string description, string extra) {
		if(this.owner != null) {
			this.owner.a(text, code, description);
		}
	}
	
	/// <summary>
	/// A nonzero code is handed to f as error 322 rather than thrown here.
	/// </summary>
	public override void cw(int code, string description) {
		if(code == 0) {
			this.cg(2, "Connected.");
		} else {
			this.f(new ipw80dh(322, "Error communicating with server."));
		}
	}
	
	public override void cy(int code, string description) {
		if(code == 0) {
			this.cg(2, "Disconnected.");
		} else {
			this.f(new ipw80dh(322, "Error communicating with server."));
		}
	}
	
	public override void cg(int level, String text) {
		if(this.owner != null) this.owner.b(level, text);
	}

	public override void ck(int code, String text) {
		if(this.owner != null) this.owner.a(code, text);
	}
	
}

} // core
