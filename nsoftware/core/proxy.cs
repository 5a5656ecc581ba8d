/*
 * Looks up local network configuration and resolves hosts through IP Helper, Winsock and
 * System.Net.Dns. Network parameters are fetched once and cached, and the adapter list is loaded
 * with one adapter selected, so the per-adapter getters read that selection. DNS lookups are
 * queued as ipw80fh records in pendingRequests under the lock on base.t and resolved
 * asynchronously. OnResolved writes the results into arx, ary and arz, then reports completion to
 * the event sink. Service lookups by name or port fill the service fields, using the current
 * protocol as a filter.
 */
namespace nsoftware.core {
  using System;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Text;
  using System.Collections;

  using nsoftware.Sys.Internal.Private;
  using nsoftware.core.j2cs;

  internal class ipw80g : ipw80cn {
    private const int ResolveAddress = 1;
    private const int ResolveName = 2;

    /// <summary>
    /// Incremented before each queued lookup and used as its id, so from 0 the first request gets
    /// id 1; ac does not reset it.
    /// </summary>
    private int requestCount = 0;
    /// <summary>
    /// Caps pendingRequests; d(int) only changes it while the queue is empty.
    /// </summary>
    private int maxRequests = 1000;
    /// <summary>
    /// Queued lookups in arrival order; OnResolved discards a result whose request is no longer in
    /// this list, so trimming it with b(int) cancels lookups.
    /// </summary>
    private ArrayList pendingRequests = new ArrayList();
    /// <summary>
    /// A name lookup stores the requested name in arx, the first address in ary and the remaining
    /// addresses in arz; an address lookup stores the host name in arx and the requested address in
    /// ary.
    /// </summary>
    protected String arx = "";
    protected String ary = "";
    protected String arz = "";
    private String serviceAliases = "";
    private String serviceName = "";
    private String serviceProtocol = "";
    private int servicePort = 0;
    /// <summary>
    /// Null until a network-parameter getter first runs; ac sets it back to null so the next read
    /// fetches again.
    /// </summary>
    private NetworkParameters networkParams = null;
    private int adapterIndex = 0;
    private ipw80ap adapter = null;
    private ipw80c adapters = new ipw80c();
    private ipw80b9 eventSink = null;
    /// <summary>
    /// True on OS major version 5 or lower; passed to GetAdapterInfo when the adapter list is
    /// loaded.
    /// </summary>
    private bool useOldApi = (Environment.OSVersion.Version.Major <= 5);

    /// <summary>
    /// The sink is kept only if it is an ipw80b9, otherwise no events are raised; ac loads adapters
    /// here, so construction throws ipw80dh 310 when adapter information is unavailable.
    /// </summary>
    internal ipw80g(Object sink, Object owner) : base(owner) { if (sink is ipw80b9) {
 eventSink = (ipw80b9)sink ;} this.ac(); }
    /// <summary>
    /// When setting.a() is true the current value is returned prefixed with ipw80fk.eo, otherwise
    /// the value is applied; changing UseOldApi reloads adapters through w(), which reselects index
    /// 0.
    /// </summary>
    protected internal override String cf(ipw80an setting) { if (setting.a("MaxRequests")) {
      if (setting.a()) { return ipw80fk.eo + this.aa(); } this.d((int)setting.b()); } if (setting.a("UseOldApi")) {
      if (setting.a()) { return ipw80fk.eo + this.useOldApi; } this.useOldApi = setting.d(); this.w();
    } else { return base.cf(setting); } return ipw80fk.eo;
    }
    /// <summary>
    /// Each network-parameter getter fetches GetNetworkParams only on first use and then reads the
    /// cached object.
    /// </summary>
    public bool c() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } return this.networkParams.proxyEnabled; }
    public bool @as() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } return this.networkParams.routingEnabled; }
    public String a6() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } return this.networkParams.scopeId; }
    public String a3() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } return this.networkParams.domainName; }
    /// <summary>
    /// A nodeType matching none of the listed enum values is returned with its number, e.g. 16
    /// gives "OTHER (16)".
    /// </summary>
    public String am() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } switch (this.networkParams.nodeType) {
      case (int)(TNetworkParameterNodeType.Broadcast): return "BROADCAST";
      case (int)(TNetworkParameterNodeType.Hybrid): return "HYBRID";
      case (int)(TNetworkParameterNodeType.Mixed): return "MIXED";
      case (int)(TNetworkParameterNodeType.POINTTOPOINT): return "PEERTOPEER";
    } return "OTHER (" + this.networkParams.nodeType + ")";
    }
    public String a7() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } return this.networkParams.dnsServer; }
    public String d() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } return this.networkParams.otherDNSServers; }
    public bool ar() { if (this.networkParams == null) { this.networkParams = CIPHlpAPI.GetNetworkParams(); } return this.networkParams.dnsEnabled; }
    public int af() { if (this.adapters == null) { this.w(); } return this.adapters.af(); }
    /// <summary>
    /// Bounds come from af(), so with three adapters indexes 0 to 2 are accepted and 3 throws 310.
    /// </summary>
    public void a(int index) { if (index < 0 || index >= this.af()) { throw (new ipw80dh(310, "Adapter index out of range.")); } this.adapterIndex = index; this.adapter = (ipw80ap)this.adapters.c(index); }
    public int h() { return this.adapterIndex; }
    /// <summary>
    /// If no adapter is selected, w() reloads and selects index 0; an adapter type not listed
    /// returns an empty string.
    /// </summary>
    public String ad() { if (this.adapter == null) {
      this.w();
    } switch (this.adapter.f) {
      case (int)(TAdapterInfoType.Ethernet): return "ETHERNET";
      case (int)(TAdapterInfoType.Other): return "OTHER";
      case (int)(TAdapterInfoType.TokenRing): return "TOKENRING";
      case (int)(TAdapterInfoType.Fddi): return "FDDI";
      case (int)(TAdapterInfoType.Ppp): return "PPP";
      case (int)(TAdapterInfoType.Loopback): return "LOOPBACK";
      case (int)(TAdapterInfoType.Slip): return "SLIP";
    } return "";
    }
    /// <summary>
    /// Like the other adapter getters, this reads one field of the selected adapter, loading the
    /// list first if nothing is selected.
    /// </summary>
    public String al() { if (this.adapter == null) {
      this.w();
    } return this.adapter.asf; }
    public String av() { if (this.adapter == null) {
      this.w();
    } return this.adapter.c; }
    public String aw() { if (this.adapter == null) {
      this.w();
    } return this.adapter.d; }
    public int a() { if (this.adapter == null) {
      this.w();
    } return this.adapter.e; }
    public bool b() { if (this.adapter == null) {
      this.w();
    } return this.adapter.g; }
    public String aj() { if (this.adapter == null) {
      this.w();
    } return this.adapter.m; }
    public String ax() { if (this.adapter == null) {
      this.w();
    } return this.adapter.h; }
    public String ao() { if (this.adapter == null) {
      this.w();
    } return this.adapter.i; }
    public String az() { if (this.adapter == null) {
      this.w();
    } return this.adapter.j; }
    public String e() { if (this.adapter == null) {
      this.w();
    } return this.adapter.k; }
    public String t() { if (this.adapter == null) {
      this.w();
    } return this.adapter.l; }
    public bool at() { if (this.adapter == null) {
      this.w();
    } return this.adapter.o; }
    public String a1() { if (this.adapter == null) {
      this.w();
    } return this.adapter.p; }
    public String ay() { if (this.adapter == null) {
      this.w();
    } return this.adapter.q; }
    public String v() { if (this.adapter == null) {
      this.w();
    } return this.adapter.r.ToString(); }
    public String ag() { if (this.adapter == null) {
      this.w();
    } return this.adapter.s.ToString(); }
    public int f() { if (this.adapter == null) {
      this.w();
    } return (int)this.adapter.t; }
    public String ah() { if (this.adapter == null) {
      this.w();
    } return this.adapter.n; }
    /// <summary>
    /// Clears and refills the adapter list, wrapping each AdapterInfo in ipw80ap, then selects
    /// index 0; an empty list makes a(0) throw 310 because af() is 0.
    /// </summary>
    internal void w() { this.adapters.Clear(); IList list = new ArrayList(); try {
      CIPHlpAPI.GetAdapterInfo(list, this.useOldApi); } catch (nsoftware.Sys.Internal.Private.CSystemException ex) { throw (new ipw80dh(310, "Adapter information is unavailable. Error: " + ex.Message)); } foreach (AdapterInfo info in list) {
      this.adapters.Add((Object)(new ipw80ap(info)));
    }
 this.a(0);
    }
    /// <summary>
    /// Reloads but keeps the same adapter selected by matching its e value, e.g. an adapter whose e
    /// is 7 and now sits at position 2 is reselected with a(2); with no match, index 0 from w()
    /// stays selected.
    /// </summary>
    internal void aq() { int adapterId = this.adapter.e; this.w(); for (int index = 0; index < this.adapters.Count; ++index) {
      if (((ipw80ap)this.adapters[index]).e == adapterId) {
        this.a(index); break;
      }
    }
    }
    /// <summary>
    /// Clears lookup results, drops cached parameters, empties the queue with b(0) and reloads
    /// adapters.
    /// </summary>
    internal void ac() { this.arx = this.ary = this.arz = ""; this.networkParams = null; this.b(0); this.w(); }
    /// <summary>
    /// The emptiness check and the assignment share the lock with QueueRequest, so no request can
    /// be queued between them.
    /// </summary>
    public void d(int max) { lock (base.t) { if (this.pendingRequests.Count > 0) {
          throw (new ipw80dh(132, "Request queue must be empty for this operation."));
        } this.maxRequests = max; }
 }
    public int aa() { return this.maxRequests; }
    /// <summary>
    /// Requires a selected DHCP-enabled adapter; after the release, aq re-reads the list so the
    /// getters return fresh values for the same adapter.
    /// </summary>
    public void ap() { if (this.adapter == null) {
      throw (new ipw80dh(202, "You must select an adapter before calling DHCPRelease."));
    } if (!this.adapter.g) {
      throw (new ipw80dh(202, "The selected adapter does not support DHCP."));
    } this.adapter.a(); this.aq(); }
    public void o() { if (this.adapter == null) {
      throw (new ipw80dh(202, "You must select an adapter before calling DHCPRenew."));
    } if (!this.adapter.g) {
      throw (new ipw80dh(202, "This adapter does not support DHCP."));
    } this.adapter.b(); this.aq(); }
    public String a(String address) { return CIPHlpAPI.GetMacAddress(address); }
    /// <summary>
    /// The lookup is asynchronous, so the returned arx may still hold the previous result;
    /// h(String) behaves the same way with ary.
    /// </summary>
    internal String f(String address) { this.i(address); return this.arx; }
    internal String h(String host) { this.g(host); return this.ary; }
    /// <summary>
    /// Rejects a request when the count equals the cap; the id comes from the pre-incremented
    /// counter, so with requestCount 4 the new request gets 5.
    /// </summary>
    private void QueueRequest(String target, int type) { lock (base.t) { if (this.pendingRequests.Count == this.maxRequests) {
          throw (new ipw80dh(131, "Request queue is full."));
        } ipw80fh request = new ipw80fh(target, type, this.requestCount += 1); this.pendingRequests.Add((Object)request); Dns.BeginResolve(target, new System.AsyncCallback(this.OnResolved), (Object)request); }
 }
    /// <summary>
    /// Membership is checked again under the lock before writing results, because b(int) or ac may
    /// remove the request while the lookup runs.
    /// </summary>
    private void OnResolved(IAsyncResult result) { ipw80fh request = (ipw80fh)result.AsyncState; lock (base.t) { if (!this.pendingRequests.Contains((Object)request)) return; }
 // On a failed lookup only the error is reported; arx, ary and arz are left unchanged.
 ipw80dh error = null; string otherAddresses = "", address = "", hostName = ""; IPHostEntry entry; try { entry = Dns.EndResolve(result); } catch (System.Exception ex) { error = new ipw80dh(ex); address = ""; lock (base.t) { if (this.pendingRequests.Contains((Object)request)) this.FinishRequest(request, error); } return;
 } switch (request.a) { case ResolveAddress: try { hostName = entry.HostName; address = ""; for (int index = 0; index < entry.AddressList.Length; index++) {
          if (entry.AddressList[index].AddressFamily == AddressFamily.InterNetwork) {
            address = entry.AddressList[index].Address.ToString();
          }
        } } catch (System.IO.IOException ex) { error = new ipw80dh((System.Exception)ex); } lock (base.t) { if (!this.pendingRequests.Contains((Object)request)) return; this.arx = hostName; this.ary = request.b; this.FinishRequest(request, error); } break; case ResolveName: try { hostName = entry.HostName; IPAddress[] addresses = entry.AddressList; int count = addresses.Length; StringBuilder others = new StringBuilder(); for (int index = 1; index < count;) { others.Append(addresses[index].ToString()); if (index < count - 1) others.Append(" ");
          // Addresses after the first are joined with single spaces, so a.b.c.d, e.f.g.h, i.j.k.l
          // give ary "a.b.c.d" and arz "e.f.g.h i.j.k.l"; no addresses gives empty strings.
          index++;
        } otherAddresses = others.ToString(); address = count > 0 ? addresses[0].ToString() : ""; } catch (System.IO.IOException ex) { error = new ipw80dh((System.Exception)ex); } lock (base.t) { if (!this.pendingRequests.Contains((Object)request)) return; this.arx = request.b; this.ary = address; this.arz = otherAddresses; this.FinishRequest(request, error); } break; }
 }
    /// <summary>
    /// Callers hold the lock on base.t; the error goes to f first, then the request is removed and
    /// completion is raised with its id.
    /// </summary>
    private void FinishRequest(ipw80fh request, ipw80dh error) { if (error != null) {
        this.f(error);
      } this.pendingRequests.Remove((Object)request); this.a(request.c, error); }
    internal void i(String address) { this.QueueRequest(address, ResolveAddress); }
    internal String ab() { lock (base.t) { return this.ary; } }
   
    /// <summary>
    /// Always returns an empty string.
    /// </summary>
    internal String a4() {
      return "";
    }
   
    internal void g(String host) { this.QueueRequest(host, ResolveName); }
    internal String q() { lock (base.t) { return this.arx; } }
   
    /// <summary>
    /// Returns an empty string when GetHostName throws an IOException.
    /// </summary>
    internal String an() { try { return Dns.GetHostName(); } catch (System.IO.IOException) { return ""; } }
   
    internal String a2() { lock (base.t) { return this.arz; } }
    /// <summary>
    /// Removes the oldest requests from the front; negative values count as 0, so with five pending
    /// b(2) drops the first three, and those lookups finish without events.
    /// </summary>
    internal void b(int remaining) { if (remaining < 0) remaining = 0; lock (base.t) { while (this.pendingRequests.Count > remaining) { this.pendingRequests.RemoveAt(0); } } }
    internal int a8() { lock (base.t) { return (int)(this.pendingRequests.Count); } }
    internal int g() { lock (base.t) { return this.requestCount; } }
    internal String a5() { return this.serviceAliases; }
    internal String s() { return this.serviceName; }
    /// <summary>
    /// The lookup uses the current serviceProtocol as a filter, then replaces it with the entry's
    /// protocol, or ipw80fk.eo when that is null.
    /// </summary>
    internal void d(String name) { this.serviceName = name; nsoftware.Sys.Internal.Private.servent entry = Ws2_32.GetServiceByName(name, this.serviceProtocol); this.serviceAliases = Ws2_32.GetAliases(entry); this.servicePort = entry.port; this.serviceProtocol = (Object)entry.protocol == null ? ipw80fk.eo : entry.protocol; }
    internal int u() { return this.servicePort; }
    /// <summary>
    /// Same as the name lookup but keyed by port, filling in the name and protocol.
    /// </summary>
    internal void c(int port) { this.servicePort = port; nsoftware.Sys.Internal.Private.servent entry = Ws2_32.GetServiceByPort(port, this.serviceProtocol); this.serviceAliases = Ws2_32.GetAliases(entry); this.serviceName = (Object)entry.name == null ? ipw80fk.eo : entry.name; this.serviceProtocol = (Object)entry.protocol == null ? ipw80fk.eo : entry.protocol; }
    internal String r() { return this.serviceProtocol; }
    internal void e(String protocol) { this.serviceProtocol = protocol; }
    /// <summary>
    /// Raises completion only when a sink exists and base.r is null; success is reported as code 0
    /// with "OK".
    /// </summary>
    internal void a(int requestId, ipw80dh error) { if (this.eventSink != null && base.r == null) {
        if (error != null) {
          this.eventSink.a(requestId, error.b(), error.a());
        } else {
          this.eventSink.a(requestId, 0, "OK");
        }
      }
    }
    public override void ck(int code, String message) { if (this.eventSink != null) {
        this.eventSink.a(code, message);
      } }
  }

  /// <summary>
  /// One queued lookup: a is ResolveAddress or ResolveName, b the target string, c the request id.
  /// </summary>
  internal class ipw80fh {
    public int a;
    public String b;
    public int c;

    public ipw80fh(String target, int type, int id) {
      this.b = target;
      this.a = type;
      this.c = id;
    }
  }
}
