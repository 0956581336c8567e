/*
 * A string-keyed dictionary of SynopticPage objects built around a non-generic Hashtable, plus the
 * entry struct it hands out. Each operation forwards to _innerHash. The explicit IDictionary
 * members cast their object arguments to string or SynopticPage and call the typed members. Keys
 * and Values are views created on first use that read the live table. The nested enumerators wrap
 * the Hashtable's own enumerators, so Hashtable rules apply when the table changes during
 * enumeration. Clone and Synchronized build an instance through a private constructor that creates
 * no table, then attach a copy or a synchronized wrapper of the source table.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using RalneVo.Synoptic.v2.Properties;



namespace RalneVo.Synoptic.v2
{
	// Applicative Synoptic page struct entry
	[Serializable]
	public struct stringSynopticPageEntry
	{
		/// <summary>
		/// The constructor and the Key setter reject null, but a default-constructed struct still
		/// has a null key.
		/// </summary>
		private string _key;
		private SynopticPage _value;

		public stringSynopticPageEntry(string key, SynopticPage value)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			_key = key;
			_value = value;
		}

		public string Key
		{
			get
			{
				return _key;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				_key = value;
			}
		}

		public SynopticPage Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// A null key or value is skipped, so the pair keeps its default for that field. A key that
		/// is not a string fails the cast with InvalidCastException.
		/// </summary>
		public static implicit operator stringSynopticPageEntry(DictionaryEntry entry)
		{
			stringSynopticPageEntry pair = new stringSynopticPageEntry();
			if (entry.Key != null)
			{
				pair.Key = (string)entry.Key;
			}
			if (entry.Value != null)
			{
				pair.Value = (SynopticPage)entry.Value;
			}
			return pair;
		}

		/// <summary>
		/// A null Key is not assigned, so the entry's Key stays null.
		/// </summary>
		public static implicit operator DictionaryEntry(stringSynopticPageEntry pair)
		{
			DictionaryEntry entry = new DictionaryEntry();
			if (pair.Key != null)
			{
				entry.Key = pair.Key;
			}
			entry.Value = pair.Value; 
			return entry;
		}
	}

	// Applicative synoptic page hashTable
	[Serializable]
	public class SynPageHash : 
		IstringSynopticPageDictionary, 
		IstringSynopticPageCollection,
		IDictionary, 
		ICollection, 
		IEnumerable, 
		ICloneable
	{
		private Hashtable _innerHash;
		private KeyList _keyList;
		private ValueList _valueList;

		/// <summary>
		/// The Tag argument only gives this constructor a signature that differs from the public
		/// ones. It leaves _innerHash null, and Clone and Synchronized assign it immediately
		/// afterwards.
		/// </summary>
		private SynPageHash(Tag tag)
		{
		}

		public SynPageHash()
		{
			_innerHash = new Hashtable();
		}

		public SynPageHash(IEqualityComparer provider)
		{
			_innerHash = new Hashtable(provider);
		}

		public SynPageHash(int capacity)
		{
			_innerHash = new Hashtable(capacity);
		}

		public SynPageHash(int capacity, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(capacity, provider);
		}

		public SynPageHash(int capacity, float loadFactor)
		{
			_innerHash = new Hashtable(capacity, loadFactor);
		}

		public SynPageHash(int capacity, float loadFactor, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(capacity, loadFactor, provider);
		}

		/// <summary>
		/// Copies the entries into a new table, so later adds and removes are independent. The
		/// SynopticPage objects themselves are shared.
		/// </summary>
		public SynPageHash(SynPageHash dictionary)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			_innerHash = new Hashtable(dictionary._innerHash);
		}

		public SynPageHash(IDictionary dictionary)
		{
			_innerHash = new Hashtable(dictionary);
		}

		public SynPageHash(IDictionary dictionary, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(dictionary, provider);
		}

		public SynPageHash(IDictionary dictionary, float loadFactor)
		{
			_innerHash = new Hashtable(dictionary, loadFactor);
		}

		public SynPageHash(IDictionary dictionary, float loadFactor, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(dictionary, loadFactor, provider);
		}
		public int Count
		{
			get { return _innerHash.Count; }
		}

		public bool IsFixedSize
		{
			get { return _innerHash.IsFixedSize; }
		}

		public bool IsReadOnly
		{
			get { return _innerHash.IsReadOnly; }
		}

		public bool IsSynchronized
		{
			get { return _innerHash.IsSynchronized; }
		}

		/// <summary>
		/// On a missing key the getter returns null, because the Hashtable indexer does. The setter
		/// adds a new key or silently replaces the existing value.
		/// </summary>
		public SynopticPage this[string key]
		{
			get
			{
				return (SynopticPage)_innerHash[key];
			}
			set
			{
				_innerHash[key] = value;
			}
		}

		/// <summary>
		/// A key that is not a string, or a value that is not a SynopticPage, throws
		/// InvalidCastException here.
		/// </summary>
		object IDictionary.this[object key]
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				this[(string)key] = (SynopticPage)value;
			}
		}

		/// <summary>
		/// Created on the first access and cached. The view holds a reference to this dictionary,
		/// so it reflects later changes without being rebuilt.
		/// </summary>
		public IstringCollection Keys
		{
			get
			{
				if (_keyList == null)
				{
					_keyList = new KeyList(this);
				}
				return _keyList;
			}
		}

		ICollection IDictionary.Keys
		{
			get { return (ICollection)Keys; }
		}

		public object SyncRoot
		{
			get { return _innerHash.SyncRoot; }
		}

		public virtual ISynopticPageCollection Values
		{
			get
			{
				if (_valueList == null)
				{
					_valueList = new ValueList(this);
				}
				return _valueList;
			}
		}

		ICollection IDictionary.Values
		{
			get { return (ICollection)Values; }
		}

		/// <summary>
		/// Unlike the indexer setter, Add throws ArgumentException when the key already exists.
		/// </summary>
		public void Add(string key, SynopticPage value)
		{
			_innerHash.Add(key, value);
		}

		void IDictionary.Add(object key, object value)
		{
			this.Add((string)key, (SynopticPage)value);
		}

		public void Clear()
		{
			_innerHash.Clear();
		}

		/// <summary>
		/// Shallow copy: the result has its own table but refers to the same SynopticPage objects.
		/// </summary>
		public object Clone()
		{
			SynPageHash stringSynopticPageHash = new SynPageHash(Tag.Default);
			stringSynopticPageHash._innerHash = (Hashtable)_innerHash.Clone();
			return stringSynopticPageHash;
		}

		public bool Contains(string key)
		{
			return _innerHash.Contains(key);
		}

		bool IDictionary.Contains(object key)
		{
			return this.Contains((string)key);
		}

		public bool ContainsKey(string key)
		{
			return _innerHash.ContainsKey(key);
		}

		public bool ContainsValue(SynopticPage value)
		{
			return _innerHash.ContainsValue(value);
		}

		/// <summary>
		/// This overload does no bounds checking itself; the ICollection overload checks through
		/// CheckTargetArray first. Each DictionaryEntry is converted to the struct by the implicit
		/// operator.
		/// </summary>
		public void CopyTo(stringSynopticPageEntry[] array, int arrayIndex)
		{
			foreach (DictionaryEntry entry in _innerHash)
			{
				array[arrayIndex++] = entry;
			}
		}

		void ICollection.CopyTo(Array array, int arrayIndex)
		{
			this.CheckTargetArray(array, arrayIndex);
			// The cast succeeds only for an array whose element type is stringSynopticPageEntry;
			// any other array throws InvalidCastException.
			this.CopyTo((stringSynopticPageEntry[])array, arrayIndex);
		}

		public IstringSynopticPageEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return (IDictionaryEnumerator)this.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return (IEnumerator)this.GetEnumerator();
		}

		public void Remove(string key)
		{
			_innerHash.Remove(key);
		}

		void IDictionary.Remove(object key)
		{
			this.Remove((string)key);
		}

		/// <summary>
		/// The returned instance wraps the same storage as the source, so changes made through
		/// either one are visible through the other. Calls through the new instance are serialized
		/// by Hashtable.Synchronized.
		/// </summary>
		public static SynPageHash Synchronized(SynPageHash dictionary)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			SynPageHash stringSynopticPageHash = new SynPageHash(Tag.Default);
			stringSynopticPageHash._innerHash = Hashtable.Synchronized(dictionary._innerHash);
			return stringSynopticPageHash;
		}

		/// <summary>
		/// Checks the target the way ICollection.CopyTo requires. For example, with an array of
		/// length 5, arrayIndex 3 and 3 entries, 3 &gt; 5 - 3 and the call throws. An arrayIndex
		/// equal to the array length throws even when the dictionary is empty.
		/// </summary>
		private void CheckTargetArray(Array array, int arrayIndex)
		{
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			if (array.Rank > 1)
			{
				throw new ArgumentException("Argument cannot be multidimensional.", "array");
			}
			if (arrayIndex < 0)
			{
				throw new ArgumentOutOfRangeException("arrayIndex", arrayIndex, "Argument cannot be negative.");
			}
			if (arrayIndex >= array.Length)
			{
				throw new ArgumentException("Argument must be less than array length.", "arrayIndex");
			}

			if (_innerHash.Count > (array.Length - arrayIndex))
			{
				throw new ArgumentException("Argument section must be large enough for collection.", "array");
			}
		}

		/// <summary>
		/// The typed Current and Entry build a new struct from Key and Value on each access. The
		/// non-generic members return the Hashtable's own DictionaryEntry and objects unchanged.
		/// </summary>
		private sealed class Enumerator : IstringSynopticPageEnumerator, IDictionaryEnumerator, IEnumerator
		{
			private readonly IDictionaryEnumerator _innerEnumerator;

			internal Enumerator(SynPageHash dictionary)
			{
				this._innerEnumerator = dictionary._innerHash.GetEnumerator();
			}

			public stringSynopticPageEntry Current
			{
				get
				{
					// Goes through the checking constructor, which is fine here because Hashtable
					// keys are never null.
					return new stringSynopticPageEntry(Key, Value);
				}
			}

			object IEnumerator.Current
			{
				get { return _innerEnumerator.Current; }
			}

			public stringSynopticPageEntry Entry
			{
				get
				{
					return new stringSynopticPageEntry(Key, Value);
				}
			}

			DictionaryEntry IDictionaryEnumerator.Entry
			{
				get { return _innerEnumerator.Entry; }
			}

			public string Key
			{
				get { return (string)_innerEnumerator.Key; }
			}

			object IDictionaryEnumerator.Key
			{
				get { return _innerEnumerator.Key; }
			}

			public SynopticPage Value
			{
				get { return (SynopticPage)_innerEnumerator.Value; }
			}

			object IDictionaryEnumerator.Value
			{
				get { return _innerEnumerator.Value; }
			}

			public bool MoveNext()
			{
				return _innerEnumerator.MoveNext();
			}

			public void Reset()
			{
				_innerEnumerator.Reset();
			}
		}

		/// <summary>
		/// A read-only view of the keys with no storage of its own. Count and the synchronization
		/// members come straight from the dictionary.
		/// </summary>
		[Serializable]
		private sealed class KeyList : IstringCollection, ICollection, IEnumerable
		{
			private SynPageHash _dictionary;

			internal KeyList(SynPageHash dictionary)
			{
				_dictionary = dictionary;
			}

			public int Count
			{
				get { return _dictionary.Count; }
			}

			public bool IsSynchronized
			{
				get { return _dictionary.IsSynchronized; }
			}

			public object SyncRoot
			{
				get { return _dictionary.SyncRoot; }
			}

			public void CopyTo(string[] array, int arrayIndex)
			{
				// The ICollection overload runs this check too, so calls that come through it are
				// checked twice. The check has no side effects, so this does no harm.
				_dictionary.CheckTargetArray(array, arrayIndex);
				foreach (stringSynopticPageEntry entry in _dictionary)
				{
					array[arrayIndex++] = entry.Key;
				}
			}

			void ICollection.CopyTo(Array array, int arrayIndex)
			{
				_dictionary.CheckTargetArray(array, arrayIndex);
				this.CopyTo((string[])array, arrayIndex);
			}

			public IstringEnumerator GetEnumerator()
			{
				return new KeyEnumerator(_dictionary);
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return (IEnumerator)this.GetEnumerator();
			}
		}

		[Serializable]
		private sealed class KeyEnumerator : IstringEnumerator, IEnumerator
		{
			private readonly IEnumerator _innerEnumerator;

			/// <summary>
			/// Enumerates Hashtable.Keys, which for an unchanged table comes in the same order as
			/// Hashtable.Values.
			/// </summary>
			internal KeyEnumerator(SynPageHash dictionary)
			{
				_innerEnumerator = dictionary._innerHash.Keys.GetEnumerator();
			}

			public string Current
			{
				get { return (string)_innerEnumerator.Current; }
			}

			object IEnumerator.Current
			{
				get { return _innerEnumerator.Current; }
			}

			public bool MoveNext()
			{
				return _innerEnumerator.MoveNext();
			}

			public void Reset()
			{
				_innerEnumerator.Reset();
			}
		}

		/// <summary>
		/// A read-only view of the values, built the same way as KeyList and sharing its checks.
		/// </summary>
		[Serializable]
		private sealed class ValueList : ISynopticPageCollection, ICollection, IEnumerable
		{
			private SynPageHash _dictionary;

			internal ValueList(SynPageHash dictionary)
			{
				_dictionary = dictionary;
			}

			public int Count
			{
				get { return _dictionary.Count; }
			}

			public bool IsSynchronized
			{
				get { return _dictionary.IsSynchronized; }
			}

			public object SyncRoot
			{
				get { return _dictionary.SyncRoot; }
			}

			public void CopyTo(SynopticPage[] array, int arrayIndex)
			{
				_dictionary.CheckTargetArray(array, arrayIndex);
				foreach (stringSynopticPageEntry entry in _dictionary)
				{
					array[arrayIndex++] = entry.Value;
				}
			}

			void ICollection.CopyTo(Array array, int arrayIndex)
			{
				_dictionary.CheckTargetArray(array, arrayIndex);
				// The cast requires a SynopticPage[]; an array of any other element type throws.
				this.CopyTo((SynopticPage[])array, arrayIndex);
			}

			public ISynopticPageEnumerator GetEnumerator()
			{
				return new ValueEnumerator(_dictionary);
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return (IEnumerator)this.GetEnumerator();
			}
		}

		[Serializable]
		private sealed class ValueEnumerator : ISynopticPageEnumerator, IEnumerator
		{
			private readonly IEnumerator _innerEnumerator;

			internal ValueEnumerator(SynPageHash dictionary)
			{
				// Walks Hashtable.Values directly, so a value is returned even if its key is never
				// looked at.
				_innerEnumerator = dictionary._innerHash.Values.GetEnumerator();
			}

			public SynopticPage Current
			{
				get { return (SynopticPage)_innerEnumerator.Current; }
			}

			object IEnumerator.Current
			{
				get { return _innerEnumerator.Current; }
			}

			public bool MoveNext()
			{
				return _innerEnumerator.MoveNext();
			}

			public void Reset()
			{
				_innerEnumerator.Reset();
			}
		}

		/// <summary>
		/// Has a single member and exists only to select the private constructor.
		/// </summary>
		private enum Tag
		{
			Default
		}
	}
}
