/*
 * Wraps a PDU buffer. The empty constructor writes four zero header fields for the sender to fill
 * in later. The byte-array constructor steps past those four fields with b().
 */
using nsoftware.core.j2cs;
namespace nsoftware.core {
internal class ipw80a8 : ipw80c1 {
    public ipw80a8() {
        e((int)0);
        e((int)0);
        e((int)0);
        e((int)0);
    }
    public ipw80a8(byte[] data) : base(data) {
        b();
        b();
        b();
        b();
    }

    public override int q() {
        // Body size only, without the 16 header bytes.
        return ll - 16;
    }

    public override void r(byte[] data) {
        c(data.Length);
        a(data, (int)0, data.Length);
    }

    public override byte[] s() {
        return g(e());
    }

    public void a(int tag, byte[] value) {
        b(tag);
        b(value.Length);
        a(value, (int)0, value.Length);
    }

    public void a(int count) {
        h(count);
        lm += count;
    }
}//class
}//namespace
