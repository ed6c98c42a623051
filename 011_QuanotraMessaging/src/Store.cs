using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace Quanotra.Messaging
{
    /// <summary>
    /// The <c>Store</c> class deals with low-level data serialization.
    /// </summary>
    public static class Store
    {
        /// <summary>
        /// Serializes the specified value to a byte array.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="value">The value.</param>
        /// <returns>The byte array.</returns>
        public static byte[] Serialize<T>(T value)
        {
            // The whole object is written before the array is taken, so the bytes always hold one
            // complete XML document encoded as UTF-8 text.
            using (var memoryStream = new MemoryStream ())
            {
                using (var xmlTextWriter = XmlDictionaryWriter.CreateTextWriter (memoryStream))
                {
                    var dataContractSerializer = new DataContractSerializer(typeof (T));
                    dataContractSerializer.WriteObject (xmlTextWriter, value);
                    // Without this flush the writer may still hold buffered output and ToArray
                    // would return a truncated document.
                    xmlTextWriter.Flush ();

                    return memoryStream.ToArray ();
                }
            }
        }

        /// <summary>
        /// Deserializes a value from a byte array.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="data">The byte array.</param>
        /// <returns>The deserialized value.</returns>
        public static T Deserialize<T>(byte[] data)
        {
            // Maximum quotas let any header written by Serialize be read back, however long its
            // string or array values are.
            var quotas = XmlDictionaryReaderQuotas.Max;

            using (var memoryStream = new MemoryStream (data))
            {
                using (var xmlTextReader = XmlDictionaryReader.CreateTextReader (memoryStream, quotas))
                {
                    var dataContractSerializer = new DataContractSerializer (typeof (T));
                    T value = (T) dataContractSerializer.ReadObject (xmlTextReader);

                    return value;
                }
            }
        }

        /// <summary>
        /// Copies the input stream to a file.
        /// </summary>
        /// <param name="input">The input stream.</param>
        /// <param name="path">The destination path.</param>
        /// <returns>The number of written bytes.</returns>
        public static int CopyStreamToFile(Stream input, string path)
        {
            // A message with no data stream leaves no data file behind, and -1 tells the caller
            // nothing was written.
            if (input == null)
            {
                Store.DeleteFile (path);
                return -1;
            }
            try
            {
                // FileMode.Create truncates an existing file with the same name, so a message
                // saved again replaces its old data.
                using (var output = new FileStream (path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    int count = Store.CopyStream (input, output);

                    output.Flush ();
                    // Trims the file to exactly the copied byte count.
                    output.SetLength (count);

                    return count;
                }
            }
            catch
            {
                // A partly written data file is removed before the exception is passed on, so a
                // failed copy never leaves a short file.
                DeleteFile (path);
                throw;
            }
        }

        /// <summary>
        /// Deletes a file if it exists; a null or empty path, a missing file and any delete failure
        /// are all silently ignored.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                if ((!string.IsNullOrEmpty (path)) &&
                    (File.Exists (path)))
                {
                    File.Delete (path);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the input stream to the output stream.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="output">The output.</param>
        /// <returns>The number of copied bytes.</returns>
        public static int CopyStream(Stream input, Stream output)
        {
            // A 64 KB buffer; the count is an int, so streams larger than about 2 GB overflow the
            // returned total.
            byte[] buffer = new byte[1024*64];
            int count = 0;

            // The loop stops only when Read returns 0, which marks the end of the stream; short
            // reads are fine.
            for (int n = input.Read (buffer, 0, buffer.Length); n > 0; n = input.Read (buffer, 0, buffer.Length))
            {
                output.Write (buffer, 0, n);
                count += n;
            }

            return count;
        }

        /// <summary>
        /// Overwrites any existing header file at the path with the serialized header.
        /// </summary>
        public static void CopyHeaderToFile(MessageHeader header, string path)
        {
            File.WriteAllBytes (path, Store.Serialize (header));
        }

        /// <summary>
        /// Reads the lines of a file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>The array of lines or <c>null</c> if the file does not exist or cannot be accessed.</returns>
        public static string[] ReadFileLines(string path)
        {
            try
            {
                if (File.Exists (path))
                {
                    return File.ReadAllLines (path);
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Lines look like "key: value"; blank lines and lines starting with "#" or "//" are
        /// skipped. A later duplicate key replaces the earlier one.
        /// </summary>
        public static Dictionary<string, string> LoadSettings(string path)
        {
            var settings = new Dictionary<string, string>();

            string[] lines = Store.ReadFileLines (path);

            if (lines != null)
            {
                foreach (var line in lines)
                {
                    var trimmedLine = line.Trim ();
                    
                    if ((trimmedLine.Length == 0) ||
                        (trimmedLine.StartsWith ("#")) ||
                        (trimmedLine.StartsWith ("//")))
                    {
                        continue;
                    }

                    int colon = trimmedLine.IndexOf (':');
                    string value = "";
                    string key;

                    if (colon < 0)
                    {
                        // A line without a colon becomes a key with an empty value.
                        key = trimmedLine;
                    }
                    else
                    {
                        key   = trimmedLine.Substring (0, colon).TrimEnd ();
                        value = trimmedLine.Substring (colon+1).TrimStart ();
                    }

                    settings[key] = value;
                }
            }

            return settings;
        }

        /// <summary>
        /// The <c>Directories</c> nested class provides several useful directory paths.
        /// </summary>
        public static class Directories
        {
            /// <summary>
            /// Gets the common application data revision path.
            /// </summary>
            /// <value>The common application data revision path.</value>
            public static string CommonAppDataRevision
            {
                get
                {
                    return Application.CommonAppDataPath;
                }
            }

            /// <summary>
            /// Gets the common application data path, without any application specific
            /// directory.
            /// </summary>
            /// <value>The common application data path.</value>
            public static string CommonAppData
            {
                get
                {
                    string path = Directories.CommonAppDataRevision;
                    // Drops the last path segment, the revision directory, from the
                    // per-application folder.
                    return Path.GetDirectoryName (path);
                }
            }

            /// <summary>
            /// Gets the user application data path.
            /// </summary>
            /// <value>The user application data revision path.</value>
            public static string UserAppDataRevision
            {
                get
                {
                    return Application.UserAppDataPath;
                }
            }

            /// <summary>
            /// Gets the user application data path, without any application specific
            /// directory.
            /// </summary>
            /// <value>The user application data path.</value>
            public static string UserAppData
            {
                get
                {
                    string path = Directories.UserAppDataRevision;
                    return Path.GetDirectoryName (path);
                }
            }

            /// <summary>
            /// Gets the main directory of the program.
            /// </summary>
            /// <value>The main directory of the program.</value>
            public static string Executable
            {
                get
                {
                    string main = Application.ExecutablePath;
                    string pathRoot = Path.GetPathRoot (main);
                    string pathDirectory = Path.GetDirectoryName (main);
                    string path = Path.Combine (pathRoot, pathDirectory);

                    // The values computed above are not used; only the startup path is returned.
                    return Application.StartupPath;
                }
            }

            /// <summary>
            /// Gets the project root directory, often two levels up from the main directory
            /// of the program.
            /// </summary>
            /// <value>The project directory.</value>
            public static string ExecutableRoot
            {
                get
                {
                    string path = Directories.Executable;

                    string debugToken = @"\bin\Debug";
                    string releaseToken = @"\bin\Release";
                    string twoLevelsUpToken = @"\nunit";

                    // Strips a trailing build output folder, so "C:\proj\bin\Debug" becomes
                    // "C:\proj". Only the first matching rule applies.
                    if (path.EndsWith (debugToken))
                    {
                        path = path.Substring (0, path.Length - debugToken.Length);
                    }
                    else if (path.EndsWith (releaseToken))
                    {
                        path = path.Substring (0, path.Length - releaseToken.Length);
                    }
                    else if (path.Contains (twoLevelsUpToken))
                    {
                        // Cuts at the first "\nunit", keeping the part before it.
                        path = path.Substring (0, path.IndexOf (twoLevelsUpToken));
                    }

                    return path;
                }
            }

            public static string InitialDirectory
            {
                get
                {
                    return Directories.initialDirectory;
                }
            }

            public static string ProgramFiles
            {
                get
                {
                    return System.Environment.GetFolderPath (System.Environment.SpecialFolder.ProgramFiles);
                }
            }

            public static string Windows
            {
                get
                {
                    string path = System.Environment.GetFolderPath (System.Environment.SpecialFolder.System);
                    // Returns the parent of the system folder.
                    return Path.GetDirectoryName (path);
                }
            }

            /// <summary>
            /// Captured once when the class is first used, so later changes to the current
            /// directory are not seen here.
            /// </summary>
            private static readonly string initialDirectory = System.IO.Directory.GetCurrentDirectory ();
        }
    }
}
