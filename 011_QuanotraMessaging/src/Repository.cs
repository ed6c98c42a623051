/*
 * Keeps messages on disk in one directory, each as a .bin data file and a .xml header file named
 * by the message's Guid. The headers are mirrored in an in-memory list that Find searches, and
 * that list object also serves as the lock for both the list and the serial counter. Reload must
 * run first to rebuild the list from the header files and move the counter past the highest stored
 * serial id. After that, GetNextSerialId supplies ids for new headers, Add stores messages, Delete
 * removes them, and Find returns matching unexpired headers in serial order.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using SDebug = System.Diagnostics.Debug;
using System;
using System.Diagnostics;
using System.IO;

namespace Quanotra.Messaging
{
    /// <summary>
    /// The <c>Repository</c> class implement a simple message queue.
    /// </summary>
    public class Repository
    {
        /// <summary>
        /// Creates the directory if it is missing; nothing is loaded until Reload runs.
        /// </summary>
        public Repository(string path)
        {
            this.path = path;
            this.messageHeaders = new List<MessageHeader>();

            System.IO.Directory.CreateDirectory (this.path);
        }

        public string Path
        {
            get
            {
                return this.path;
            }
        }

        /// <summary>
        /// Both files are written before the header joins the list, so any header in the list
        /// already has its files. If a write throws, the header is not added. A null data stream
        /// leaves no .bin file. The assert expects the serial id to have come from GetNextSerialId.
        /// </summary>
        public void Add(Message message)
        {
            string fileName = GetFileName (message.Header);
            string filePath = System.IO.Path.Combine (this.path, fileName);

            Store.CopyStreamToFile (message.DataStream, filePath + ".bin");
            Store.CopyHeaderToFile (message.Header, filePath + ".xml");

            lock (this.messageHeaders)
            {
                System.Diagnostics.Debug.Assert (message.Header.SerialId <= this.serialId);
                this.messageHeaders.Add (message.Header);
            }
        }

        public void Delete(Message message)
        {
            this.Delete (message.Header);
        }

        /// <summary>
        /// An unknown message causes no failure: Store.DeleteFile skips missing files and RemoveAll
        /// then removes nothing. Every list entry with the same message Guid is dropped.
        /// </summary>
        public void Delete(MessageHeader messageHeader)
        {
            string fileName = GetFileName (messageHeader);
            string filePath = System.IO.Path.Combine (this.path, fileName);

            Store.DeleteFile (filePath + ".xml");
            Store.DeleteFile (filePath + ".bin");

            var id = messageHeader.Identity.Message;
            
            lock (this.messageHeaders)
            {
                this.messageHeaders.RemoveAll (item => item.Identity.Message == id);
            }
        }

        public void Reload()
        {
            // This method must be called at startup. It loads any existings messages from the
            // repository and initializes the queue.

            var newMessageHeaders = new List<MessageHeader> ();
            
            // Expiration is compared against UTC time. An Expiration with zero ticks means the
            // message never expires.
            var now = DateTime.Now.ToUniversalTime ();

            foreach (var xmlFile in System.IO.Directory.GetFiles (this.path, "*.xml", System.IO.SearchOption.TopDirectoryOnly))
            {
                var data = File.ReadAllBytes (xmlFile);
                var messageHeader = Store.Deserialize<MessageHeader> (data);

                if ((messageHeader.Expiration.Ticks > 0) &&
                    (messageHeader.Expiration < now))
                {
                    // Expired message: delete from repository
                    
                    System.Diagnostics.Debug.WriteLine (string.Format ("Message {0} expired, removed", messageHeader.Identity.Message.ToString ("N")));
                    
                    this.Delete (messageHeader);
                }
                else
                {
                    newMessageHeaders.Add (messageHeader);
                }
            }

            newMessageHeaders.Sort ((a, b) => Repository.Compare (a.SerialId, b.SerialId));

            lock (this.messageHeaders)
            {
                this.messageHeaders.Clear ();

                if (newMessageHeaders.Count > 0)
                {
                    this.messageHeaders.AddRange (newMessageHeaders);
                    // Max keeps the counter from moving backward if ids were already issued, and
                    // with no files the counter is left unchanged. For example, loaded ids 4, 9
                    // and 7 with a counter of 0 give 9, so the next id is 10.
                    this.serialId = System.Math.Max (this.serialId, this.messageHeaders.Max (item => item.SerialId));
                }
            }

            System.Diagnostics.Debug.WriteLine (string.Format ("Bus contains {0} messages", this.messageHeaders.Count));
        }

        public long GetNextSerialId()
        {
            // The next serial id must be unique after the bus is created.
            // The real magic occurs in the Reload method, which must be called at startup.

            lock (this.messageHeaders)
            {
                return ++this.serialId;
            }
        }

        public IEnumerable<MessageHeader> Find(IEnumerable<MessageFilter> filters, int maxCount)
        {
            var messageHeaders = new List<MessageHeader> ();

            var now = DateTime.Now.ToUniversalTime ();

            // The lock covers the whole scan, so Add, Delete and Reload cannot change the list
            // while Filter enumerates it.
            lock (this.messageHeaders)
            {
                foreach (var filter in filters)
                {
                    var losers = new List<MessageHeader> ();

                    foreach (var item in Repository.Filter (this.messageHeaders, filter))
                    {
                        // Filters are combined as a union, and a header matched by an earlier
                        // filter is not added a second time.
                        if (messageHeaders.Contains (item))
                        {
                            continue;
                        }

                        if ((item.Expiration.Ticks > 0) &&
                            (item.Expiration < now))
                        {
                            // Expired message: delete from repository
                            System.Diagnostics.Debug.WriteLine (string.Format ("Message {0} expired, removed", item.Identity.Message.ToString ("N")));
                            // Expired headers are collected here and removed after the inner loop,
                            // because removing them from the list during Filter's enumeration
                            // would make the enumerator throw. Only the list entry is removed; the
                            // files stay until Reload deletes them.
                            losers.Add (item);
                        }
                        else
                        {
                            messageHeaders.Add (item);
                        }
                    }

                    foreach (var item in losers)
                    {
                        this.messageHeaders.Remove (item);
                    }
                }
            }

            messageHeaders.Sort ((a, b) => Repository.Compare (a.SerialId, b.SerialId));

            // After sorting by serial id, only the lowest maxCount headers are kept. For example,
            // with 5 matches and maxCount 3, everything past the third lowest id is dropped.
            if (messageHeaders.Count > maxCount)
            {
                messageHeaders.RemoveRange (maxCount, messageHeaders.Count - maxCount);
            }

            return messageHeaders;
        }

        /// <summary>
        /// Builds the same name as GetFileName, so the path points at the .bin file that Add wrote
        /// for this message.
        /// </summary>
        public string GetDataFilePath(Guid messageId)
        {
            string fileName = messageId.ToString ("N");
            string filePath = System.IO.Path.Combine (this.path, fileName);

            return filePath + ".bin";
        }

        public static string GetFileName(MessageHeader messageHeader)
        {
            // We must generate a unique filename for the message.

            return messageHeader.Identity.Message.ToString ("N");
        }

        /// <summary>
        /// A header passes only if every check holds: its serial id is at least StartingSerialId,
        /// its channel matches, the given reference message and reference source are each found in
        /// References, and its identity source is equal. Each reference or source check is skipped
        /// when that filter field is Guid.Empty.
        /// </summary>
        private static IEnumerable<MessageHeader> Filter(IEnumerable<MessageHeader> messageHeaders, MessageFilter filter)
        {
            Predicate<string> matcher = x => true;

            // A null or empty pattern matches every channel. A pattern starting with the lowercase
            // "regex:" prefix is compiled from the text after the prefix and matched
            // case-insensitively anywhere in the channel; for example, regex:^orders\. matches
            // Orders.New. Any other pattern must equal the channel, ignoring case.
            if (filter.ChannelPattern != null)
            {
                // The pattern may be an regular expression
                if (string.IsNullOrEmpty (filter.ChannelPattern))
                {
                    // Matches everything
                }
                else if (filter.ChannelPattern.StartsWith ("regex:"))
                {
                    string pattern = filter.ChannelPattern.Substring (6);
                    var regex = new Regex (pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
                    matcher = p => regex.IsMatch (p);
                }
                else
                {
                    matcher = p => string.Equals (p, filter.ChannelPattern, StringComparison.OrdinalIgnoreCase);
                }
            }

            foreach (var messageHeader in messageHeaders)
            {
                // MessageSubscription.Query raises StartingSerialId past the ids a client has
                // already seen, so this check skips those headers.
                if (filter.StartingSerialId > messageHeader.SerialId)
                {
                    continue;
                }

                if (!matcher (messageHeader.Channel))
                {
                    continue;
                }

                if (filter.ReferenceMessage != Guid.Empty)
                {
                    // A header without references can never satisfy a reference check.
                    if (messageHeader.References == null)
                    {
                        continue;
                    }

                    bool found = false;

                    foreach (var item in messageHeader.References)
                    {
                        if (item.Message == filter.ReferenceMessage)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        continue;
                    }
                }

                if (filter.ReferenceSource != Guid.Empty)
                {
                    if (messageHeader.References == null)
                    {
                        continue;
                    }

                    bool found = false;

                    foreach (var item in messageHeader.References)
                    {
                        if (item.Source == filter.ReferenceSource)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        continue;
                    }
                }

                if (filter.Source != Guid.Empty)
                {
                    if (messageHeader.Identity.Source != filter.Source)
                    {
                        continue;
                    }
                }

                yield return messageHeader;
            }
        }

        /// <summary>
        /// Gives ascending serial-id order for the Sort calls.
        /// </summary>
        private static int Compare(long a, long b)
        {
            if (a == b)
            {
                return 0;
            }
            else if (a < b)
            {
                return -1;
            }
            else
            {
                return +1;
            }
        }

        private readonly string path;
        private readonly List<MessageHeader> messageHeaders;
        private long serialId;
    }
}
