/*
 * Describes a request for the info journal and converts it into get_info_journal_request. Output
 * and Source are always sent, while From and To use private specified flags so that only bounds
 * actually assigned reach the service record.
 */
using System;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public class InfoJournalRequest
    {
        public InfoJournalOutput Output
        {
            get;
            set;
        }

        public InfoJournalSource Source
        {
            get;
            set;
        }

        /// <summary>
        /// Assigning any value, DateTime.MinValue included, marks the lower bound as set; the flag
        /// is never reset.
        /// </summary>
        public DateTime From
        {
            get
            {
                return this.from;
            }
            set
            {
                this.from = value;
                this.fromSpecified = true;
            }
        }

        public DateTime To
        {
            get
            {
                return this.to;
            }
            set
            {
                this.to = value;
                this.toSpecified = true;
            }
        }

        public get_info_journal_request ToServiceInfoJournal()
        {
            var result = new get_info_journal_request
            {
                output = Output.ToServiceOutput(),
                outputSpecified = true,
                source = Source.ToServiceSource(),
                sourceSpecified = true
            };

            // Unset bounds leave the service record's from/to values and their flags at their
            // defaults.
            if (fromSpecified)
            {
                result.from = From;
                result.fromSpecified = true;
            }

            if (toSpecified)
            {
                result.to = To;
                result.toSpecified = true;
            }

            return result;
        }

        System.DateTime from;
        bool fromSpecified;
        System.DateTime to;
        bool toSpecified;
    }
}
