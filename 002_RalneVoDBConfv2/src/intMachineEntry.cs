using System;
using System.Collections;

namespace RalneVo.DBConf.v2
{
	/// <summary>
	/// Structure with an (int, Machine) node.
	/// </summary>
	[Serializable]
	public struct intMachineEntry
	{
		private int _key;
		private Machine _value;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">Key of node.</param>
        /// <param name="value">Value of node.</param>
        public intMachineEntry(int key, Machine value)
		{
			_key = key;
			_value = value;
		}

		/// <summary>
		/// Sets or gets the key of the sructure.
		/// </summary>
		public int Key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// Sets or gets the value of the sructure.
		/// </summary>
		public Machine Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public static implicit operator intMachineEntry(DictionaryEntry entry)
		{
			intMachineEntry pair = new intMachineEntry();
			if (entry.Key != null)
				pair.Key = (int)entry.Key;
			if (entry.Value != null)
				pair.Value = (Machine)entry.Value;
			return pair;
		}

		public static implicit operator DictionaryEntry(intMachineEntry pair)
		{
			return new DictionaryEntry(pair.Key, pair.Value);
		}
	}
}
