using System;
using System.Linq;
using System.Reflection;
using Xunit;
using Xunit.Abstractions;
namespace Raltatix.Tests
{
    public class TmpRoundTrip
    {
        readonly ITestOutputHelper o; public TmpRoundTrip(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void All()
        {
            var asm = typeof(nsoftware.BribeNex.Smtp).Assembly;
            int ok = 0, bad = 0;
            foreach (var t in asm.GetExportedTypes().Where(t => !t.IsAbstract && t.IsClass && !typeof(Exception).IsAssignableFrom(t) && !typeof(EventArgs).IsAssignableFrom(t)).OrderBy(t => t.Name))
            {
                var ctor = t.GetConstructor(Type.EmptyTypes); if (ctor == null) continue;
                object x;
                try { x = ctor.Invoke(null); } catch (Exception e) { o.WriteLine($"CTOR {t.Name}: {e.InnerException?.GetType().Name} {e.InnerException?.Message}"); bad++; continue; }
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.DeclaringType == t))
                {
                    object v = null;
                    try { if (p.CanRead) v = p.GetValue(x); } catch (Exception e) { o.WriteLine($"GET {t.Name}.{p.Name}: {e.InnerException?.GetType().Name} {e.InnerException?.Message?.Substring(0, Math.Min(60, e.InnerException.Message.Length))}"); bad++; continue; }
                    if (!p.CanWrite || !p.CanRead || p.Name == "RuntimeLicense" || p.Name == "About") continue;
                    object nv = p.PropertyType == typeof(string) ? "x1" : p.PropertyType == typeof(int) ? (object)7 : p.PropertyType == typeof(long) ? (object)7L : p.PropertyType == typeof(bool) ? (object)!(v is bool b && b) : p.PropertyType.IsEnum ? Enum.ToObject(p.PropertyType, 0) : null;
                    if (nv == null) continue;
                    if (p.Name == "Connected" || p.Name == "Command" || p.Name.EndsWith("Option") || p.Name.StartsWith("DataToSend") || p.Name.EndsWith("Data") && p.PropertyType == typeof(string)) continue;
                    try { p.SetValue(x, nv); var back = p.GetValue(x); if (Equals(back, nv)) ok++; else { o.WriteLine($"RT {t.Name}.{p.Name}: set {nv} got {back}"); bad++; } }
                    catch (Exception e) { o.WriteLine($"SET {t.Name}.{p.Name}: {e.InnerException?.GetType().Name} {e.InnerException?.Message?.Substring(0, Math.Min(60, e.InnerException.Message.Length))}"); bad++; }
                }
            }
            o.WriteLine($"ok {ok} bad {bad}");
        }
    }
}
