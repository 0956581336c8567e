using System;
using System.Collections;

namespace RalneVo.DBConf.v2
{
    /// <summary>
    /// The machines of a line by ID, kept in ID order (the order they are saved and shown in).
    /// </summary>
    [Serializable]
    public class MachineSortedList : IintMachineDictionary
    {
        private SortedList _innerList;
        private KeyList _keyList;
        private ValueList _valueList;

        public MachineSortedList()
        {
            _innerList = new SortedList();
        }

        public int Count => _innerList.Count;

        public bool IsFixedSize => _innerList.IsFixedSize;

        public bool IsReadOnly => _innerList.IsReadOnly;

        public bool IsSynchronized => _innerList.IsSynchronized;

        public Machine this[int key]
        {
            get => (Machine)_innerList[key];
            set => _innerList[key] = value;
        }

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

        public object SyncRoot => _innerList.SyncRoot;

        public IMachineCollection Values
        {
            get
            {
                if (_valueList == null) {
                    _valueList = new ValueList(this);
                }
                return _valueList;
            }
        }

        public void Add(int key, Machine value)
        {
            _innerList.Add(key, value);
        }

        public void Clear()
        {
            _innerList.Clear();
        }

        public bool Contains(int key)
        {
            return _innerList.Contains(key);
        }

        public bool ContainsKey(int key)
        {
            return _innerList.ContainsKey(key);
        }

        public void CopyTo(intMachineEntry[] array, int arrayIndex)
        {
            CheckTargetArray(array, arrayIndex);
            foreach (DictionaryEntry entry in _innerList) {
                array[arrayIndex++] = entry;
            }
        }

        public IintMachineEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        public int IndexOfValue(Machine value)
        {
            return _innerList.IndexOfValue(value);
        }

        public void Remove(int key)
        {
            _innerList.Remove(key);
        }

        public void RemoveAt(int index)
        {
            _innerList.RemoveAt(index);
        }

        // ---------- Nested types and helpers ----------

        private sealed class Enumerator : IintMachineEnumerator
        {
            private readonly IDictionaryEnumerator _innerEnumerator;

            internal Enumerator(MachineSortedList dictionary)
            {
                _innerEnumerator = dictionary._innerList.GetEnumerator();
            }

            public intMachineEntry Current => new intMachineEntry(Key, Value);

            public intMachineEntry Entry => new intMachineEntry(Key, Value);

            public int Key => (int)_innerEnumerator.Key;

            public Machine Value => (Machine)_innerEnumerator.Value;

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
        private sealed class KeyEnumerator : IintEnumerator
        {
            private readonly IEnumerator _innerEnumerator;

            internal KeyEnumerator(MachineSortedList dictionary)
            {
                _innerEnumerator = dictionary._innerList.Keys.GetEnumerator();
            }

            public int Current => (int)_innerEnumerator.Current;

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
        private sealed class KeyList : IintCollection
        {
            private MachineSortedList _dictionary;

            internal KeyList(MachineSortedList dictionary)
            {
                _dictionary = dictionary;
            }

            public int Count => _dictionary.Count;

            public bool IsSynchronized => _dictionary.IsSynchronized;

            public object SyncRoot => _dictionary.SyncRoot;

            public void CopyTo(int[] array, int arrayIndex)
            {
                _dictionary.CheckTargetArray(array, arrayIndex);
                _dictionary._innerList.Keys.CopyTo(array, arrayIndex);
            }

            public IintEnumerator GetEnumerator()
            {
                return new KeyEnumerator(_dictionary);
            }
        }

        [Serializable]
        private sealed class ValueEnumerator : IMachineEnumerator
        {
            private readonly IEnumerator _innerEnumerator;

            internal ValueEnumerator(MachineSortedList dictionary)
            {
                _innerEnumerator = dictionary._innerList.Values.GetEnumerator();
            }

            public Machine Current => (Machine)_innerEnumerator.Current;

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
        private sealed class ValueList : IMachineCollection
        {
            private MachineSortedList _dictionary;

            internal ValueList(MachineSortedList dictionary)
            {
                _dictionary = dictionary;
            }

            public int Count => _dictionary.Count;

            public bool IsSynchronized => _dictionary.IsSynchronized;

            public object SyncRoot => _dictionary.SyncRoot;

            public void CopyTo(Machine[] array, int arrayIndex)
            {
                _dictionary.CheckTargetArray(array, arrayIndex);
                _dictionary._innerList.Values.CopyTo(array, arrayIndex);
            }

            public IMachineEnumerator GetEnumerator()
            {
                return new ValueEnumerator(_dictionary);
            }
        }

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
            if (arrayIndex >= array.Length) {
                throw new ArgumentException("Argument must be less than array length.", "arrayIndex");
            }
            if (_innerList.Count > (array.Length - arrayIndex)) {
                throw new ArgumentException("Argument section must be large enough for collection.", "array");
            }
        }
    }
}
