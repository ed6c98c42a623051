/*
 * Keeps zip backups of Cresus documents, creating them in the background when an application
 * process exits or on demand, and lists or unpacks existing ones. NotifyAboutToStart registers an
 * exit action on each newly tracked application instance. That action compares thumbprints to find
 * changed documents, records their directories in a shared static set and queues BackupFiles on
 * each document. BackupAllChangedDocuments later replays that set synchronously and empties it.
 * Archives are written under a Backup folder next to the Gestion PE root data directory, one
 * subfolder per document directory.
 */
using Quanotra.ZipMe;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Quanotra.CresusToolkit
{	
	public sealed class AutoBackup
	{
		public AutoBackup()
		{
			Program.ConfigureDefault ();
			
			this.openDocuments = new List<AutoBackup.OpenDocumentInfo> ();
		}

		/// <summary>
		/// Only the first call for a given instance sets up tracking; when the instance is already
		/// in the list, the call changes nothing.
		/// </summary>
		public void NotifyAboutToStart(CresusInstance application, CresusDocument document)
		{
			OpenDocumentInfo info;
			
			lock (this.openDocuments)
			{
				info = this.openDocuments.Find (x => x.CresusInstance == application);
			}
			
			if (info == null)
			{
				info = new OpenDocumentInfo (application);
				
				lock (this.openDocuments)
				{
					this.openDocuments.Add (info);
				}

				Action<CresusInstance> action = null;

				// The delegate refers to itself through the captured variable, which is why it is
				// declared as null before it is assigned.
				action = delegate
				{
					// Unregistering first makes the action run at most once per registration.
					application.RemoveProcessExitAction (action);
	
					lock (this.openDocuments)
					{
						// Dropping the entry lets a later start of the same instance begin fresh
						// tracking.
						this.openDocuments.Remove (info);
					}
					
					// GetChangedFiles is lazy, so the thumbprints are compared while this loop
					// runs; Clear has to come after the loop, or nothing would be found.
					foreach (var changedDocument in info.GetChangedFiles ())
					{
						AutoBackup.pendingBackupPaths.Add (document.GetDocumentDirectoryPath ());
						
						// The backup runs on the thread pool, and the document's
						// WaitForOperationsReady blocks until it has finished.
						changedDocument.QueueOperation (x => this.BackupFiles (x));
					}
					
					info.Clear ();
				};
				

				application.AddProcessExitAction (action);

				// Only the document from the call that created the tracking entry gets a
				// thumbprint.
				info.Add (document);
			}
		}


		private readonly List<OpenDocumentInfo> openDocuments;

		/// <summary>
		/// Static and shared by every AutoBackup; being a set, a directory recorded twice is kept
		/// once.
		/// </summary>
		private static readonly HashSet<string> pendingBackupPaths = new HashSet<string> ();

		/// <summary>
		/// Rebuilds a pe.ini document for each recorded directory that still exists, backs each up
		/// on the calling thread, then empties the set, including entries whose directory was gone.
		/// </summary>
		public static void BackupAllChangedDocuments()
		{
			CresusGestionPEDocument[] documents =
				AutoBackup.pendingBackupPaths
					.Where (path => System.IO.Directory.Exists (path))
					.Select (path => new CresusGestionPEDocument (Path.Combine (path, "pe.ini")))
					.ToArray ();
			
			var autoBackup = new AutoBackup ();

			foreach (var document in documents)
			{
				autoBackup.BackupFiles (document);
			}
			
			AutoBackup.pendingBackupPaths.Clear ();
		}

		/// <summary>
		/// Return iteration with all ecf/pe-backup file in Backup/folderName directory
		/// </summary>
		public static IEnumerable<string> GetBackupFiles(string folderName, string ext)
		{
			// The Backup folder is a sibling of the Gestion PE root data directory, the same place
			// BackupFiles writes to.
			var parentDir = Path.GetDirectoryName (CresusEnvironment.GetGestionPERootDataDirectory ());
			var backupDir = Path.Combine (parentDir, "Backup");
			var currentDir = Path.Combine (backupDir, folderName);
			try
			{
				if (Directory.Exists (currentDir))
				{
					// Names are lowercased before the suffix test, so ext only matches when
					// written in lowercase. Backup names begin with a zero-padded timestamp, so
					// descending name order lists the newest backups first.
					return Directory.GetFiles (currentDir, "*", SearchOption.TopDirectoryOnly)
						.Select (path => new
						{path = path, name = Path.GetFileName (path).ToLowerInvariant ()})
						.Where (a => a.name.EndsWith (ext))
						.OrderByDescending (a => a.name)
						.Select (a => a.path);
				}
			}
			catch
			{
				// nothing
			}
			
			// Reached when the folder is missing or listing it throws.
			return new List<string>();
		}


		/// <summary>
		/// Save all files of document into zip
		/// and put this zip to /Backup/name folder where name is the name of pe folder
		/// </summary>
		/// <returns>Path for zip file</returns>
		public string BackupFiles(CresusDocument document)
		{
			string ext = "zip";
			
			string dir = document.GetDocumentDirectoryPath ();

			var parentDir = Path.GetDirectoryName (CresusEnvironment.GetGestionPERootDataDirectory ());
			var backupDir = Path.Combine (parentDir, "Backup");
			var currentDir = Path.GetFileName (dir);
			var fullBackupPath = Path.Combine (backupDir, currentDir);
			if (! Directory.Exists (fullBackupPath))
			{
				Directory.CreateDirectory (fullBackupPath);
			}

			var date = DateTime.Now;
			var pathName = Path.GetFileName (document.GetDocumentPath ());
			// A pe.ini document is named after its folder and gets the pe-backup extension; any
			// other document keeps its file name and gets zip.
			if (pathName.ToLowerInvariant () == "pe.ini")
			{
				pathName = currentDir;
				ext = "pe-backup";
			}
			// Gives "yyyy-MM-dd HH-mm-ss name.ext", for example a timestamp followed by "
			// Shop.pe-backup" for a pe.ini inside a folder named Shop.
			var name = string.Format (
				"{0:0000}-{1:00}-{2:00} {3:00}-{4:00}-{5:00} {6}.{7}", 
				date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, 
				pathName, 
				ext);
			
			var zipPath = Path.Combine (fullBackupPath, name);
			
			CresusContext.Log ("Backup to {0}", zipPath);

			// For pe-backup the prefix becomes the parent path, a backslash, the folder name and a
			// forward slash, so "X\Shop\" turns into "X\Shop/"; in the other case it just ends
			// with a backslash.
			if (ext == "pe-backup")
			{
				//witout last /
				if (dir.EndsWith ("\\"))
				{
					dir = dir.Remove (dir.Length - 1);
				}
				dir = Path.GetDirectoryName (dir) + "\\" + Path.GetFileName (dir) + "/";
			}
			else
			{
				if (!dir.EndsWith ("\\"))
				{
					dir = dir + "\\";
				}
			}
			
			// Each relative file path has its backslashes turned into forward slashes and is
			// appended to the prefix built above.
			Program.Compress (document.GetFilesRelativePath ().Select (file => dir + file.Replace ('\\', '/')), zipPath);

			return zipPath;
		}

		public List<string> UncompressFiles(string zipPath, string rootPath, string newFolderName)
		{
			return new List<string> (Program.Uncompress (zipPath, rootPath, name => this.ReplaceRootName (name, newFolderName)));
		}


		/// <summary>
		/// Replaces the first path segment and joins with forward slashes, so "Shop\a\b.dat" with
		/// "New" gives "New/a/b.dat"; a name with no separator is replaced entirely.
		/// </summary>
		private string ReplaceRootName(string name, string newFolderName)
		{
			var parts = name.Split (new [] {'\\', '/'});
			parts[0] = newFolderName;

			return string.Join ("/", parts);
		}
		
		/// <summary>
		/// Tracks one application instance and a thumbprint of each document opened in it.
		/// </summary>
		private class OpenDocumentInfo
		{
			public OpenDocumentInfo(CresusInstance instance)
			{
				this.instance = instance;
				this.thumbprints = new List<CresusFilesThumbprint> ();
			}
			
			public CresusInstance CresusInstance
			{
				get
				{
					return this.instance;
				}
			}

			public IEnumerable<CresusDocument> GetChangedFiles()
			{
				return this.thumbprints.Where (thumbprint => !thumbprint.IsSame ()).Select (thumbprint => thumbprint.Document);
			}

			/// <summary>
			/// Duplicates are detected with ==, and false is returned when the document already has
			/// a thumbprint.
			/// </summary>
			public bool Add(CresusDocument document)
			{
				if (this.thumbprints.Find (x => x.Document == document) == null)
				{
					this.thumbprints.Add (new CresusFilesThumbprint (document));
					return true;
				}
				else
				{
					return false;
				}
			}

			public void Clear()
			{
				this.thumbprints.Clear ();
			}
			
			private readonly CresusInstance instance;
			private readonly List<CresusFilesThumbprint> thumbprints;
		}
	}
}
