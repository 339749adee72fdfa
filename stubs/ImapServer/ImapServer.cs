// Stands in for the Office 365 and Gmail IMAP mail servers: a small IMAP4rev1 server on 127.0.0.1. The sign-in
// services are not rebuilt, so any LOGIN is accepted; each APPENDed message is stored as ROOT/<user>/<folder>/<uid>.eml.
// Usage: mono ImapServer.exe PORT ROOT   (PORT 0 picks a free port; the first line on stdout names it)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WelraVia.Stubs
{
    public sealed class ImapServer : IDisposable
    {
        const string Caps = "IMAP4rev1 LITERAL+ NAMESPACE";
        static readonly string[] Authed = { "NAMESPACE", "LIST", "CREATE", "APPEND" };
        static readonly object Gate = new object();
        readonly string root;
        readonly TcpListener listener;

        public ImapServer(string root, int port = 0)
        {
            this.root = Path.GetFullPath(root);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The port listened on; known once Start has run.</summary>
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Stop();

        static void Main(string[] args)
        {
            var server = new ImapServer(args[1], int.Parse(args[0]));
            server.Start();
            Console.WriteLine("listening 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        void Accept()
        {
            try
            {
                for (;;)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }   // the listener was stopped
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream net = client.GetStream())
            {
                var input = new BufferedStream(net);
                string user = null;

                void Send(string line)
                {
                    byte[] b = Encoding.UTF8.GetBytes(line + "\r\n");
                    net.Write(b, 0, b.Length);
                }

                string ReadLine()
                {
                    var line = new MemoryStream();
                    for (int b; (b = input.ReadByte()) != '\n'; line.WriteByte((byte)b))
                        if (b < 0) return null;
                    return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                }

                // One command as tokens: string (atom or quoted), char '(' or ')', byte[] (literal).
                List<object> ReadCommand()
                {
                    var t = new List<object>();
                    for (;;)
                    {
                        string line = ReadLine();
                        if (line == null) return null;
                        Match lit = Regex.Match(line, @"\{(\d+)(\+?)\}$");
                        string text = lit.Success ? line.Substring(0, lit.Index) : line;
                        for (int i = 0; i < text.Length;)
                        {
                            char c = text[i];
                            if (c == ' ') i++;
                            else if (c == '(' || c == ')') { t.Add(c); i++; }
                            else if (c == '"')
                            {
                                var s = new StringBuilder();
                                for (i++; i < text.Length && text[i] != '"'; i++)
                                    s.Append(text[i] == '\\' && i + 1 < text.Length ? text[++i] : text[i]);
                                t.Add(s.ToString());
                                i++;
                            }
                            else
                            {
                                int j = i;
                                while (j < text.Length && " ()".IndexOf(text[j]) < 0) j++;
                                t.Add(text.Substring(i, j - i));
                                i = j;
                            }
                        }
                        if (!lit.Success) return t;
                        if (lit.Groups[2].Value == "") Send("+ Ready");
                        var data = new byte[int.Parse(lit.Groups[1].Value)];
                        for (int n = 0, r; n < data.Length; n += r)
                            if ((r = input.Read(data, n, data.Length - n)) <= 0) return null;
                        t.Add(data);
                    }
                }

                try
                {
                    Send("* OK [CAPABILITY " + Caps + "] ImapServer ready");
                    for (List<object> t; (t = ReadCommand()) != null;)
                    {
                        string tag = t.Count > 0 ? Str(t[0]) ?? "*" : "*";
                        string cmd = t.Count > 1 ? Str(t[1])?.ToUpperInvariant() : null;
                        List<object> a = t.Skip(2).ToList();
                        string reply = "BAD Unknown command";
                        try
                        {
                            if (user == null && Authed.Contains(cmd)) reply = "NO Log in first";
                            else switch (cmd)
                            {
                                case "CAPABILITY":
                                    Send("* CAPABILITY " + Caps);
                                    reply = "OK CAPABILITY completed";
                                    break;
                                case "LOGOUT":
                                    Send("* BYE ImapServer logging out");
                                    Send(tag + " OK LOGOUT completed");
                                    return;
                                case "LOGIN":   // any user and password
                                    user = a.Count > 1 ? Str(a[0]) : null;
                                    reply = user == null ? "BAD LOGIN needs a user and a password" : "OK LOGIN completed";
                                    break;
                                case "NAMESPACE":
                                    Send("* NAMESPACE ((\"\" \"/\")) NIL NIL");
                                    reply = "OK NAMESPACE completed";
                                    break;
                                case "LIST":
                                    var re = new Regex("^" + Regex.Escape(Norm(Str(a[0]) + Str(a[1]))).Replace(@"\*", ".*").Replace("%", "[^/]*") + "$");
                                    foreach (string f in Folders(user).Where(f => re.IsMatch(f)))
                                        Send("* LIST () \"/\" " + Quote(f));
                                    reply = "OK LIST completed";
                                    break;
                                case "CREATE":
                                    string name = Norm(Str(a[0]));
                                    if (name == "" || Exists(user, name)) reply = "NO [ALREADYEXISTS] Mailbox exists";
                                    else
                                    {
                                        Directory.CreateDirectory(Dir(user, name));
                                        reply = "OK CREATE completed";
                                    }
                                    break;
                                case "APPEND":   // mailbox [flags] [date] literal; flags and date are not kept
                                    string box = Norm(Str(a[0]));
                                    if (!(a.Last() is byte[] message)) reply = "BAD APPEND needs a literal";
                                    else if (!Exists(user, box)) reply = "NO [TRYCREATE] Mailbox does not exist";
                                    else
                                    {
                                        lock (Gate)
                                        {
                                            string dir = Dir(user, box);
                                            Directory.CreateDirectory(dir);
                                            File.WriteAllBytes(Path.Combine(dir, Uids(dir).DefaultIfEmpty(0).Max() + 1 + ".eml"), message);
                                        }
                                        reply = "OK APPEND completed";
                                    }
                                    break;
                            }
                        }
                        catch (ArgumentOutOfRangeException) { reply = "BAD Missing arguments"; }
                        catch (Exception e) { reply = "NO " + e.Message; }
                        Send(tag + " " + reply);
                    }
                }
                catch (Exception) { }   // the client went away
            }
        }

        // Folder names use '/'; INBOX is matched whatever its case.
        static string Norm(string folder)
        {
            folder = folder.Trim('/');
            return folder.Equals("INBOX", StringComparison.OrdinalIgnoreCase) || folder.StartsWith("INBOX/", StringComparison.OrdinalIgnoreCase) ? "INBOX" + folder.Substring(5) : folder;
        }

        static string Safe(string name)
        {
            name = new string(name.Select(c => c < ' ' || "<>:\"/\\|?*".IndexOf(c) >= 0 ? '_' : c).ToArray()).TrimEnd('.', ' ');
            return name == "" ? "_" : name;
        }

        string Dir(string user, string folder) =>
            Path.Combine(new[] { root, Safe(user) }.Concat(folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Safe)).ToArray());

        bool Exists(string user, string folder) => folder == "INBOX" || folder != "" && Directory.Exists(Dir(user, folder));

        IEnumerable<string> Folders(string user)
        {
            string dir = Dir(user, "");
            var found = Directory.Exists(dir) ? Directory.GetDirectories(dir, "*", SearchOption.AllDirectories).Select(d => d.Substring(dir.Length + 1).Replace('\\', '/')) : new string[0];
            return new[] { "INBOX" }.Concat(found).Distinct().OrderBy(f => f, StringComparer.Ordinal);
        }

        static int[] Uids(string dir) => Directory.Exists(dir)
            ? Directory.GetFiles(dir, "*.eml").Select(f => int.TryParse(Path.GetFileNameWithoutExtension(f), out int u) ? u : 0).ToArray()
            : new int[0];

        static string Str(object token) => token is byte[] b ? Encoding.UTF8.GetString(b) : token as string;

        static string Quote(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
