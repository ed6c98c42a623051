/*
 * Pairs a settings value with the index of the line it was read from; both are fixed at
 * construction.
 */
namespace Quanotra.CresusToolkit
{
	public struct DictValue
	{
		public DictValue(string value, int lineNumber)
		{
			this.value = value;
			this.lineNumber = lineNumber;
		}

		public string Value
		{
			get
			{
				return this.value;
			}
		}

		public int LineNumber
		{
			get
			{
				return this.lineNumber;
			}
		}

		readonly string value;
		readonly int lineNumber;
	}
}
