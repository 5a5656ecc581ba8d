/*
 * Holds a name, start, length and flag set at construction, with getters and a copy.
 */
using System;
using System.Net.Sockets;

#pragma warning disable 0168

namespace nsoftware.core{
internal class ipw80c3: ICloneable
{
  private string name;
  private int start;
  private int length;
  private bool flag;

  public ipw80c3(string name, int start, int length, bool flag)
  {
    this.name = name;
    this.start = start;
    this.length = length;
    this.flag = flag;
    return;
  }

  /// <summary>
  /// Default instance: empty name, zero start and length, flag false.
  /// </summary>
  public ipw80c3()
  {
    this.name = "";
    this.start = 0;
    this.length = 0;
    this.flag = false;
    return;
  }

  public string c()
  {
    return name;
  }

  public int b()
  {
    return start;
  }

  public int d()
  {
    return length;
  }

  public bool a()
  {
    return flag;
  }

  /// <summary>
  /// A shallow copy is enough, since every field is a string or a value type.
  /// </summary>
  public object Clone()
  {
    return this.MemberwiseClone();
  }
}}
