/*
 * Formats VAT details as code, pipe and rate. Null details or an empty code give "", a zero rate
 * gives "|0", and other rates get one invariant decimal, so 8 becomes "8.0".
 */
using System;
using System.Globalization;

namespace Quanotra.Bacchus
{
    public static class EntryVatDetailsExtensions
    {
        public static string ToCompactString(this EntryVatDetails vat)
        {
            if (vat == null || String.IsNullOrEmpty(vat.Code))
            {
                return "";
            }

            if (vat.Rate == decimal.Zero)
            {
                return vat.Code + "|0";
            }

            var rate = vat.Rate.ToString("0.0", CultureInfo.InvariantCulture);

            return vat.Code + "|" + rate;
        }
    }
}
