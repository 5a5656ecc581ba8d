/*
 * Holds three strings that callers can read and replace one by one.
 */
using System.Net.Sockets;

#pragma warning disable 0168

namespace nsoftware.core{
internal class ipw80bv
{
  protected internal string a;
  protected internal string b;
  protected internal string rx;

  public ipw80bv(string first, string second, string third)
  {
    a = first;
    b = second;
    rx = third;
  }

  /// <summary>
  /// e, c and d read a, b and rx in that order; the setters of the same names replace them.
  /// </summary>
  public string e()
  {
    return a;
  }

  public string c()
  {
    return b;
  }

  public string d()
  {
    return rx;
  }

  public void e(string value)
  {
    a = value;
  }

  public void c(string value)
  {
    b = value;
  }

  public void d(string value)
  {
    rx = value;
  }
}}
