/*
 * Takes a snapshot of a document's files, pairing each path with its last write time, so a caller
 * can later ask whether they changed. The constructor captures the snapshot once; IsSame builds a
 * fresh one from the same document's current file list and compares it with the stored list
 * through ValueEnumerator.AreEqual.
 */
using System.Collections.Generic;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// The <c>CresusFilesThumbprint</c> class is used to record the modification
	/// dates of the files of a document.
	/// </summary>
	public sealed class CresusFilesThumbprint
	{
		public CresusFilesThumbprint(CresusDocument document)
		{
			this.document = document;
			// Copying into a List fixes the timestamps now; keeping the lazy sequence would
			// re-read the disk on every comparison and always match.
			this.vector = new List<CresusFilesThumbprint.FileThumbprint> (CreateVector (this.document));
		}


		public CresusDocument Document
		{
			get
			{
				return this.document;
			}
		}
		
		public bool IsSame()
		{
			return this.Matches (CreateVector (this.document));
		}
		
		
		private bool Matches(IEnumerable<CresusFilesThumbprint.FileThumbprint> vector)
		{
			return ValueEnumerator<CresusFilesThumbprint.FileThumbprint>.AreEqual (this.vector, vector);
		}

		
		private static IEnumerable<CresusFilesThumbprint.FileThumbprint> CreateVector(CresusDocument document)
		{
			foreach (var path in document.GetFilesFullPath ())
			{
				yield return new CresusFilesThumbprint.FileThumbprint (path);
			}
		}
		

		/// <summary>
		/// The <c>FileThumbprint</c> structure stores the path as well as the
		/// last modification date and time for a file.
		/// </summary>
		private struct FileThumbprint : System.IEquatable<CresusFilesThumbprint.FileThumbprint>
		{
			public FileThumbprint(string path)
			{
				this.path     = path;
				// Times are read in UTC so a time-zone or daylight-saving change alone does not
				// alter the stored value.
				this.dateTime = System.IO.File.GetLastWriteTimeUtc (this.path);
			}


			public string Path
			{
				get
				{
					return this.path;
				}
			}
			
			public System.DateTime DateTime
			{
				get
				{
					return this.dateTime;
				}
			}


			#region IEquatable<FileThumbprint> Members

			public bool Equals(CresusFilesThumbprint.FileThumbprint other)
			{
				// Equality needs both the same path text and the same write time.
				return this.path == other.path && this.dateTime == other.dateTime;
			}

			#endregion

			public override bool Equals(object obj)
			{
				return this.Equals ((CresusFilesThumbprint.FileThumbprint) obj);
			}

			public override int GetHashCode()
			{
				return this.path.GetHashCode () ^ this.dateTime.GetHashCode ();
			}

			private readonly string path;
			private readonly System.DateTime dateTime;
		}

		private readonly CresusDocument document;
		private readonly List<CresusFilesThumbprint.FileThumbprint> vector;
	}
}
