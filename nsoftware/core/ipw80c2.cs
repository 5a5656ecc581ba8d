/*
 * Matches names ending in ".queued"; the item argument is ignored.
 */
using System;
using nsoftware.core.j2cs;
namespace nsoftware.core {
internal class ipw80c2 : j2cs.ipw80k {
    public new bool a7(j2cs.ipw80t item, String name) {
        return name.EndsWith(".queued");
    }
}//class
}//namespace
