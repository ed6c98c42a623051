/*
 * Describes a purchases-and-sales document: it reports its software kind, copies a model to create
 * its files, and lists the main file, six database files in an edb metadata folder, an ecf
 * metadata path and numbered ecf copies.
 */
using System.Collections.Generic;

namespace Quanotra.CresusToolkit
{
	public class CresusAvDocument : CresusDocument
	{
		public CresusAvDocument(string path)
			: base (path)
		{
		}


		public override CresusSoftware GetSoftware()
		{
			return CresusSoftware.AchatsVentes;
		}

		/// <summary>
		/// Purchases and sales documents are not tied to a year: the module always copies the model.
		/// </summary>
		public override void CreateFilesBasedOnModel(string modelPath, bool createFromScratch)
		{
			this.CreateFilesBasedOnModel (CresusSoftware.AchatsVentes, modelPath);
		}

		protected override IEnumerable<string> GetFilesFullPathNoCheck()
		{
			yield return this.GetDocumentPath ();

			var edbPath = this.GetDocumentMetadataPath (".crav-edb");
			var baseName = this.GetDocumentFileNameWithoutExtension ();

			foreach (var extension in new [] { ".dba", ".dbc", ".dbf", ".dbm", ".dbn", ".fc" })
			{
				yield return System.IO.Path.Combine (edbPath, baseName + extension);
			}

			yield return this.GetDocumentMetadataPath (".crav-ecf");
			
			var directory = this.GetDocumentDirectoryPath ();

			// Matches numbered copies in the same folder only, e.g. base name Ventes yields Ventes
			// (1).ecf; the folder is read only when enumeration reaches this loop.
			foreach (var path in System.IO.Directory.GetFiles (directory, baseName + " (*).ecf", System.IO.SearchOption.TopDirectoryOnly))
			{
				yield return path;
			}
			
		}
	}
}
