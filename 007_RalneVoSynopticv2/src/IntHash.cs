/*
 * Provides an int-to-int dictionary that wraps a non-generic Hashtable, boxing every key and value
 * on the way in and unboxing on the way out. The typed members forward to the inner table. The
 * explicit IDictionary members cast object arguments to int and call the typed ones, so non-int
 * input throws InvalidCastException. Keys and Values are lazily created views over the live table,
 * and the three enumerator classes wrap Hashtable enumerators and cast their items to int.
 * intintEntry is the typed pair that converts to and from DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalneVo.Synoptic.v2
{
    /// <summary>
    /// A struct, so setting Key or Value on a copy never changes the dictionary it came from.
    /// </summary>
    [Serializable]
    public struct intintEntry
    {
        private int _key;
        private int _value;

        public intintEntry(int key, int value)
        {
            _key = key;
            _value = value;
        }

        public int Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Converts by unboxing. A null Key or Value leaves that field at 0, and a boxed value of
        /// another type throws InvalidCastException.
        /// </summary>
        public static implicit operator intintEntry(DictionaryEntry entry)
        {
            intintEntry pair;
            pair = new intintEntry();
            if (entry.Key != null)
            {
                pair.Key = (int)entry.Key;
            }
            if (entry.Value != null)
            {
                pair.Value = (int)entry.Value;
            }
            return pair;
        }

        /// <summary>
        /// Boxes both ints into a new DictionaryEntry.
        /// </summary>
        public static implicit operator DictionaryEntry(intintEntry pair)
        {
            return new DictionaryEntry(pair.Key, pair.Value);
        }
    }
	[Serializable]
	public class IntHash : IintintDictionary, IintintCollection, IDictionary, 
		ICollection, IEnumerable, ICloneable
	{
		/// <summary>
		/// The only storage; every public member reads or writes it. _keyList and _valueList are
		/// cached views, created the first time Keys or Values is read.
		/// </summary>
		private Hashtable _innerHash;
		private KeyList _keyList;
		private ValueList _valueList;

		/// <summary>
		/// Leaves _innerHash null. Clone and Synchronized call it and then assign the table
		/// themselves, and the Tag parameter only gives this overload a distinct signature.
		/// </summary>
		private IntHash(Tag tag) { }

		public IntHash()
		{
			_innerHash = new Hashtable();
		}

		public IntHash(IEqualityComparer provider)
		{
			_innerHash = new Hashtable(provider);
		}

		public IntHash(int capacity)
		{
			_innerHash = new Hashtable(capacity);
		}

		public IntHash(int capacity, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(capacity, provider);
		}

		public IntHash(int capacity, float loadFactor)
		{
			_innerHash = new Hashtable(capacity, loadFactor);
		}

		public IntHash(int capacity, float loadFactor, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(capacity, loadFactor, provider);
		}

		/// <summary>
		/// Copies the other dictionary's table, so later changes to either one do not affect the
		/// other; a null argument throws first.
		/// </summary>
		public IntHash(IntHash dictionary)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			_innerHash = new Hashtable(dictionary._innerHash);
		}

		/// <summary>
		/// The IDictionary overloads copy the source's keys and values without checking that they
		/// are ints; a non-int fails only when it is later read through a typed member.
		/// </summary>
		public IntHash(IDictionary dictionary)
		{
			_innerHash = new Hashtable(dictionary);
		}

		public IntHash(IDictionary dictionary, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(dictionary, provider);
		}

		public IntHash(IDictionary dictionary, float loadFactor)
		{
			_innerHash = new Hashtable(dictionary, loadFactor);
		}

		public IntHash(IDictionary dictionary, float loadFactor, IEqualityComparer provider)
		{
			_innerHash = new Hashtable(dictionary, loadFactor, provider);
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException for a key already present; the indexer adds or
		/// overwrites instead.
		/// </summary>
		public void Add(int key, int value)
		{
			_innerHash.Add(key, value);
		}

		void IDictionary.Add(object key, object value)
		{
			Add((int)key, (int)value);
		}

		public void Clear()
		{
			_innerHash.Clear();
		}

		/// <summary>
		/// A shallow copy of the table still gives an independent dictionary, because boxed ints
		/// cannot be changed in place; the clone builds its own Keys and Values views on demand.
		/// </summary>
		public object Clone()
		{
			IntHash dictionary = new IntHash(IntHash.Tag.Default);
			dictionary._innerHash = (Hashtable)_innerHash.Clone();
			return dictionary;
		}

		/// <summary>
		/// Gives the same result as ContainsKey.
		/// </summary>
		public bool Contains(int key)
		{
			return _innerHash.Contains(key);
		}

		bool IDictionary.Contains(object key)
		{
			return Contains((int)key);
		}

		public bool ContainsKey(int key)
		{
			return _innerHash.ContainsKey(key);
		}

		/// <summary>
		/// Scans every value, so its cost grows with Count.
		/// </summary>
		public bool ContainsValue(int value)
		{
			return _innerHash.ContainsValue(value);
		}

		/// <summary>
		/// Fills the array from arrayIndex in the table's enumeration order, converting each
		/// DictionaryEntry through the implicit operator. Only the ICollection path checks bounds
		/// first; here an array that is too short throws partway, after the earlier slots are
		/// written.
		/// </summary>
		public void CopyTo(intintEntry[] array, int arrayIndex)
		{
			foreach (DictionaryEntry entry in _innerHash)
			{
				array[arrayIndex++] = entry;
			}
		}

		/// <summary>
		/// Validates the target first, then requires it to be an intintEntry[]; an array of any
		/// other element type throws InvalidCastException.
		/// </summary>
		void ICollection.CopyTo(Array array, int arrayIndex)
		{
			CheckTargetArray(array, arrayIndex);
			CopyTo((intintEntry[])array, arrayIndex);
		}

		/// <summary>
		/// Enumerator also implements IDictionaryEnumerator and IEnumerator, which lets the
		/// explicit overloads below cast its result.
		/// </summary>
		public IintintEnumerator GetEnumerator()
		{
			return new IntHash.Enumerator(this);
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return (IDictionaryEnumerator)this.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return (IEnumerator)this.GetEnumerator();
		}

		public void Remove(int key)
		{
			_innerHash.Remove(key);
		}

		void IDictionary.Remove(object key)
		{
			Remove((int)key);
		}

		/// <summary>
		/// The returned object shares the argument's table through Hashtable.Synchronized, so both
		/// see the same entries; writes through the returned instance are serialized by the
		/// wrapper, while the original still writes without it.
		/// </summary>
		public static IntHash Synchronized(IntHash dictionary)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			IntHash hash = new IntHash(IntHash.Tag.Default);
			hash._innerHash = Hashtable.Synchronized(dictionary._innerHash);
			return hash;
		}

		/// <summary>
		/// Checks in order: null, more than one dimension, negative index, index not below Length,
		/// and room for Count items. With Count 3, Length 5 and arrayIndex 3, only 2 slots remain,
		/// so the last check throws; an index equal to Length throws even for an empty dictionary.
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

		public int Count
		{
			get
			{
				return _innerHash.Count;
			}
		}

		public bool IsFixedSize
		{
			get
			{
				return _innerHash.IsFixedSize;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return _innerHash.IsReadOnly;
			}
		}

        /// <summary>
        /// A missing key reads as 0, the same as a stored 0, so ContainsKey is needed to tell them
        /// apart. Setting adds the key or overwrites its value.
        /// </summary>
        public int this[int key]
		{
			get
			{
				object item = _innerHash[key];
				if (item == null)
				{
					return 0;
				}
                return (int)item;
			}
			set
			{
				_innerHash[key] = value;
			}
		}

        object IDictionary.this[object key]
        {
            get
            {
                return this[(int)key];
            }
            set
            {
                this[(int)key] = (int)value;
            }
        }

        /// <summary>
        /// Created once and then reused, so repeated reads return the same object; because it reads
        /// through to this dictionary, it reflects later changes.
        /// </summary>
        public IintCollection Keys
		{
			get
			{
				if (_keyList == null)
				{
					_keyList = new IntHash.KeyList(this);
				}
				return _keyList;
			}
		}

		ICollection IDictionary.Keys
		{
			get
			{
				return (ICollection)this.Keys;
			}
		}

        public object SyncRoot
		{
			get
			{
				return _innerHash.SyncRoot;
			}
		}

        public virtual IintCollection Values
		{
			get
			{
				if (_valueList == null)
				{
                    _valueList = new IntHash.ValueList(this);
				}
				return _valueList;
			}
		}

		ICollection IDictionary.Values
		{
			get
			{
				return (ICollection)this.Values;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return _innerHash.IsSynchronized;
			}
		}

		private enum Tag
		{
			Default
		}

		/// <summary>
		/// A live view of the keys: Count follows the dictionary, and CopyTo walks the dictionary's
		/// entries and copies each Key.
		/// </summary>
		[Serializable]
		private sealed class KeyList : IintCollection, ICollection, IEnumerable
		{
			private IntHash _dictionary;

			internal KeyList(IntHash dictionary)
			{
				_dictionary = dictionary;
			}

			public void CopyTo(int[] array, int arrayIndex)
			{
				_dictionary.CheckTargetArray((Array)array, arrayIndex);
                foreach (intintEntry entry in _dictionary)
				{
					array[arrayIndex++] = entry.Key;
				}
			}

			void ICollection.CopyTo(Array array, int arrayIndex)
			{
				_dictionary.CheckTargetArray(array, arrayIndex);
				// The int[] cast throws InvalidCastException for any other array type.
				this.CopyTo((int[])array, arrayIndex);
			}

			public IintEnumerator GetEnumerator()
			{
				return new IntHash.KeyEnumerator(_dictionary);
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return (IEnumerator)this.GetEnumerator();
			}

			public int Count
			{
				get
				{
					return _dictionary.Count;
				}
			}

			public bool IsSynchronized
			{
				get
				{
					return _dictionary.IsSynchronized;
				}
			}

			public object SyncRoot
			{
				get
				{
					return _dictionary.SyncRoot;
				}
			}
		}

		/// <summary>
		/// Mirrors KeyList for values, built on ValueEnumerator.
		/// </summary>
		[Serializable]
        private sealed class ValueList : IintCollection, ICollection, IEnumerable
		{
			private IntHash _dictionary;

			internal ValueList(IntHash dictionary)
			{
				_dictionary = dictionary;
			}

            public void CopyTo(int[] array, int arrayIndex)
			{
				_dictionary.CheckTargetArray((Array)array, arrayIndex);
                foreach (intintEntry entry in _dictionary)
				{
					array[arrayIndex++] = entry.Value;
				}
			}

			void ICollection.CopyTo(Array array, int arrayIndex)
			{
				_dictionary.CheckTargetArray(array, arrayIndex);
                this.CopyTo((int[])array, arrayIndex);
			}

            public IintEnumerator GetEnumerator()
			{
                return new IntHash.ValueEnumerator(_dictionary);
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return (IEnumerator)this.GetEnumerator();
			}

			public int Count
			{
				get
				{
					return _dictionary.Count;
				}
			}

			public bool IsSynchronized
			{
				get
				{
					return _dictionary.IsSynchronized;
				}
			}

			public object SyncRoot
			{
				get
				{
					return _dictionary.SyncRoot;
				}
			}
		}

        /// <summary>
        /// Adapts the table's dictionary enumerator. The typed Current and Entry build a fresh
        /// intintEntry from the unboxed Key and Value, while the non-generic members pass the inner
        /// items through unchanged. Changing the table during enumeration makes the inner MoveNext
        /// throw InvalidOperationException.
        /// </summary>
        private sealed class Enumerator : IintintEnumerator, IDictionaryEnumerator, IEnumerator
		{
			private readonly IDictionaryEnumerator _innerEnumerator;

			internal Enumerator(IntHash dictionary)
			{
				_innerEnumerator = dictionary._innerHash.GetEnumerator();
			}

            public intintEntry Current
			{
				get
				{
                    return new intintEntry(this.Key, this.Value);
				}
			}

			/// <summary>
			/// Returns the inner boxed DictionaryEntry, not an intintEntry, so non-generic callers
			/// see the standard Hashtable item.
			/// </summary>
			object IEnumerator.Current
			{
				get
				{
					return _innerEnumerator.Current;
				}
			}

            public intintEntry Entry
			{
				get
				{
                    return new intintEntry(this.Key, this.Value);
				}
			}

			DictionaryEntry IDictionaryEnumerator.Entry
			{
				get
				{
					return _innerEnumerator.Entry;
				}
			}

			public int Key
			{
				get
				{
					return (int)_innerEnumerator.Key;
				}
			}

			object IDictionaryEnumerator.Key
			{
				get
				{
					return _innerEnumerator.Key;
				}
			}

			public int Value
			{
				get
				{
					return (int)_innerEnumerator.Value;
				}
			}

			object IDictionaryEnumerator.Value
			{
				get
				{
					return _innerEnumerator.Value;
				}
			}

			/// <summary>
			/// Current, Key and Value are valid only after MoveNext has returned true; before that,
			/// or past the end, the inner enumerator throws InvalidOperationException.
			/// </summary>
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
        /// Walks the table's Keys collection and unboxes each key; ValueEnumerator below does the
        /// same over Values, in matching order.
        /// </summary>
        [Serializable]
        private sealed class KeyEnumerator : IintEnumerator, IEnumerator
        {
            private readonly IEnumerator _innerEnumerator;

            internal KeyEnumerator(IntHash dictionary)
            {
                _innerEnumerator = dictionary._innerHash.Keys.GetEnumerator();
            }

            public int Current
            {
                get
                {
                    return (int)_innerEnumerator.Current;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return _innerEnumerator.Current;
                }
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

        [Serializable]
        private sealed class ValueEnumerator : IintEnumerator, IEnumerator
        {
            private readonly IEnumerator _innerEnumerator;

            internal ValueEnumerator(IntHash dictionary)
            {
                _innerEnumerator = dictionary._innerHash.Values.GetEnumerator();
            }

            public int Current
            {
                get
                {
                    return (int)_innerEnumerator.Current;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return _innerEnumerator.Current;
                }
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

    }
}
