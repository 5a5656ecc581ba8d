// Stand-in for the library's missing internals: the connection bases of the engines
// (ipw80fk, ipw80cn, ipw80cr). Members follow in the partial parts.
namespace nsoftware.core {
    internal partial class ipw80fk { }
    internal partial class ipw80cn : ipw80fk { }
    internal partial class ipw80cr : ipw80cn { }
}
