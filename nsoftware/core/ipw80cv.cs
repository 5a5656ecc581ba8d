/*
 * Maps a listing line onto column names read from a format string and reports name, size and time
 * to an IFtpEvents handler.
 */
using System;
using System.Net.Sockets;
using System.Web.UI.WebControls;

#pragma warning disable 0168 // unused exceptions

namespace nsoftware.core{
internal class ipw80cv
{
  private string[] columns = null;
  internal string b = null;
  
  internal ipw80cv(string format)
  {
    nsoftware.core.j2cs.ipw80c list = new nsoftware.core.j2cs.ipw80c();
    // Column names are the format's tokens between spaces and semicolons, trimmed; b keeps the
    // format as given.
    nsoftware.core.j2cs.ipw80g tokenizer = new nsoftware.core.j2cs.ipw80g(format, " ;");
    while (tokenizer.c())
    {
      string column = tokenizer.b();
      column = column.Trim();
      list.Add(column);
    }
    this.columns = (string[])list.ToArray(typeof(string));
    this.b = format;
  }

  public void a(string line, IFtpEvents handler)
  {
    string fileName = "";
    bool isDirectory = false;
    long fileSize = 0;
    string fileTime = "";
    nsoftware.core.j2cs.ipw80g tokenizer = new nsoftware.core.j2cs.ipw80g(line, " ;");
    // Tokens pair with columns by position, and pairing stops when either runs out; unknown
    // columns are skipped.
    for (int i = 0; i < columns.Length && tokenizer.c(); i++)
    {
      string value = tokenizer.b();
      string column = columns[i];
      if (ipw80fa.b(column, "filename"))
      {
        fileName = value;
      }
      else if (ipw80fa.b(column, "filetime"))
      {
        // Several filetime columns join with single spaces, so a date column and a time column
        // give "date time".
        if (fileTime.Length > 0)
        {
          fileTime += " ";
        }
        fileTime += value;
      }
      else if (ipw80fa.b(column, "filesize"))
      {
        // A non-numeric size throws here and nothing is reported.
        fileSize = long.Parse(value);
      }
    }
    // isDirectory is always false in this path.
    if (handler != null)
    {
      handler.a(line, fileName, isDirectory, fileSize, fileTime);
    }
  }

}}
