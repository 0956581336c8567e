/*
 * A strongly typed dictionary from int keys to Module values, built over one non-generic Hashtable
 * that holds every entry. The typed members forward straight to that table and cast on the way
 * out. The explicit IDictionary and ICollection members cast their object arguments to int or
 * Module and then call the typed members. Keys and Values are views created on first use that read
 * the live table rather than copies. Clone and Synchronized build an empty wrapper through the
 * private constructor and then assign its table, and CheckTargetArray guards most array copies.
 */
using System;
using System.Collections;

namespace RalneVo.Synoptic.v2
{
    [Serializable]
    public class ModuleHash : IintModuleDictionary, IintModuleCollection, IDictionary, ICollection, IEnumerable, ICloneable
    {
        /// <summary>
        /// The sole storage; Clone and Synchronized assign it after construction instead of through
        /// a public constructor.
        /// </summary>
        private Hashtable _innerHash;
        /// <summary>
        /// Created on the first read of Keys and reused after that; it holds this instance rather
        /// than a snapshot, so later adds and removes show through it.
        /// </summary>
        private KeyList _keyList;
        private ValueList _valueList;

        /// <summary>
        /// Leaves _innerHash null; the Tag parameter only makes this signature differ from the
        /// public constructors. Callers must assign _innerHash before any other member runs, or
        /// those members throw NullReferenceException.
        /// </summary>
        private ModuleHash(Tag tag) { }

        public ModuleHash()
        {
            _innerHash = new Hashtable();
        }

        public ModuleHash(IEqualityComparer provider)
        {
            _innerHash = new Hashtable(provider);
        }

        public ModuleHash(int capacity)
        {
            _innerHash = new Hashtable(capacity);
        }

        public ModuleHash(int capacity, IEqualityComparer provider)
        {
            _innerHash = new Hashtable(capacity, provider);
        }

        public ModuleHash(int capacity, float loadFactor)
        {
            _innerHash = new Hashtable(capacity, loadFactor);
        }

        public ModuleHash(int capacity, float loadFactor, IEqualityComparer provider)
        {
            _innerHash = new Hashtable(capacity, loadFactor, provider);
        }

        /// <summary>
        /// Copies the source's entries into a new Hashtable built with the default comparer, so any
        /// provider the source was given is not carried over.
        /// </summary>
        public ModuleHash(ModuleHash dictionary)
        {
            if (dictionary == null) {
                throw new ArgumentNullException("dictionary");
            }
            _innerHash = new Hashtable((IDictionary)dictionary._innerHash);
        }

        /// <summary>
        /// Entries are copied without checking their types, so a non-int key or non-Module value
        /// fails only later, when a cast runs on read or during enumeration.
        /// </summary>
        public ModuleHash(IDictionary dictionary)
        {
            _innerHash = new Hashtable(dictionary);
        }

        public ModuleHash(IDictionary dictionary, IEqualityComparer provider)
        {
            _innerHash = new Hashtable(dictionary, provider);
        }

        public ModuleHash(IDictionary dictionary, float loadFactor)
        {
            _innerHash = new Hashtable(dictionary, loadFactor);
        }

        public ModuleHash(IDictionary dictionary, float loadFactor, IEqualityComparer provider)
        {
            _innerHash = new Hashtable(dictionary, loadFactor, provider);
        }

        public int Count => _innerHash.Count;

        public bool IsFixedSize => _innerHash.IsFixedSize;

        public bool IsReadOnly => _innerHash.IsReadOnly;

        public bool IsSynchronized => _innerHash.IsSynchronized;

        /// <summary>
        /// The int key is boxed for the lookup; a missing key reads as null instead of throwing,
        /// and the setter adds or replaces.
        /// </summary>
        public Module this[int key]
        {
            get => (Module)_innerHash[key];
            set => _innerHash[key] = value;
        }

        /// <summary>
        /// A key that is not a boxed int fails at the cast before the table is touched, and so does
        /// a value that is not a Module.
        /// </summary>
        object IDictionary.this[object key]
        {
            get => this[(int)key];
            set => this[(int)key] = (Module)value;
        }

        /// <summary>
        /// Cached after the first call, so every caller gets the same view object.
        /// </summary>
        public IintCollection Keys
        {
            get
            {
                if (_keyList == null) {
                    _keyList = new KeyList(this);
                }
                return _keyList;
            }
        }

        ICollection IDictionary.Keys => (ICollection)Keys;

        public object SyncRoot => _innerHash.SyncRoot;

        /// <summary>
        /// Built lazily like Keys, over this instance's live entries.
        /// </summary>
        public virtual IModuleCollection Values
        {
            get
            {
                if (_valueList == null) {
                    _valueList = new ValueList(this);
                }
                return _valueList;
            }
        }

        ICollection IDictionary.Values => (ICollection)Values;

        /// <summary>
        /// Hashtable.Add throws ArgumentException when the key is already present, whereas the
        /// indexer setter replaces the existing value.
        /// </summary>
        public void Add(int key, Module value)
        {
            _innerHash.Add(key, value);
        }

        void IDictionary.Add(object key, object value)
        {
            Add((int)key, (Module)value);
        }

        public void Clear()
        {
            _innerHash.Clear();
        }

        /// <summary>
        /// Shallow copy: the new table gets its own key slots, but both dictionaries share the same
        /// Module objects. The clone starts with no cached Keys or Values view.
        /// </summary>
        public object Clone()
        {
            ModuleHash newModuleHash = new ModuleHash(Tag.Default);
            newModuleHash._innerHash = (Hashtable)_innerHash.Clone();
            return newModuleHash;
        }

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
        /// The check compares each stored value with Equals in turn, so it costs time in proportion
        /// to Count.
        /// </summary>
        public bool ContainsValue(Module value)
        {
            return _innerHash.ContainsValue(value);
        }

        /// <summary>
        /// Writes entries in the table's enumeration order starting at arrayIndex. This overload
        /// calls no CheckTargetArray, so an array that is too short fails with
        /// IndexOutOfRangeException after the earlier slots are written.
        /// </summary>
        public void CopyTo(intModuleEntry[] array, int arrayIndex)
        {
            foreach (intModuleEntry entry in this) {
                array[arrayIndex++] = entry;
            }
        }

        void ICollection.CopyTo(Array array, int arrayIndex)
        {
            CheckTargetArray(array, arrayIndex);
            // After the checks pass, the cast requires an intModuleEntry[]; an array of any other
            // element type throws InvalidCastException.
            CopyTo((intModuleEntry[])array, arrayIndex);
        }

        public IintModuleEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            // The cast holds because Enumerator implements IDictionaryEnumerator.
            return (IDictionaryEnumerator)GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)GetEnumerator();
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
        /// The result wraps a synchronized view of the same table, not a copy, so a change made
        /// through either dictionary shows in both.
        /// </summary>
        public static ModuleHash Synchronized(ModuleHash dictionary)
        {
            if (dictionary == null) {
                throw new ArgumentNullException("dictionary");
            }
            ModuleHash newModuleHash = new ModuleHash(Tag.Default);
            newModuleHash._innerHash = Hashtable.Synchronized(dictionary._innerHash);
            return newModuleHash;
        }

        // ---------- Nested types and helpers ----------

        private enum Tag
        {
            Default
        }

        /// <summary>
        /// The typed members build intModuleEntry values from Key and Value. The object-typed
        /// members pass through the Hashtable's own results, so non-generic foreach sees
        /// DictionaryEntry items. Changing the dictionary during enumeration makes the underlying
        /// enumerator throw InvalidOperationException.
        /// </summary>
        private sealed class Enumerator : IintModuleEnumerator, IDictionaryEnumerator, IEnumerator
        {
            private readonly IDictionaryEnumerator _innerEnumerator;

            internal Enumerator(ModuleHash dictionary)
            {
                _innerEnumerator = dictionary._innerHash.GetEnumerator();
            }

            /// <summary>
            /// A new entry is built on every read, from the same current position as Key and Value.
            /// </summary>
            public intModuleEntry Current => new intModuleEntry(Key, Value);

            object IEnumerator.Current => _innerEnumerator.Current;

            public intModuleEntry Entry => new intModuleEntry(Key, Value);

            DictionaryEntry IDictionaryEnumerator.Entry => _innerEnumerator.Entry;

            /// <summary>
            /// Unboxes the stored key; this throws when the dictionary holds a non-int key.
            /// </summary>
            public int Key => (int)_innerEnumerator.Key;

            object IDictionaryEnumerator.Key => _innerEnumerator.Key;

            public Module Value => (Module)_innerEnumerator.Value;

            object IDictionaryEnumerator.Value => _innerEnumerator.Value;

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
        /// Walks the Hashtable's own key collection and unboxes each key to int.
        /// </summary>
        [Serializable]
        private sealed class KeyEnumerator : IintEnumerator, IEnumerator
        {
            private readonly IEnumerator _innerEnumerator;

            internal KeyEnumerator(ModuleHash dictionary)
            {
                _innerEnumerator = dictionary._innerHash.Keys.GetEnumerator();
            }

            public int Current => (int)_innerEnumerator.Current;

            object IEnumerator.Current => _innerEnumerator.Current;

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
        private sealed class KeyList : IintCollection, ICollection, IEnumerable
        {
            /// <summary>
            /// A reference back to the owning dictionary, so Count and the copies always reflect
            /// its current contents.
            /// </summary>
            private ModuleHash _dictionary;

            internal KeyList(ModuleHash dictionary)
            {
                _dictionary = dictionary;
            }

            public int Count => _dictionary.Count;

            public bool IsSynchronized => _dictionary.IsSynchronized;

            public object SyncRoot => _dictionary.SyncRoot;

            /// <summary>
            /// Checks the target against the dictionary's Count, then fills it by enumerating full
            /// entries and keeping each key.
            /// </summary>
            public void CopyTo(int[] array, int arrayIndex)
            {
                _dictionary.CheckTargetArray(array, arrayIndex);
                foreach (intModuleEntry entry in _dictionary) {
                    (array)[arrayIndex++] = entry.Key;
                }
            }

            void ICollection.CopyTo(Array array, int arrayIndex)
            {
                _dictionary.CheckTargetArray(array, arrayIndex);
                CopyTo((int[])array, arrayIndex);
            }

            public IintEnumerator GetEnumerator()
            {
                return new KeyEnumerator(_dictionary);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return (IEnumerator)GetEnumerator();
            }
        }

        /// <summary>
        /// Walks the Hashtable's value collection and casts each value to Module.
        /// </summary>
        [Serializable]
        private sealed class ValueEnumerator : IModuleEnumerator, IEnumerator
        {
            private readonly IEnumerator _innerEnumerator;

            internal ValueEnumerator(ModuleHash dictionary)
            {
                _innerEnumerator = dictionary._innerHash.Values.GetEnumerator();
            }

            public Module Current => (Module)_innerEnumerator.Current;

            object IEnumerator.Current => _innerEnumerator.Current;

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
        private sealed class ValueList : IModuleCollection, ICollection, IEnumerable
        {
            private ModuleHash _dictionary;

            internal ValueList(ModuleHash dictionary)
            {
                _dictionary = dictionary;
            }

            public int Count => _dictionary.Count;

            public bool IsSynchronized => _dictionary.IsSynchronized;

            public object SyncRoot => _dictionary.SyncRoot;

            /// <summary>
            /// Same check-then-fill pattern as the key copy, keeping each entry's Value.
            /// </summary>
            public void CopyTo(Module[] array, int arrayIndex)
            {
                _dictionary.CheckTargetArray(array, arrayIndex);
                foreach (intModuleEntry entry in _dictionary) {
                    (array)[arrayIndex++] = entry.Value;
                }
            }

            void ICollection.CopyTo(Array array, int arrayIndex)
            {
                _dictionary.CheckTargetArray(array, arrayIndex);
                CopyTo((Module[])array, arrayIndex);
            }

            public IModuleEnumerator GetEnumerator()
            {
                return new ValueEnumerator(_dictionary);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return (IEnumerator)GetEnumerator();
            }
        }

        /// <summary>
        /// Runs before the key and value copies and before the non-generic entry copy. The checks
        /// run in order: null, rank, negative index, index inside the array, then room. For
        /// example, with Count 3 and an array of length 5, arrayIndex 2 passes because 3 is not
        /// more than 5 minus 2; arrayIndex 3 throws because only 2 slots remain.
        /// </summary>
        private void CheckTargetArray(Array array, int arrayIndex)
        {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            if (array.Rank > 1) {
                throw new ArgumentException("Argument cannot be multidimensional.", "array");
            }
            if (arrayIndex < 0) {
                throw new ArgumentOutOfRangeException("arrayIndex", arrayIndex, "Argument cannot be negative.");
            }
            // The index must name an existing slot even when nothing will be copied, so an empty
            // dictionary with an empty array and index 0 still throws here.
            if (arrayIndex >= array.Length) {
                throw new ArgumentException("Argument must be less than array length.", "arrayIndex");
            }
            if (_innerHash.Count > (array.Length - arrayIndex)) {
                throw new ArgumentException("Argument section must be large enough for collection.", "array");
            }
        }
    }
}
