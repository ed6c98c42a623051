/*
 * Base for versioned settings that holds an integer version, set by subclasses, and a property map
 * stored by reference.
 */
using System.Collections.Generic;
using Quanotra.CresusToolkit;

namespace Quanotra.ShellPE.AppSettings
{
    public abstract class AbstractGlobalSettings : IGenericSettings
    {
        protected int version;

        Dictionary<string, DictValue> properties;

        public AbstractGlobalSettings()
        {
        }

        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        public void SetProperties(Dictionary<string, DictValue> dict)
        {
            properties = dict;
        }

        public Dictionary<string, DictValue> GetProperties()
        {
            // With no map stored, each call returns a new empty one, so additions to it are lost.
            return properties ?? new Dictionary<string, DictValue>();
        }
    }
}
