/*
 * Wraps DictionaryBase as a string-to-string map with a typed indexer, typed Add, and key and
 * value views.
 */
using System.Collections;

namespace ClassManager
{
	public class LocDictionary : DictionaryBase
	{
		public string this[string key]
		{
			// A missing key yields null instead of throwing.
			get{ return (string)Dictionary[key]; }
			set{ Dictionary[key] = value; }
		}

		public ICollection Keys
		{
			get{ return Dictionary.Keys; }
		}

		public ICollection Values
		{
			get{ return Dictionary.Values; }
		}

		public void Add(string key, string value)
		{
			// Unlike the indexer setter, this throws on a duplicate key rather than overwriting.
			Dictionary.Add(key, value);
		}
	}
}
