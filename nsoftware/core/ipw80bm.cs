/*
 * Sends and parses messages in the BSD syslog layout: a priority in angle brackets, a
 * month-day-time stamp, a host name, then the text. a(facility, severity, message) formats one
 * message and sends it under the lock on t. ca splits each received packet and passes the parts,
 * with looked-up facility and severity names, to the ipw80dk parent. Packets that do not match the
 * layout still reach the parent, with conforms set to false.
 */
using System;

using nsoftware.core.j2cs;

namespace nsoftware.core {

internal class ipw80bm : ipw80a5 {
	
	private ipw80dk listener;
	
	private static string[] MonthNames = {
		"Jan ", "Feb ", "Mar ", "Apr ",
		"May ", "Jun ", "Jul ", "Aug ",
		"Sep ", "Oct ", "Nov ", "Dec "
	};

	private string[] facilityNames = { "Kernel", "User-level", "Mail System", "System Daemons",
		"Security/authorization", "Internal",
		"Line Printer Subsystem", "Network News Subsystem", "UUCP Subsystem",
		"Clock Daemon", "Security/Authorization","FTP",
		"NTP Subsystem", "Log Audit", "Log Alert", "Clock Daemon",
		"Local Use 0", "Local Use 1", "Local Use 2", "Local Use 3",
		"Local Use 4", "Local Use 5", "Local Use 6", "Local Use 7"
	};
	private string[] severityNames = { "Emergency: System Is Unusable", "Alert: Action Must Be Taken Immediately",
		"Critical Condition", "Error Condition", "Warning Condition",
		"Notice: Normal But Significant Condition", "Informational Message", "Debug-level Messages"
	};

	public ipw80bm(object parent, object context) : base(parent, context) {
		if(parent is ipw80dk) listener = (ipw80dk) parent;
		
		try {
			aq(0);

			this.o(514);
			this.l(514);
			this.f("255.255.255.255");
		} catch (ipw80dh E) {
		}
	}

	public void a(int facility, int severity, string message) {
		// Facility fills bits 3 to 7 and severity bits 0 to 2: facility 1 and severity 5 give 8 |
		// 5 = 13, written "<13>".
		byte prio = (byte) ((facility << 3 & 0xf8) | (severity & 7));
		System.DateTime CurDateTime = System.DateTime.Now;
		int Month = CurDateTime.Month - 1;
		int Day = CurDateTime.Day;
		int Hour = CurDateTime.Hour;
		int Min = CurDateTime.Minute;
		int Sec = CurDateTime.Second;
		
		// The day is space-padded and the time fields zero-padded. For example, March 5 at
		// 09:07:03 local time gives "Mar  5 09:07:03 ".
		string timestamp = MonthNames[Month] + (Day < 10 ? " " : "") + Day + " " + (Hour < 10 ? "0" : "") + Hour + ":" + (Min < 10 ? "0" : "") + Min + ":" + (Sec < 10 ? "0" : "") + Sec + " ";
		string hostname = "";
		try {
			hostname = System.Net.Dns.GetHostName();
		} catch (System.Exception E) {
			hostname = "";
		}

		string final_msg = "<" + prio + ">" + timestamp + hostname + " " + message;

		lock(((ipw80fk)this).t) {
			if(!this.j()) this.e(true);
			a(ipw80fa.c(final_msg));
		}
	}

	public override void ca(byte[] data, string sourceAddress, int sourcePort) {
		int prio = 0;

		// These defaults stand when the packet has no priority field.
		int Facility = 1;
		int Severity = 5;
		string timestamp = "", hostname = "";
		string msg = "";
		string month = "";
		bool valid = false;

		int offset = 0, start = 0, scan = 0;
		try {
			// Up to four digits are read between '<' and '>'. Facility is (prio >> 3) & 31, so
			// values 24 to 31 fall outside facilityNames.
			if((valid = (data[start++] == 60))) {
				scan = start;
				while(scan < data.Length && scan < (1 + 4) && char.IsDigit((char) data[scan]))
					scan++;
			}
			if(valid = (data[scan] == 62)) {
				prio = Int32.Parse(ipw80fa.d(data, start, scan - start));
				Facility = (prio >> 3) & 31;
				Severity = prio & 7;
				int after_bracket = scan + 1;
				scan = after_bracket;
				offset = after_bracket;
				start = after_bracket;
				// A timestamp needs more than 15 bytes after '>'. The month must match a
				// MonthNames entry, including its trailing space, and the next 11 bytes must be
				// digits, spaces or colons.
				if(valid = (offset + 15 < data.Length)) {
					month = ipw80fa.d(data, offset, 4);
					int idx = 0;
					do {
						if(idx >= MonthNames.Length)
							break;
					} while(!(valid = ipw80fa.b(MonthNames[idx++], month)));

					scan = offset + 4;
					while(scan < data.Length && scan < start + 15 && valid) {
						valid = char.IsDigit((char) data[scan]) || data[scan] == ' ' || data[scan] == ':';
						scan++;
					}

					if(valid) {
						offset = scan;
					}
					timestamp = ipw80fa.d(data, start, offset - start);
					if(data[offset] == 32)
						offset++;
					start = offset;
				}
				if(valid) {
					do {
						if(offset >= data.Length)
							break;
					} while(!(data[offset++] == 32));

					if(valid = (offset < data.Length))
						hostname = ipw80fa.d(data, start, offset - 1 - start);
					if(data[offset] == 32)
						offset++;
				}
			}
		} catch (System.Exception E) {
		}

		// Any exception above, such as reading past the end, stops parsing where it was, and
		// offset decides where the text starts. Example: "<13>Mar  5 09:07:03 host hello" yields
		// facility 1, severity 5, timestamp "Mar  5 09:07:03", host "host" and message "hello". A
		// packet without '<' becomes the whole message, with conforms false.
		msg = ipw80fa.d(data, offset, data.Length - offset);

		this.a(Facility, Severity, timestamp, hostname, msg, valid, data, sourceAddress, sourcePort);
	}

	public void a(int facility, int severity, string timestamp, string hostname, string message, bool conforms, byte[] packet, string sourceAddress, int sourcePort) {
		// Invoke the event
		if(listener != null) {
			String facilityName;
			try {
				// Out-of-range indexes are caught and replaced with placeholder names.
				facilityName = facilityNames[facility];
			} catch (System.Exception E) {
				facilityName = ("<unknown facility>");
			}

			String severityName;
			try {
				severityName = severityNames[severity];
			} catch (System.Exception E) {
				severityName = ("<unknown severity>");
			}

			listener.a(facility, facilityName, severity, severityName, timestamp, hostname, message, conforms, packet, sourceAddress, sourcePort);
		}
	}

}

} // core
