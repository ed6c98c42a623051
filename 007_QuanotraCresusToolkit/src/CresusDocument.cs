/*
 * Base type for a Cresus document identified by one path. Subclasses list the files that belong to
 * it, and this class filters that list to files that exist and makes the paths relative to the
 * document's directory. It also runs work items on the thread pool, tracking them with a counter
 * guarded by a monitor so callers can wait for them. It can also start the matching Cresus
 * application to create the files, from a model or from nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Quanotra.CresusToolkit
{
	public abstract class CresusDocument
    {
		protected CresusDocument(string path)
		{
			this.path = path;
		}
		
		public string GetDocumentDirectoryPath()
		{
			return Path.GetDirectoryName (this.path);
		}

		public string GetDocumentPath()
		{
			return this.path;
		}
		
		public string GetDocumentFileNameWithoutExtension()
		{
			return Path.GetFileNameWithoutExtension (this.path);
		}

		/// <summary>
		/// Get the absolute paths of the document files and folders which exist on disk.
		/// </summary>
		public IEnumerable<string> GetFilesFullPath()
		{
			// Folders count as well as files, and any listed path missing on disk is dropped.
			return this.GetFilesFullPathNoCheck ().Where (path => File.Exists (path) || Directory.Exists (path));
		}

		public IEnumerable<string> GetFilesRelativePath()
		{
			var rootPath = this.GetDocumentDirectoryPath ();
			
			return this.GetFilesFullPath ().Select (path => CreateRelativePath (rootPath, path));
		}

		public abstract CresusSoftware GetSoftware();
		public abstract void CreateFilesBasedOnModel(string modelPath, bool createFromScratch);
		protected abstract IEnumerable<string> GetFilesFullPathNoCheck();

		/// <summary>
		/// Blocks until every queued operation has finished. PulseAll in NotifyOperationDone wakes
		/// the loop each time so it can check the count again.
		/// </summary>
		public void WaitForOperationsReady()
		{
			lock (this.monitor)
			{
				while (this.pendingOperationCount > 0)
				{
					System.Threading.Monitor.Wait (this.monitor);
				}
			}
		}
		
		public void QueueOperation(Action<CresusDocument> operation)
		{
			lock (this.monitor)
			{
				// The count goes up before the work is queued, so a wait that starts right after
				// this call cannot return before the operation has run.
				this.pendingOperationCount++;
			}
			
			ThreadPool.QueueUserWorkItem (state =>
			{
				try
				{
					operation (this);
				}
				finally
				{
					// In a finally block so that an operation that throws still lowers the count;
					// otherwise waiters would block forever.
					this.NotifyOperationDone ();
				}
			});
		}

		private void NotifyOperationDone()
		{
			lock (this.monitor)
			{
				this.pendingOperationCount--;
				Monitor.PulseAll (this.monitor);
			}
		}

		/// <summary>
		/// Swaps the extension of the document path, for example "X\Shop\data.crp" with ".ecf"
		/// gives "X\Shop\data.ecf". Returns null when there is no file name, and the bare name when
		/// there is no directory.
		/// </summary>
		protected string GetDocumentMetadataPath(string extension)
		{
			string path = this.GetDocumentDirectoryPath ();
			string name = this.GetDocumentFileNameWithoutExtension ();

			if (string.IsNullOrEmpty (name))
			{
				return null;
			}
			else if (string.IsNullOrEmpty (path))
			{
				return name + extension;
			}
			else
			{
				return Path.Combine (path, name + extension);
			}
		}

		/// <summary>
		/// Starts the application with the document path, "/basedon:" plus the model path, and any
		/// extra arguments, then blocks until the process exits. A missing model throws
		/// ArgumentException, while unknown software info returns without doing anything.
		/// </summary>
		protected void CreateFilesBasedOnModel(CresusSoftware software, string modelPath, params string[] optionalArguments)
		{
			if (string.IsNullOrEmpty (modelPath) ||
				!File.Exists (modelPath))
			{
				throw new System.ArgumentException ("No valid model file specified");
			}

			CresusSoftwareInfo info = CresusEnvironment.GetCresusSoftwareInfo (software);

			if (info == null)
			{
				return;
			}

			info.DocumentDirectoryPath = this.GetDocumentDirectoryPath ();

			var instance = new CresusInstance (info);
			
			string path = this.GetDocumentPath ();

			if (!string.IsNullOrEmpty (CresusContext.WorkingDirectory))
			{
				instance.WorkingDirectory = CresusContext.WorkingDirectory;
			}

			var startArguments = new string[2 + optionalArguments.Length];
			startArguments[0] = path;
			startArguments[1] = "/basedon:" + modelPath;
			optionalArguments.CopyTo (startArguments, 2);
			
			instance.Start (startArguments);
			instance.Process.WaitForExit ();
		}

		/// <summary>
		/// Same launch as the model-based variant, without the "/basedon:" argument.
		/// </summary>
		protected void CreateFilesNotBasedOnModel(CresusSoftware software, params string[] optionalArguments)
		{
			CresusSoftwareInfo info = CresusEnvironment.GetCresusSoftwareInfo (software);

			if (info == null)
			{
				return;
			}
			
			info.DocumentDirectoryPath = this.GetDocumentDirectoryPath ();
			
			var instance = new CresusInstance (info);

			string path = this.GetDocumentPath ();

			if (!string.IsNullOrEmpty(CresusContext.WorkingDirectory))
			{
				instance.WorkingDirectory = CresusContext.WorkingDirectory;
			}
			
			var startArguments = new string[1 + optionalArguments.Length];
			startArguments[0] = path;
			optionalArguments.CopyTo (startArguments, 1);
			
			instance.Start (startArguments);
			instance.Process.WaitForExit ();
		}

		/// <summary>
		/// Strips rootPath, compared case-insensitively, and one following separator: root "X\Shop"
		/// and path "X\Shop\data.ecf" give "data.ecf". The path must be longer than the root, since
		/// the character right after it is indexed.
		/// </summary>
		private static string CreateRelativePath(string rootPath, string path)
		{
			int rootLength = rootPath.Length;

			string root = path.Substring (0, rootLength);

			if (string.Compare (rootPath, root, StringComparison.OrdinalIgnoreCase) == 0)
			{
				switch (path[rootLength])
				{
					case '\\':
					case '/':
						rootLength++;
						break;
				}

				return path.Substring (rootLength);
			}
			else
			{
				throw new ArgumentException ("Root path does not match document path");
			}
		}
		
		private readonly string path;
		private readonly object monitor = new object ();
		
		private int pendingOperationCount;
	}
}
