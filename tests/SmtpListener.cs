using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Raltatix.Tests
{
    /// <summary>
    /// The tests' own SMTP server on 127.0.0.1 (port MAIL_PORT, which scripts/test also gives the
    /// site): it takes every mail and keeps its text.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("MAIL_PORT") ?? "2526");
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
        private readonly List<string> mails = new List<string>();

        public SmtpListener()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Waits for a mail whose text holds <paramref name="text"/>.</summary>
        public string WaitFor(string text, int seconds = 30)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
                lock (mails)
                    foreach (string mail in mails)
                        if (mail.Contains(text)) return mail;
            return null;
        }

        private void Serve()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                    {
                        writer.WriteLine("220 localhost");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
                            if (verb == "DATA")
                            {
                                writer.WriteLine("354 go on");
                                var mail = new StringBuilder();
                                while ((line = reader.ReadLine()) != null && line != ".")
                                    mail.AppendLine(line);
                                lock (mails) mails.Add(mail.ToString());
                                writer.WriteLine("250 taken");
                            }
                            else if (verb == "QUIT")
                            {
                                writer.WriteLine("221 bye");
                                break;
                            }
                            else
                            {
                                writer.WriteLine("250 ok");
                            }
                        }
                    }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
