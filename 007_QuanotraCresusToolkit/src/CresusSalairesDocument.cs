/*
 * Handles a salary document: maps its file extension to a software variant, names its document and
 * ".ecs" files, and creates them either from a model or from scratch with a number taken from the
 * file name.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;
using System.IO;

namespace Quanotra.CresusToolkit
{
    public class CresusSalairesDocument : CresusDocument
    {
        public CresusSalairesDocument(string path)
            : base(path)
        {
        }

        /// <summary>
        /// The extension is compared in lower case, so ".SALX" also maps to Salaires; any other
        /// extension throws NotSupportedException.
        /// </summary>
        public override CresusSoftware GetSoftware()
        {
            var extension = System.IO.Path.GetExtension(this.GetDocumentPath()).ToLowerInvariant();

            switch (extension)
            {
                case ".salx":
                    return CresusSoftware.Salaires;

                case ".sal6":
                    return CresusSoftware.SalairesCompatible7;

                default:
                    throw new System.NotSupportedException("Unsupported extension");
            }
        }

        public override void CreateFilesBasedOnModel(string modelPath, bool createFromScratch)
        {
            // The lazy prefix before greedy digits captures the first run of digits in the file
            // name: "Paie12b" gives "12", so a from-scratch request passes "/new:12". A name with
            // no digits falls back to the model.
            var regex = new Regex(@"^.*?([0-9]+).*$");
            var match = regex.Match(this.GetDocumentFileNameWithoutExtension());

            if (createFromScratch && match.Groups.Count == 2 && !string.IsNullOrEmpty(match.Groups[1].Value))
            {
                this.CreateFilesNotBasedOnModel(Quanotra.CresusToolkit.CresusSoftware.Salaires, "/new:" + match.Groups[1].Value);
            }
            else
            {
                this.CreateFilesBasedOnModel(Quanotra.CresusToolkit.CresusSoftware.Salaires, modelPath);
            }
        }
        
        /// <summary>
        /// Yields the document path, then its ".ecs" metadata path, without checking that either
        /// exists.
        /// </summary>
        protected override IEnumerable<string> GetFilesFullPathNoCheck()
        {
            yield return this.GetDocumentPath();
            yield return this.GetDocumentMetadataPath(".ecs");
        }
    }
}
