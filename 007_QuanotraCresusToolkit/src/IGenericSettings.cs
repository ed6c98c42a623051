using System.Collections.Generic;
using System.Linq;

namespace Quanotra.CresusToolkit
{
	/// <summary>
	/// The <c>IGenericSettings</c> interface defines what a generic settings object
	/// must implement in order to be serialized (to a configuration file)
	/// or to be deserialized (from a configuration file).
	/// </summary>
	public interface IGenericSettings
	{
		/// <summary>
		/// Receives every parsed entry, typed ones included; GetProperties returns entries to
		/// re-save.
		/// </summary>
		void SetProperties(Dictionary<string, DictValue> dict);
		Dictionary<string, DictValue> GetProperties();
	}
}
