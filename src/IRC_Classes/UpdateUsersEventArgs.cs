using System;

namespace BraneRen.IRC_Classes
{
    /// <summary>
    /// Carries a channel and the list of users in it. The array reference is stored as passed, so
    /// later changes by whoever raised the event are visible to handlers.
    /// </summary>
    public class UpdateUsersEventArgs : EventArgs
    {
        /// <summary>
        /// Every property in this file has an internal setter, so code outside this assembly can
        /// read the values but not replace them.
        /// </summary>
        public string Channel { get; internal set; }
        public string[] UserList { get; internal set; }
        public UpdateUsersEventArgs(string channel, string[] userList)
        {
            Channel = channel;
            UserList = userList;
        }
    }
    /// <summary>
    /// EventArgs used for events where a user has joined a channel.
    /// </summary>
    public class UserJoinedEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the name of the channel where this event occured.
        /// </summary>
        public string Channel { get; internal set; }

        /// <summary>
        /// Contains the user who joined the channel.
        /// </summary>
        public string User { get; internal set; }

        /// <summary>
        /// Default constructor for EventArgs where a user has joined a channel.
        /// </summary>
        /// <param name="channel">Name of the channel where this occurred.</param>
        /// <param name="user">The user who joined the channel.</param>
        public UserJoinedEventArgs(string channel, string user)
        {
            Channel = channel;
            User = user;
        }
    }
    /// <summary>
    /// EventArgs used for events where a user has left a channel.
    /// </summary>
    public class UserLeftEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the name of the channel where this event occured.
        /// </summary>
        public string Channel { get; internal set; }

        /// <summary>
        /// Contains the user who left the channel.
        /// </summary>
        public string User { get; internal set; }

        /// <summary>
        /// Default constructor for EventArgs where a user has left a channel.
        /// </summary>
        /// <param name="channel">Name of the channel where this occurred.</param>
        /// <param name="user">The user who left the channel.</param>
        public UserLeftEventArgs(string channel, string user)
        {
            Channel = channel;
            User = user;
        }
    }

    /// <summary>
    /// EventArgs used for when a channel message has been recieved.
    /// </summary>
    public class ChannelMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the channel where the event occured.
        /// </summary>
        public string Channel { get; internal set; }

        /// <summary>
        /// Contains the user from who sent the message.
        /// </summary>
        public string From { get; internal set; }

        /// <summary>
        /// Contains the message sent.
        /// </summary>
        public string Message { get; internal set; }

        /// <summary>
        /// Default constructor for EventArgs where a channel message has been recieved.
        /// </summary>
        /// <param name="channel">Chanel where the event occurred.</param>
        /// <param name="from">User who sent the message.</param>
        /// <param name="message">Message sent.</param>
        public ChannelMessageEventArgs(string channel, string from, string message)
        {
            // Same order as the parameters: channel, then sender, then text.
            Channel = channel;
            From = from;
            Message = message;
        }
    }

    /// <summary>
    /// EventArgs used for when a NOTICE message has been recieved.
    /// </summary>
    public class NoticeMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the user from who sent the message.
        /// </summary>
        public string From { get; internal set; }

        /// <summary>
        /// Contains the message sent.
        /// </summary>
        public string Message { get; internal set; }

        /// <summary>
        /// Default constructor for EventArgs where a notice message has been recieved.
        /// </summary>
        /// <param name="from">User who sent the message.</param>
        /// <param name="message">Message sent.</param>
        public NoticeMessageEventArgs(string from, string message)
        {
            // Notice and private message arguments have the same shape and carry no channel. Only
            // the event they are raised with tells them apart.
            From = from;
            Message = message;
        }
    }

    /// <summary>
    /// EventArgs used for when a private message has been recieved.
    /// </summary>
    public class PrivateMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the user from who sent the message.
        /// </summary>
        public string From { get; internal set; }

        /// <summary>
        /// Contains the message sent.
        /// </summary>
        public string Message { get; internal set; }

        /// <summary>
        /// Default constructor for EventArgs where a private message has been recieved.
        /// </summary>
        /// <param name="from">User who sent the message.</param>
        /// <param name="message">Message sent.</param>
        public PrivateMessageEventArgs(string from, string message)
        {
            From = from;
            Message = message;
        }
    }

    /// <summary>
    /// EventArgs used when a user changes their nick
    /// </summary>
    public class UserNickChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the old nick
        /// </summary>
        public string Old { get; internal set; }

        /// <summary>
        /// Contains the new nick
        /// </summary>
        public string New { get; internal set; }

        /// <summary>
        /// Default constructor for EventArg for a old nickname and the new nickname
        /// </summary>
        /// <param name="oldNick">The old nickname.</param>
        /// <param name="newNick">The new nickname.</param>
        public UserNickChangedEventArgs(string oldNick, string newNick)
        {
            // Both values are kept so handlers can rename the entry stored under the old nick.
            Old = oldNick;
            New = newNick;
        }
    }

    /// <summary>
    /// EventArgs used carrying string data.
    /// </summary>
    public class StringEventArgs : EventArgs
    {
        /// <summary>
        /// Contains whatever string was orginally passed from the server.
        /// </summary>
        public string Result { get; internal set; }
        /// <summary>
        /// The string is stored unchanged, and ToString returns it as it is, null included.
        /// </summary>
        public StringEventArgs(string s)
        {
            Result = s;
        }
        /// <summary>
        /// Returns the message sent from the server on ToString() calls.
        /// </summary>
        /// <returns>Returns the message sent from the server.</returns>
        public override string ToString()
        {
            return Result;
        }
    }

    /// <summary>
    /// EventArgs used for exceptions.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// The exception is kept whole so handlers can inspect its type and inner exceptions.
        /// </summary>
        public Exception Exception { get; internal set; }
        public ExceptionEventArgs(Exception x)
        {
            Exception = x;
        }
        /// <summary>
        /// Returns the exception message on ToString() calls.
        /// </summary>
        /// <returns>Returns the exception message.</returns>
        public override string ToString()
        {
            // Exception.ToString gives the type, message and stack trace, not only Message. A null
            // Exception makes this throw.
            return Exception.ToString();
        }
    }

    /// <summary>
    /// EventArgs used for mode changes.
    /// </summary>
    public class ModeSetEventArgs : EventArgs
    {
        /// <summary>
        /// Contains the channel where the mode occured.
        /// </summary>
        public string Channel { get; internal set; }
        /// <summary>
        /// Contains the mode being set
        /// </summary>
        public string Mode { get; internal set; }
        /// <summary>
        /// Contains the person who set the mode.
        /// </summary>
        public string From { get; internal set; }
        /// <summary>
        /// Contains the person who the mode was set to.
        /// </summary>
        public string To { get; internal set; }

        /// <summary>
        /// The parameters come in the order channel, from, to, mode, which differs from the
        /// property order above. Positional calls must follow this order, or the mode and users end
        /// up swapped.
        /// </summary>
        public ModeSetEventArgs(string channel, string from, string to, string mode)
        {
            Channel = channel;
            From = from;
            To = to;
            Mode = mode;
        }
    }
}
