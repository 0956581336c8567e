/*
 * Pairs an int key with a Module and converts implicitly to and from DictionaryEntry, so entries
 * of a non-generic collection can be read as typed pairs and written back.
 */
using System;
using System.Collections;

namespace RalneVo.Synoptic.v2 {
	/// <summary>
	/// Summary description for intModuleEntry.
	/// </summary>
	[Serializable()]
	public struct intModuleEntry
	{
		private int _key;
		private Module _value;

		public intModuleEntry(int key, Module value) {
			_key = key;
			_value = value;
		}

		public int Key {
			get { return _key; }
			set { _key = value; }
		}

		public Module Value {
			get { return _value; }
			set { _value = value; }
		}

		public static implicit operator intModuleEntry(DictionaryEntry entry) {
			intModuleEntry pair = new intModuleEntry();

			// A null key or value leaves the default 0 or null, and a key that is not a boxed int
			// throws InvalidCastException when unboxed.
			if (entry.Key != null)
				pair.Key = (int)entry.Key;
			
			if (entry.Value != null)
				pair.Value = (Module) entry.Value;
            
			return pair;
		}
        
		public static implicit operator DictionaryEntry(intModuleEntry pair) {
			return new DictionaryEntry(pair.Key, pair.Value);
		}
	}
}
