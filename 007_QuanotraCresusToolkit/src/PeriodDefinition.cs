namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// The <c>PeriodDefinition</c> struct defines the range of a period.
	/// </summary>
	public struct PeriodDefinition
	{
		/// <summary>
		/// Begin and end are stored as given; no check is made that begin precedes end, and
		/// default(PeriodDefinition) holds DateTime.MinValue for both.
		/// </summary>
		public PeriodDefinition(System.DateTime begin, System.DateTime end)
		{
			this.begin = begin;
			this.end   = end;
		}

		/// <summary>
		/// Gets the begin date.
		/// </summary>
		/// <value>The begin.</value>
		public System.DateTime Begin
		{
			get
			{
				return this.begin;
			}
		}

		/// <summary>
		/// Gets the end date.
		/// </summary>
		/// <value>The end.</value>
		public System.DateTime End
		{
			get
			{
				return this.end;
			}
		}
		
		private readonly System.DateTime begin;
		private readonly System.DateTime end;
	}
}
