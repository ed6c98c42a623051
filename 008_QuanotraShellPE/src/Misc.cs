/*
 * Static helpers for files, directories, URLs and text. The file helpers load an image without
 * keeping its file open and delete directory trees that contain read-only files. OpenUrl opens a
 * URL without throwing, and RemoveAccent folds accented Latin letters to plain ones.
 */
using System.Text;

namespace Quanotra.ShellPE
{
	public static class Misc
	{

		/// <summary>
		/// Returns null when the file is missing or cannot be loaded as an image.
		/// </summary>
		public static System.Drawing.Image ImageFromFile(string filename)
		{
			System.Drawing.Image image;

			try
			{
				if (System.IO.File.Exists(filename))
				{
					image = System.Drawing.Image.FromFile(filename);
				}
				else
				{
					return null;
				}
			}
			catch
			{
				return null;
			}

			//	Copie l'image avec le fichier fermé.
			System.Drawing.Bitmap copy = new System.Drawing.Bitmap(image);
			image.Dispose();
			image = null;

			return copy;
		}

		public static void DeleteDirectory(string path, bool recursive)
		{
			// Read-only flags are cleared first because Directory.Delete fails on read-only files;
			// only files are reset, not directories.
			Misc.ResetReadOnlyAttributeOnDirectoryContents (path, recursive);
			
			System.IO.Directory.Delete (path, recursive);
		}
		
		public static void ResetReadOnlyAttributeOnDirectoryContents(string path, bool recursive)
		{
			foreach (string name in System.IO.Directory.GetFiles (path, "*", recursive ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly))
			{
				var attr = new System.IO.FileInfo (name);
				// Only the ReadOnly bit is removed; other attributes such as Hidden are kept.
				if ((attr.Attributes & System.IO.FileAttributes.ReadOnly) != 0)
				{
					System.IO.File.SetAttributes (name, attr.Attributes & ~System.IO.FileAttributes.ReadOnly);
				}
			}
		}

		
		/// <summary>
		/// Lets the shell open the URL with its default handler, falls back to starting
		/// iexplore.exe with it, and ignores the failure if both fail.
		/// </summary>
		public static void OpenUrl(string url)
		{
			try
			{
				System.Diagnostics.Process.Start(url);
			}
			catch
			{
				try
				{
					System.Diagnostics.Process.Start("iexplore.exe", url);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Replaces each listed accented letter with its base letter, keeping case, e.g. "Ça été"
		/// becomes "Ca ete". Unlisted characters such as ý, ÿ or œ are copied unchanged, so the
		/// result always has the same length as the input.
		/// </summary>
		public static string RemoveAccent(string text)
		{
			StringBuilder builder =	new StringBuilder();
			
			foreach (char c in text)
			{
				switch (c)
				{
					case 'à':	case 'á':	case 'â':	case 'ã':	case 'ä':	case 'å':
						builder.Append('a');
						break;
					
					case 'è':	case 'é':	case 'ê':	case 'ë':
						builder.Append('e');
						break;
					
					case 'ì':	case 'í':	case 'î':	case 'ï':
						builder.Append('i');
						break;
					
					case 'ò':	case 'ó':	case 'ô':	case 'õ':	case 'ö':	case 'ø':
						builder.Append('o');
						break;
					
					case 'ù':	case 'ú':	case 'û':	case 'ü':
						builder.Append('u');
						break;
					
					case 'ç':
						builder.Append('c');
						break;
					
					case 'ñ':
						builder.Append('n');
						break;
					
					case 'À':	case 'Á':	case 'Â':	case 'Ã':	case 'Ä':	case 'Å':
						builder.Append('A');
						break;
					
					case 'È':	case 'É':	case 'Ê':	case 'Ë':
						builder.Append('E');
						break;
					
					case 'Ì':	case 'Í':	case 'Î':	case 'Ï':
						builder.Append('I');
						break;
					
					case 'Ò':	case 'Ó':	case 'Ô':	case 'Õ':	case 'Ö':	case 'Ø':
						builder.Append('O');
						break;
					
					case 'Ù':	case 'Ú':	case 'Û':	case 'Ü':
						builder.Append('U');
						break;
					
					case 'Ç':
						builder.Append('C');
						break;
					
					case 'Ñ':
						builder.Append('N');
						break;
					
					default:
						builder.Append(c);
						break;
				}
			}
			
			return builder.ToString();
		}
	}
}
