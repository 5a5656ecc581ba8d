// Stand-in for the library's missing internals: a namespace that the present files import
// (using nsoftware.core.mibeno) and that holds none of the present types.
namespace nsoftware.core.mibeno { }
