/*
 * Holds one accounting account as a mutable record of number, caption, category, status, group and
 * an open/close text with its index; no property validates its value or links to another, so
 * anything, null included, is stored as given.
 */
namespace Quanotra.CresusToolkit
{
	public sealed class CresusComptaCompte
	{
		public string Number
		{
			get
			{
				return this.number;
			}
			set
			{
				this.number = value;
			}
		}
		public string Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				this.caption = value;
			}
		}
		public CresusComptaCategory Category
		{
			get
			{
				return this.category;
			}
			set
			{
				this.category = value;
			}
		}
		public CresusComptaStatus Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}
		public string Group
		{
			get
			{
				return this.group;
			}
			set
			{
				this.group = value;
			}
		}
		public string OpenClose
		{
			get
			{
				return this.openclose;
			}
			set
			{
				this.openclose = value;
			}
		}
		public int OpenCloseIndex
		{
			get
			{
				return this.opencloseIndex;
			}
			set
			{
				this.opencloseIndex = value;
			}
		}
		public override string ToString()
		{
			// Builds a display label, e.g. Number 1000 and Caption Cash give 1000 Cash / followed
			// by the category's text; a null Number or Caption just leaves an empty slot.
			return this.Number + " " + this.Caption + " / " + this.Category.ToString ();
		}

		private string number;
		private string caption;
		private CresusComptaCategory category;
		private CresusComptaStatus status;
		private string group;
		private string openclose;
		private int opencloseIndex;
	}
}
