/*
 * Describes a Facturation document. It lists the main file, its sibling files with a fixed set of
 * extensions, its .ecf file and any numbered .ecf copies in the same directory. As an iterator the
 * list is built lazily, so the directory is only searched once enumeration reaches the last step.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// Factures (Facturation) document type.
	/// </summary>
	public class CresusFactDocument : CresusDocument
    {
		
		public CresusFactDocument(string path)
			: base (path)
		{
		}

		
		public override CresusSoftware GetSoftware()
		{
			return CresusSoftware.Facturation;
		}
		public override void CreateFilesBasedOnModel(string modelPath, bool createFromScratch)
		{
			throw new NotImplementedException ();
		}

		protected override IEnumerable<string> GetFilesFullPathNoCheck()
		{
			yield return this.GetDocumentPath ();

			string path = this.GetDocumentMetadataPath (".edb");
			string name = this.GetDocumentFileNameWithoutExtension();
			string ext;

			var exts = new string[]
			{
				".dba", ".dbc", ".dbf", ".dbm", ".dbn", ".fc"
			};
			
			for (int i = 0; i < exts.Length; i++)
            {
				ext = exts[i];
				yield return Path.Combine (path, name + ext);
			}

			yield return this.GetDocumentMetadataPath (".ecf");

			// The pattern matches names such as "data (2).ecf" in the document's own directory,
			// without subfolders.
			foreach (var false_fact in Directory.GetFiles(this.GetDocumentDirectoryPath (), this.GetDocumentFileNameWithoutExtension() + " (*).ecf", SearchOption.TopDirectoryOnly))
            {
				yield return false_fact;
            }
			
		}
	}
}
