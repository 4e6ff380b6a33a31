using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BraneRen.IRC_Classes
{
    /// <summary>
    /// A small IRC client speaking RFC 1459 lines over one TCP connection. Lines are read on a
    /// background thread; events are posted to the SynchronizationContext that was current when
    /// the client was created (the UI thread), or raised on the reading thread when there was none.
    /// </summary>
    public class IrcClient
    {
        private string server;
        private int port;
        private readonly SynchronizationContext context;
        private readonly Encoding utf8 = new UTF8Encoding(false);

        /// <summary>
        /// Guards tcp and stream, and keeps lines from different threads from mixing on the wire.
        /// </summary>
        private readonly object sendLock = new object();
        private TcpClient tcp;
        private NetworkStream stream;
        private volatile bool connected;

        public event EventHandler<EventArgs> OnConnect;
        public event EventHandler<UpdateUsersEventArgs> UpdateUsers;
        public event EventHandler<UserJoinedEventArgs> UserJoined;
        public event EventHandler<UserLeftEventArgs> UserLeft;
        public event EventHandler<UserNickChangedEventArgs> UserNickChange;
        public event EventHandler<ChannelMessageEventArgs> ChannelMessage;
        public event EventHandler<PrivateMessageEventArgs> PrivateMessage;
        public event EventHandler<NoticeMessageEventArgs> NoticeMessage;
        public event EventHandler<StringEventArgs> ServerMessage;
        public event EventHandler<ExceptionEventArgs> ExceptionThrown;

        public IrcClient()
        {
            context = SynchronizationContext.Current;
        }

        public string Nick { get; set; }

        /// <summary>
        /// Optional server password. PASS is sent only when this is not blank.
        /// </summary>
        public string ServerPass { get; set; }

        /// <summary>
        /// True from the moment the TCP connection is open until Disconnect is called, so the
        /// handler of a lost connection still sees it and disconnects.
        /// </summary>
        public bool Connected
        {
            get { return connected; }
        }

        /// <summary>
        /// Returns at once. Connecting, registering and reading happen on a background thread.
        /// Does nothing while a connection is already open or being opened.
        /// </summary>
        public void Connect(string server, int port)
        {
            TcpClient mine;
            lock (sendLock)
            {
                if (tcp != null)
                {
                    return;
                }
                this.server = server;
                this.port = port;
                tcp = new TcpClient();
                mine = tcp;
            }
            Thread reader = new Thread(() => Run(mine));
            reader.IsBackground = true;
            reader.Name = "IrcClient reader";
            reader.Start();
        }

        /// <summary>
        /// Sends QUIT and closes the connection. No ExceptionThrown is raised for this.
        /// </summary>
        public void Disconnect()
        {
            TcpClient old;
            lock (sendLock)
            {
                old = tcp;
                connected = false;
                if (old == null)
                {
                    return;
                }
                if (stream != null)
                {
                    WriteLine(stream, "QUIT");
                }
                tcp = null;
                stream = null;
            }
            Close(old);
        }

        public void JoinChannel(string channel)
        {
            Write("JOIN " + channel);
        }

        public void PartChannel(string channel)
        {
            Write("PART " + channel);
        }

        public void SendMessage(string target, string text)
        {
            Write("PRIVMSG " + target + " :" + text);
        }

        /// <summary>
        /// Sends a raw line. Does nothing when not connected.
        /// </summary>
        public void SendServer(string rawLine)
        {
            Write(rawLine);
        }

        /// <summary>
        /// Sends a raw line on a pool thread. The result is true when the line was written, false
        /// when not connected or the write failed.
        /// </summary>
        public Task<bool> SendServerAsync(string rawLine)
        {
            return Task.Run(() => Write(rawLine));
        }

        /// <summary>
        /// Body of the reading thread for one connection.
        /// </summary>
        private void Run(TcpClient mine)
        {
            NetworkStream ns;
            StreamReader reader;
            try
            {
                mine.Connect(server, port);
                ns = mine.GetStream();
                // Made before the first write: a failed write closes the stream.
                reader = new StreamReader(ns, utf8, false);
            }
            catch (Exception x)
            {
                Lost(mine, x);
                return;
            }

            lock (sendLock)
            {
                if (tcp != mine)
                {
                    // Disconnect was called while connecting.
                    Close(mine);
                    return;
                }
                stream = ns;
                connected = true;
            }

            if (!string.IsNullOrWhiteSpace(ServerPass))
            {
                Write("PASS " + ServerPass);
            }
            Write("NICK " + Nick);
            Write("USER " + Nick + " 0 * :" + Nick);

            Exception error = null;
            while (true)
            {
                string line;
                try
                {
                    line = reader.ReadLine();
                }
                catch (Exception x)
                {
                    error = x;
                    break;
                }
                if (line == null)
                {
                    break;
                }
                Handle(line);
            }

            Lost(mine, error ?? new IOException("The server closed the connection."));
        }

        /// <summary>
        /// Splits a line into prefix, command and parameters and raises the matching event.
        /// </summary>
        private void Handle(string line)
        {
            string prefix = "";
            string rest = line;
            if (rest.StartsWith(":"))
            {
                int space = rest.IndexOf(' ');
                if (space < 0)
                {
                    Raise(ServerMessage, new StringEventArgs(line));
                    return;
                }
                prefix = rest.Substring(1, space - 1);
                rest = rest.Substring(space + 1);
            }

            // Parameters; a parameter starting with ':' runs to the end of the line.
            List<string> args = new List<string>();
            while (rest.Length > 0)
            {
                if (args.Count > 0 && rest.StartsWith(":"))
                {
                    args.Add(rest.Substring(1));
                    break;
                }
                int space = rest.IndexOf(' ');
                if (space < 0)
                {
                    args.Add(rest);
                    break;
                }
                if (space > 0)
                {
                    args.Add(rest.Substring(0, space));
                }
                rest = rest.Substring(space + 1);
            }
            if (args.Count == 0)
            {
                return;
            }

            string command = args[0].ToUpperInvariant();
            args.RemoveAt(0);
            string from = NickOf(prefix);

            switch (command)
            {
                case "PING":
                    Write(args.Count > 0 ? "PONG :" + args[args.Count - 1] : "PONG");
                    return;
                case "001":
                    // The first parameter is the nick the server actually registered.
                    if (args.Count > 0)
                    {
                        Nick = args[0];
                    }
                    Raise(OnConnect, EventArgs.Empty);
                    // Also shown as a server message, so the welcome text is not lost.
                    Raise(ServerMessage, new StringEventArgs(line));
                    return;
                case "353":
                    if (args.Count >= 2)
                    {
                        string[] names = args[args.Count - 1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        Raise(UpdateUsers, new UpdateUsersEventArgs(args[args.Count - 2], names));
                        return;
                    }
                    break;
                case "JOIN":
                    if (args.Count >= 1)
                    {
                        Raise(UserJoined, new UserJoinedEventArgs(args[0], from));
                        return;
                    }
                    break;
                case "PART":
                    if (args.Count >= 1)
                    {
                        Raise(UserLeft, new UserLeftEventArgs(args[0], from));
                        return;
                    }
                    break;
                case "NICK":
                    if (args.Count >= 1)
                    {
                        if (string.Equals(from, Nick, StringComparison.OrdinalIgnoreCase))
                        {
                            Nick = args[0];
                        }
                        Raise(UserNickChange, new UserNickChangedEventArgs(from, args[0]));
                        return;
                    }
                    break;
                case "PRIVMSG":
                    if (args.Count >= 2)
                    {
                        if (args[0].StartsWith("#") || args[0].StartsWith("&"))
                        {
                            Raise(ChannelMessage, new ChannelMessageEventArgs(args[0], from, args[1]));
                        }
                        else
                        {
                            Raise(PrivateMessage, new PrivateMessageEventArgs(from, args[1]));
                        }
                        return;
                    }
                    break;
                case "NOTICE":
                    if (args.Count >= 2)
                    {
                        Raise(NoticeMessage, new NoticeMessageEventArgs(from == "" ? server : from, args[1]));
                        return;
                    }
                    break;
            }
            Raise(ServerMessage, new StringEventArgs(line));
        }

        /// <summary>
        /// The nick part of "nick!user@host"; a server name is returned whole.
        /// </summary>
        private static string NickOf(string prefix)
        {
            int end = prefix.IndexOfAny(new[] { '!', '@' });
            return end < 0 ? prefix : prefix.Substring(0, end);
        }

        /// <summary>
        /// Writes one line. Returns false when not connected or when the write failed; a failed
        /// write ends the connection and raises ExceptionThrown.
        /// </summary>
        private bool Write(string line)
        {
            TcpClient mine;
            Exception error;
            lock (sendLock)
            {
                if (stream == null)
                {
                    return false;
                }
                mine = tcp;
                error = WriteLine(stream, line);
                if (error == null)
                {
                    return true;
                }
            }
            Lost(mine, error);
            return false;
        }

        /// <summary>
        /// Writes the line with "\r\n"; any CR or LF inside it becomes a space so one call can
        /// never send two commands. Returns the exception instead of throwing it.
        /// </summary>
        private Exception WriteLine(NetworkStream ns, string line)
        {
            byte[] data = utf8.GetBytes(line.Replace('\r', ' ').Replace('\n', ' ') + "\r\n");
            try
            {
                ns.Write(data, 0, data.Length);
                return null;
            }
            catch (Exception x)
            {
                return x;
            }
        }

        /// <summary>
        /// Ends the connection after an error or EOF and raises ExceptionThrown, unless it was
        /// already ended (by Disconnect or an earlier error).
        /// </summary>
        private void Lost(TcpClient mine, Exception x)
        {
            lock (sendLock)
            {
                if (tcp != mine)
                {
                    return;
                }
                tcp = null;
                stream = null;
            }
            Close(mine);
            Raise(ExceptionThrown, new ExceptionEventArgs(x));
        }

        /// <summary>
        /// Shuts the socket down before closing it, which also wakes the reading thread.
        /// </summary>
        private static void Close(TcpClient client)
        {
            try
            {
                if (client.Client != null && client.Client.Connected)
                {
                    client.Client.Shutdown(SocketShutdown.Both);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            client.Close();
        }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler == null)
            {
                return;
            }
            if (context != null)
            {
                context.Post(state => handler(this, e), null);
            }
            else
            {
                handler(this, e);
            }
        }
    }
}
