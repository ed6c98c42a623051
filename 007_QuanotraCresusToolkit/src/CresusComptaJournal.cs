/*
 * Writes the accounting entries that fall in a date range to a tab-separated ECF file and
 * registers that file in an ECC index file derived from a .crp path. GenerateFiles drives the
 * work: MakeEcfLines validates and formats the entries, the ECF file is written, then
 * EccUpdateFile rewrites the index so it holds one fresh #ECF reference for this journal id.
 * Failures are not thrown but recorded through PutError into the paired Messages and Errors lists,
 * which are cleared at each call. The date range stored by GenerateFiles also feeds the ECF file
 * name, so the members that build lines and paths depend on that call having set it.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using System.Text;

namespace Quanotra.CresusToolkit
{
    public sealed class CresusComptaJournal
    {
        /// <summary>
        /// The path must end in ".crp", checked only by a debug assertion; its last four characters
        /// are replaced, so "Compta.crp" becomes "Compta.ecc" in the same directory, which is also
        /// where the ECF file goes.
        /// </summary>
        public CresusComptaJournal(string path, int id)
        {
            System.Diagnostics.Debug.Assert(path != null && path.EndsWith(".crp"));

            this.eccPath = path.Substring(0, path.Length - 4) + ".ecc";
            this.id = id;

            this.messages = new List<string>();
            this.errors = new List<CresusComptaJournalError>();
        }


        /// <summary>
        /// Returns false as soon as a step fails, leaving earlier outputs in place: invalid entries
        /// stop before any file is written, while an ECC failure happens after the ECF file already
        /// exists. nbEcritures counts the multiple entries in the range, not the lines written, and
        /// is set even when false is returned.
        /// </summary>
        public bool GenerateFiles(List<CresusComptaEcritureMultiple> écritures, System.DateTime beginDate, System.DateTime endDate, out int nbEcritures)
        {
            // Stored first because MakeEcfLines filters on them and EcfFilename embeds them.
            this.beginDate = beginDate;
            this.endDate = endDate;

            // Cleared per call so Messages and Errors describe only the latest generation.
            this.messages.Clear();
            this.errors.Clear();

            var lines = new List<string>();

            if (!this.MakeEcfLines(écritures, lines, out nbEcritures))
            {
                return false;
            }

            try
            {
                // Any exception is swallowed and turned into EcfWriteError with the target path;
                // the ECC file is then left untouched.
                System.IO.File.WriteAllLines(this.EcfPath, lines.ToArray(), Encoding.Default);
            }
            catch
            {
                this.PutError(CresusComptaJournalError.EcfWriteError, this.EcfPath);
                return false;
            }

            if (!this.EccUpdateFile())
            {
                return false;
            }

            // Reached only when no error was recorded, since every PutError path returns false, so
            // on success Messages holds just this summary.
            if (nbEcritures == 0)
            {
                this.messages.Add("Aucune écriture n'a été générée.");
            }
            else if (nbEcritures == 1)
            {
                this.messages.Add("1 écriture a été générée avec succès.");
            }
            else
            {
                this.messages.Add(string.Format("{0} écritures ont été générées avec succès.", nbEcritures.ToString()));
            }

            return true;
        }

        public List<string> Messages
        {
            get
            {
                return this.messages;
            }
        }

        public List<CresusComptaJournalError> Errors
        {
            get
            {
                return this.errors;
            }
        }


        /// <summary>
        /// Always writes the four header lines, then each entry whose date lies in the inclusive
        /// range, ordered by date. Entries that fail Check are reported but still formatted, so all
        /// errors in the batch are collected in one pass; the result is false if any entry failed.
        /// </summary>
        private bool MakeEcfLines(List<CresusComptaEcritureMultiple> écritures, List<string> lines, out int nbEcritures)
        {
            bool ok = true;

            lines.Add("#FSC\t7.0\tECF");
            lines.Add("");
            lines.Add(string.Format("# Généré par Quanotra.ShellPE, Quanotra.Cresus.Toolkit, le {0}", System.DateTime.Now.ToString("dd.MM.yyyy")));
            lines.Add(string.Format("# Période concernée: du {0} au {1}", this.beginDate.ToString("dd.MM.yyyy"), this.endDate.ToString("dd.MM.yyyy")));

            // Deferred query: Count enumerates it once here and the foreach enumerates it again
            // after ordering.
            var query = écritures.Where(x => x.Date >= this.beginDate && x.Date <= this.endDate);
            nbEcritures = query.Count();

            if (nbEcritures != 0)
            {
                query = query.OrderBy(x => x.Date);

                // Starting at -1 makes the first entry always open a new month block.
                int lastYear = -1;
                int lastMonth = -1;
                // month numbers the #ECC blocks, eccRank numbers every line across the whole file,
                // and nmulti numbers only the entries flagged as multiple.
                int month = 1;
                int eccRank = 1;
                int nmulti = 1;

                foreach (var ecriture in query)
                {
                    var error = ecriture.Check();
                    if (error != CresusComptaJournalError.Ok)
                    {
                        this.PutError(error, ecriture.Date.ToString("dd.MM.yyyy"), ecriture.Pièce);
                        ok = false;
                    }

                    // Because entries are sorted by date, each calendar month gets one block. With
                    // id 7, entries in January and March of one year give
                    // "#ECC\t1;1;01.01.<year>;7" then "#ECC\t1;2;01.03.<year>;7"; a month with no
                    // entries gets no block.
                    if (lastYear != ecriture.Date.Year ||
                        lastMonth != ecriture.Date.Month)
                    {
                        lastYear = ecriture.Date.Year;
                        lastMonth = ecriture.Date.Month;

                        var rankString = (month++).ToString(CultureInfo.InvariantCulture);
                        var monthString = lastMonth.ToString("D2");
                        var yearString = lastYear.ToString("D4");

                        lines.Add("");
                        lines.Add(string.Format("#ECC\t1;{0};01.{1}.{2};{3}", rankString, monthString, yearString, this.StringId));
                    }

                    // Non-multiple entries get 0 while multiple ones count up: plain, multiple,
                    // plain, multiple gives 0, 1, 0, 2.
                    var nmd = (ecriture.IsMultiple) ? nmulti++ : 0;

                    foreach (var simple in ecriture.Ecritures)
                    {
                        lines.Add(CresusComptaJournal.GetEcritureLine(ecriture, simple, eccRank++, nmd));
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Joins with tabs the date, debit, credit, piece, label and amount, then fixed zeros, the
        /// multiple number, VAT fields, the running rank and the analytic code. Empty accounts
        /// become "...", which the simple-entry parser maps back to null, and the amount uses the
        /// invariant culture so its separator is always a dot. Null VAT or analytic codes become
        /// empty fields.
        /// </summary>
        private static string GetEcritureLine(CresusComptaEcritureMultiple multiple, CresusComptaEcritureSimple simple, int rank, int nmulti)
        {
            var list = new List<string>();

            list.Add(multiple.Date.ToString("dd.MM.yyyy"));
            list.Add(string.IsNullOrEmpty(simple.Débit) ? "..." : simple.Débit);
            list.Add(string.IsNullOrEmpty(simple.Crédit) ? "..." : simple.Crédit);
            list.Add(multiple.Pièce);
            list.Add(simple.Libellé);
            list.Add(simple.Montant.ToString(CultureInfo.InvariantCulture));

            list.Add("0");  // NM3
            list.Add("0");  // NLet

            list.Add(nmulti.ToString(CultureInfo.InvariantCulture));  // NMulti

            list.Add("0");  // Type

            list.Add(simple.TypeTva);
            list.Add(simple.NuméroTva);
            list.Add("0");  // OG
            list.Add(rank.ToString(CultureInfo.InvariantCulture));
            list.Add(simple.CodeTva);
            list.Add(simple.CodeAnalytique);

            return string.Join("\t", list.ToArray());
        }

        /// <summary>
        /// Reads or creates the ECC index, drops blank lines and the previous #ECF line for this
        /// id, and inserts a fresh reference just before the closing #END. Returns false with one
        /// recorded error on the first problem: unreadable or empty file, missing #FSC header or
        /// #END trailer, a line for this id naming a non-Toolkit file, or a write failure.
        /// </summary>
        private bool EccUpdateFile()
        {
            List<string> lines = null;
            if (File.Exists(this.eccPath))
            {
                try
                {
                    lines = File.ReadAllLines(this.eccPath, Encoding.Default).ToList<string>();
                }
                catch
                {
                    this.PutError(CresusComptaJournalError.EccReadError, this.eccPath);
                    return false;
                }

                if (lines == null || lines.Count == 0)
                {
                    this.PutError(CresusComptaJournalError.EccEmpty, this.eccPath);
                    return false;
                }

                if (!lines.First().StartsWith("#FSC\t"))
                {
                    this.PutError(CresusComptaJournalError.EccInvalid, this.eccPath);
                    return false;
                }

                if (!lines.Last().StartsWith("#END"))
                {
                    this.PutError(CresusComptaJournalError.EccInvalid, this.eccPath);
                    return false;
                }

                // Lines for this journal end with "; " plus the id, so id 7 gives "; 7".
                var end = "; " + this.StringId;

                foreach (var line in lines)
                {
                    // A line for this id that names a file not shaped like a Toolkit ECF name is
                    // treated as the id being taken, so the method stops instead of replacing it;
                    // Toolkit-named references are removed below.
                    if (line.StartsWith("#ECF\t") && line.EndsWith(end))
                    {
                        if (!CresusComptaJournal.ContainsEcfFilename(line))
                        {
                            this.PutError(CresusComptaJournalError.EccIdAlreadyExist, this.eccPath);
                            return false;
                        }
                    }
                }

                // Removes blank lines and each "#ECF\t1;" line ending with this id, so
                // regenerating a journal replaces its reference instead of adding another; #END
                // survives since it is neither blank nor an ECF line.
                lines = lines.Where(x => !string.IsNullOrEmpty(x) && (!x.StartsWith("#ECF\t1;") || !x.EndsWith(end))).ToList();
            }
            else
            {
                // No ECC file yet: start from a minimal header and #END trailer.
                lines = new List<string>();

                lines.Add("#FSC\t7.0\tECC");
                lines.Add("#END");
            }

            var now = System.DateTime.Now.ToString("dd.MM.yyyy hh:mm:ss");
            var lastLine = string.Format("#ECF\t1; {0}; \"{1}\"; {2}", now, this.EcfFilename, this.StringId);

            // Inserting at Count - 1 keeps #END last, which the next run's trailer check requires.
            lines.Insert(lines.Count - 1, lastLine);

            try
            {
                System.IO.File.WriteAllLines(this.eccPath, lines.ToArray(), Encoding.Default);
            }
            catch
            {
                this.PutError(CresusComptaJournalError.EccWriteError, this.eccPath);
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only when the quoted path's file name has the shape ecfFilenameRegex accepts; a
        /// line without a quoted path gives false.
        /// </summary>
        private static bool ContainsEcfFilename(string line)
        {
            var path = CresusComptaJournal.ExtractPath(line);
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var filename = System.IO.Path.GetFileName(path);
            return CresusComptaJournal.ecfFilenameRegex.IsMatch(filename);
        }

        /// <summary>
        /// Returns the text between the first two double quotes, or null if there are fewer than
        /// two; "#ECF\t1; now; \"a.ecf\"; 7" gives a.ecf.
        /// </summary>
        private static string ExtractPath(string line)
        {
            if (string.IsNullOrEmpty(line))
            {
                return null;
            }

            var p0 = line.IndexOf('\"');
            if (p0 == -1)
            {
                return null;
            }

            var p1 = line.IndexOf('\"', p0 + 1);
            if (p1 == -1)
            {
                return null;
            }

            return line.Substring(p0 + 1, p1 - p0 - 1);
        }
        
        /// <summary>
        /// Places the ECF file beside the ECC file, in the directory of the .crp path.
        /// </summary>
        private string EcfPath
        {
            get
            {
                var directory = System.IO.Path.GetDirectoryName(this.eccPath);
                return System.IO.Path.Combine(directory, this.EcfFilename);
            }
        }

        private string EcfFilename
        {
            get
            {
                // Id 7 gives "Toolkit-7-" followed by the begin and end dates as ddMMyyyy and
                // ".ecf"; running again with the same id and range overwrites the same file.
                return string.Format ("Toolkit-{0}-{1}-{2}{3}", this.StringId, this.beginDate.ToString("ddMMyyyy"), this.endDate.ToString("ddMMyyyy"), ".ecf");
            }
        }

        private string StringId
        {
            get
            {
                return this.id.ToString(CultureInfo.InvariantCulture);
            }
        }


        /// <summary>
        /// Keeps Messages and Errors in step: each error adds one message and one code.
        /// </summary>
        private void PutError(CresusComptaJournalError error, params string[] texts)
        {
            this.messages.Add(CresusComptaJournal.GetError(error, texts));
            this.errors.Add(error);
        }

        /// <summary>
        /// texts[0] is a file path for file errors and a date for entry errors, whose texts[1] is
        /// the piece; codes not listed give null.
        /// </summary>
        private static string GetError(CresusComptaJournalError error, params string[] texts)
        {
            switch (error)
            {
                case CresusComptaJournalError.EcfWriteError:
                    return string.Format("Impossible d'écrire le fichier \"{0}\".", texts[0]);

                case CresusComptaJournalError.EccReadError:
                    return string.Format("Impossible de lire le fichier \"{0}\".", texts[0]);

                case CresusComptaJournalError.EccEmpty:
                    return string.Format("Le fichier \"{0}\" est vide.", texts[0]);

                case CresusComptaJournalError.EccInvalid:
                    return string.Format("Le fichier \"{0}\" est invalide.", texts[0]);

                case CresusComptaJournalError.EccWriteError:
                    return string.Format("Impossible d'écrire le fichier \"{0}\".", texts[0]);

                case CresusComptaJournalError.EccIdAlreadyExist:
                    return string.Format("L'identificateur existe déjà dans le fichier \"{0}\".", texts[0]);

                case CresusComptaJournalError.EcritureSimpleInvalide:
                    return string.Format("L'écriture du {0} pièce \"{1}\" est invalide.", texts[0], texts[1]);

                case CresusComptaJournalError.EcritureMultipleInvalide:
                    return string.Format("L'écriture multiple du {0} pièce \"{1}\" est invalide.", texts[0], texts[1]);

                case CresusComptaJournalError.EcritureMultipleNonBalancée:
                    return string.Format("L'écriture multiple du {0} pièce \"{1}\" n'est pas balancée.", texts[0], texts[1]);

                case CresusComptaJournalError.LibelléEcritureVide:
                    return string.Format("Le libellé de l'écriture du {0} pièce \"{1}\" manque.", texts[0], texts[1]);

                case CresusComptaJournalError.EcritureVide:
                    return string.Format("L'écriture du {0} pièce \"{1}\" est vide.", texts[0], texts[1]);

                default:
                    return null;
            }
        }


        /// <summary>
        /// Accepts the names EcfFilename builds, letting an existing ECC line for this id be
        /// replaced.
        /// </summary>
        private static readonly Regex ecfFilenameRegex = new Regex(@"^Toolkit-[0-9]+-[0-9]{8}?-[0-9]{8}?[.]ecf$", RegexOptions.Compiled);

        private readonly string eccPath;
        private readonly int id;
        private readonly List<string> messages;
        private readonly List<CresusComptaJournalError> errors;

        /// <summary>
        /// Set by each GenerateFiles call and read by the line and file-name builders.
        /// </summary>
        private System.DateTime beginDate;
        private System.DateTime endDate;
    }
}
