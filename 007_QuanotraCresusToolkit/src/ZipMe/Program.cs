using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Quanotra.ZipMe
{
	/// <summary>
	/// The zip tool used for backups: packs files and folders into an archive and unpacks an archive
	/// under a root folder.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Entry names are written and read as UTF-8, so folder names with accents survive a
		/// backup and restore.
		/// </summary>
		public static void ConfigureDefault()
		{
			Program.entryNameEncoding = Encoding.UTF8;
		}

		/// <summary>
		/// Each item is "folder\name-in-zip", split at the last backslash; the name may hold '/'
		/// separators. A folder item adds every file below it.
		/// </summary>
		public static void Compress(IEnumerable<string> items, string zipPath)
		{
			var names = new HashSet<string> ();

			using (var stream = File.Create (zipPath))
			using (var zip = new ZipArchive (stream, ZipArchiveMode.Create, false, Program.entryNameEncoding))
			{
				foreach (var item in items)
				{
					int split = item.LastIndexOf ('\\');
					var folder = item.Substring (0, split + 1).TrimEnd ('\\');
					var name = item.Substring (split + 1).Replace ('\\', '/');
					var path = Path.Combine (folder, name);

					if (Directory.Exists (path))
					{
						foreach (var file in Directory.GetFiles (path, "*", SearchOption.AllDirectories))
						{
							Program.AddFile (zip, names, file, name.TrimEnd ('/') + "/" + file.Substring (path.Length).TrimStart ('/', '\\').Replace ('\\', '/'));
						}
					}
					else
					{
						Program.AddFile (zip, names, path, name);
					}
				}
			}
		}

		/// <summary>
		/// Extracts every entry under rootPath, at the relative path that rename gives for the
		/// entry's name, and returns the paths of the extracted files.
		/// </summary>
		public static IEnumerable<string> Uncompress(string zipPath, string rootPath, Func<string, string> rename)
		{
			var paths = new List<string> ();

			using (var zip = ZipFile.Open (zipPath, ZipArchiveMode.Read, Program.entryNameEncoding))
			{
				foreach (var entry in zip.Entries)
				{
					var path = Path.Combine (rootPath, rename (entry.FullName).Replace ('\\', '/'));

					if (entry.FullName.EndsWith ("/"))
					{
						Directory.CreateDirectory (path);
						continue;
					}

					Directory.CreateDirectory (Path.GetDirectoryName (path));
					entry.ExtractToFile (path, true);
					paths.Add (path);
				}
			}

			return paths;
		}

		private static void AddFile(ZipArchive zip, HashSet<string> names, string path, string name)
		{
			if (names.Add (name))
			{
				zip.CreateEntryFromFile (path, name);
			}
		}

		private static Encoding entryNameEncoding;
	}
}
