namespace RalneVo.DBConf.v2
{
	using System;

	/// <summary>
	/// Implements an array-backed strongly typed collection.
	/// </summary>
#pragma warning disable 3009
	[Serializable()]
	public class ToolsLimitsArray : IToolsLimitsList, System.Collections.IList, System.ICloneable
	{
		private enum Tag
		{
			Default,
		}

		private ToolsLimitsArray(Tag tag)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref='ToolsLimitsArray'/> class is empty and has the default initial capacity.
		/// </summary>
		public ToolsLimitsArray()
		{
			_array = new ToolsLimits[_defaultCapacity];
		}

		/// <summary>
		/// Initializes a new instance of the <see cref='ToolsLimitsArray'/> class has the specified initial capacity.
		/// </summary>
		/// <param name='capacity'>
		/// The number of elements that the new <see cref='ToolsLimitsArray'/> is initially capable of storing.
		/// </param>
		public ToolsLimitsArray(int capacity)
		{
			if (capacity < 0)
				throw new ArgumentOutOfRangeException("capacity", capacity, "Argument cannot be negative.");
			_array = new ToolsLimits[capacity];
		}

		/// <summary>
		/// Initializes a new instance of the <see cref='ToolsLimitsArray'/> class contains elements copied from the specified <see cref='ToolsLimitsArray'/>.
		/// </summary>
		/// <param name='collection'>
		/// The <see cref='ToolsLimitsArray'/> whose elements are copied to the new collection.
		/// </param>
		public ToolsLimitsArray(ToolsLimitsArray collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");
			_array = new ToolsLimits[collection.Count];
			AddRange(collection);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref='ToolsLimitsArray'/> class contains elements copied from the specified <see cref='ToolsLimits'/> array.
		/// </summary>
		/// <param name='array'>
		/// The <see cref='ToolsLimits'/> array whose elements are copied to the new list.
		/// </param>
		public ToolsLimitsArray(ToolsLimits[] array)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			_array = new ToolsLimits[array.Length];
			AddRange(array);
		}

		// Properties

		/// <summary>
		/// Gets or sets the number of elements that the <see cref='ToolsLimitsArray'/> can contain.
		/// </summary>
		public virtual int Capacity
		{
			get
			{
				return _array.Length;
			}

			set
			{
				if (value == _array.Length)
					return;

				if (value < _count)
					throw new ArgumentOutOfRangeException("Capacity", value, "Value cannot be less than Count.");

				if (value == 0)
				{
					_array = new ToolsLimits[_defaultCapacity];
					return;
				}

				ToolsLimits[] newArray = new ToolsLimits[value];
				Array.Copy(_array, newArray, _count);
				_array = newArray;
			}
		}

		/// <summary>
		/// Gets the number of elements actually contained in the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		public virtual int Count
		{
			get
			{
				return _count;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the collection has a fixed size.
		/// </summary>
		public virtual bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		public virtual bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether access to the collection is synchronized (thread-safe).
		/// </summary>
		public virtual bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref='ToolsLimits'/> at the specified index.
		/// </summary>
		public virtual ToolsLimits this[int index]
		{
			get
			{
				ValidateIndex(index); // throws
				return _array[index];
			}

			set
			{
				ValidateIndex(index); // throws
				++_version;
				_array[index] = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref='ToolsLimits'/> at the specified index.
		/// </summary>
		object System.Collections.IList.this[int index]
		{
			get
			{
				return this[index];
			}

			set
			{
				this[index] = (ToolsLimits) value;
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the collection.
		/// </summary>
		public virtual object SyncRoot
		{
			get
			{
				return this;
			}
		}

		// Methods

		/// <summary>
		/// Adds a <see cref='ToolsLimits'/> with the specified value to the 
		/// <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='value'>
		/// The <see cref='ToolsLimits'/> to add.
		/// </param>
		/// <returns>
		/// The index at which the new element was inserted.
		/// </returns>
		/// <seecref='ToolsLimitsArray.AddRange'/>
		public virtual int Add(ToolsLimits value)
		{
			if (_count == _array.Length)
				EnsureCapacity(_count + 1);
			++_version;
			_array[_count] = value;
			return _count++;
		}

		/// <summary>
		/// Adds a <see cref='ToolsLimits'/> with the specified value to the 
		/// <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='value'>
		/// The <see cref='ToolsLimits'/> to add.
		/// </param>
		/// <returns>
		/// The index at which the new element was inserted.
		/// </returns>
		/// <seecref='ToolsLimitsArray.AddRange'/>
		int System.Collections.IList.Add(object value)
		{
			return Add((ToolsLimits) value);
		}

		/// <summary>
		/// Copies the elements of another <see cref='ToolsLimitsArray'/> to the end of
		/// the <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='collection'>
		/// The <see cref='ToolsLimitsArray'/> containing the elements to be 
		/// added.
		/// </param>
		/// <seecref='ToolsLimitsArray.Add'/>
		public virtual void AddRange(ToolsLimitsArray collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");

			if (collection.Count == 0)
				return;

			if (_count + collection.Count > _array.Length)
				EnsureCapacity(_count + collection.Count);
			++_version;
			collection.CopyTo(_array, _count);
			_count += collection.Count;
		}

		/// <summary>
		/// Copies the elements of an array to the end of the
		/// <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='array'>
		/// The array containing the elements to be added.
		/// </param>
		/// <seecref='ToolsLimitsArray.Add'/>
		public virtual void AddRange(ToolsLimits[] array)
		{
			if (array == null)
				throw new ArgumentNullException("array");

			if (array.Length == 0)
				return;

			if (_count + array.Length > _array.Length)
				EnsureCapacity(_count + array.Length);
			++_version;
			Array.Copy(array, 0, _array, _count, array.Length);
			_count += array.Length;
		}

		/// <summary>
		/// Searches the <see cref='ToolsLimitsArray'/> for the specified value. The array
		/// must be sorted.
		/// </summary>
		/// <param name='value'>
		///  value to locate.
		/// </param>
		/// <returns>
		///  index to the element, if it is found; otherwise, a negative number.
		/// </returns>
		/// <seecref='ToolsLimitsArray.Sort'/>
		public virtual int BinarySearch(ToolsLimits value)
		{
			return Array.BinarySearch(_array, 0, _count, value);
		}

		/// <summary>
		/// Removes all elements from the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		public virtual void Clear()
		{
			if (_count == 0)
				return;
			++_version;
			Array.Clear(_array, 0, _count);
			_count = 0;
		}

		/// <summary>
		/// Creates a shallow copy of the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		public virtual object Clone()
		{
			ToolsLimitsArray newColl = new ToolsLimitsArray(_count);
			Array.Copy(_array, 0, newColl._array, 0, _count);
			newColl._count = _count;
			newColl._version = _version;

			return newColl;
		}

		/// <summary>
		///  Determines whether a given <see cref='ToolsLimits'/> is in the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		/// <param name='value'>
		///  The <see cref='ToolsLimits'/> to check for.
		/// </param>
		/// <returns>
		///  <see langword='true'/> if 
		///  is in the <see cref='ToolsLimitsArray'/>; otherwise, <see langword='false'/>.
		/// </returns>
		/// <seecref='ToolsLimitsArray.IndexOf'/>
		public virtual bool Contains(ToolsLimits value)
		{
			return IndexOf(value) >= 0;
		}

		/// <summary>
		///  Determines whether a given <see cref='ToolsLimits'/> is in the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		/// <param name='value'>
		///  The <see cref='ToolsLimits'/> to check for.
		/// </param>
		/// <returns>
		///  <see langword='true'/> if 
		///  is in the <see cref='ToolsLimitsArray'/>; otherwise, <see langword='false'/>.
		/// </returns>
		/// <seecref='ToolsLimitsArray.IndexOf'/>
		bool System.Collections.IList.Contains(object value)
		{
			return Contains((ToolsLimits) value);
		}

		/// <summary>
		/// Copies the entire <see cref='ToolsLimitsArray'/> to a one-dimensional
		/// <see cref='ToolsLimits'/> array.
		/// </summary>
		/// <param name='array'>
		/// The one-dimensional <see cref='ToolsLimits'/> array to copy to.
		/// </param>
		public virtual void CopyTo(ToolsLimits[] array)
		{
			CheckTargetArray(array, 0); // throws
			Array.Copy(_array, array, _count);
		}

		/// <summary>
		/// Copies the <see cref='ToolsLimitsArray'/> values to a one-dimensional <see cref='ToolsLimits'/> array, starting
		/// at the specified array index.
		/// </summary>
		/// <param name='array'>
		///  The one-dimensional <see cref='ToolsLimits'/> array to copy to.
		/// </param>
		/// <param name='arrayIndex'>
		///  The index in array where copying begins.
		/// </param>
		public virtual void CopyTo(ToolsLimits[] array, int arrayIndex)
		{
			CheckTargetArray(array, arrayIndex); // throws
			Array.Copy(_array, 0, array, arrayIndex, _count);
		}

		/// <summary>
		/// Copies the entire <see cref='ToolsLimitsArray'/> to a one-dimensional
		/// <see cref='System.Array'/>.
		/// </summary>
		/// <param name='array'>
		/// The one-dimensional <see cref='System.Array'/> to copy to.
		/// </param>
		void System.Collections.ICollection.CopyTo(Array array, int arrayIndex)
		{
			CheckTargetArray(array, arrayIndex); // throws
			CopyTo((ToolsLimits[])array, arrayIndex);
		}

		/// <summary>
		/// Returns an enumerator that can iterate through the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		/// <returns>
		/// An <see cref='IToolsLimitsEnumerator'/> for the entire <see cref='ToolsLimitsArray'/>.
		/// </returns>
		public virtual IToolsLimitsEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>
		/// Returns an enumerator that can iterate through the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		/// <returns>
		/// An <see cref='System.Collections.IEnumerator'/> for the entire <see cref='ToolsLimitsArray'/>.
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return (System.Collections.IEnumerator) GetEnumerator();
		}

		/// <summary>
		/// Returns the index of a <see cref='ToolsLimits'/> in 
		/// the <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='value'>
		/// The <see cref='ToolsLimits'/> to locate.
		/// </param>
		/// <returns>
		/// The index of the <see cref='ToolsLimits'/> of 
		/// <paramref name='value'/> in the <see cref='ToolsLimitsArray'/>, if found; otherwise, -1.
		/// </returns>
		/// <seecref='ToolsLimitsArray.Contains'/>
		public virtual int IndexOf(ToolsLimits value)
		{
			return Array.IndexOf(_array, value, 0, _count);
		}

		/// <summary>
		/// Returns the index of a <see cref='ToolsLimits'/> in 
		/// the <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='value'>
		/// The <see cref='ToolsLimits'/> to locate.
		/// </param>
		/// <returns>
		/// The index of the <see cref='ToolsLimits'/> of 
		/// <paramref name='value'/> in the <see cref='ToolsLimitsArray'/>, if found; otherwise, -1.
		/// </returns>
		/// <seecref='ToolsLimitsArray.Contains'/>
		int System.Collections.IList.IndexOf(object value)
		{
			return IndexOf((ToolsLimits) value);
		}

		/// <summary>
		/// Inserts a <see cref='ToolsLimits'/> into the <see cref='ToolsLimitsArray'/> at the specified index.
		/// </summary>
		/// <param name='index'>
		/// The zero-based index where 
		/// should be inserted.
		/// </param>
		/// <param name='value'>
		/// The <see cref='ToolsLimits'/> to insert.
		/// </param>
		/// <seecref='ToolsLimitsArray.Add'/>
		public virtual void Insert(int index, ToolsLimits value)
		{
			// Specified index is invalid if less than zero
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");

			// Specified index is invalid if greater than size of the array.
			if (index > _count)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot exceed Count.");

			if (_count == _array.Length)
				EnsureCapacity(_count + 1);
			++_version;
			if (index < _count)
				Array.Copy(_array, index, _array, index + 1, _count - index);
			_array[index] = value;
			_count++;
		}

		/// <summary>
		/// Inserts a <see cref='ToolsLimits'/> into the <see cref='ToolsLimitsArray'/> at the specified index.
		/// </summary>
		/// <param name='index'>
		/// The zero-based index where 
		/// should be inserted.
		/// </param>
		/// <param name='value'>
		/// The <see cref='ToolsLimits'/> to insert.
		/// </param>
		/// <seecref='ToolsLimitsArray.Add'/>
		void System.Collections.IList.Insert(int index, object value)
		{
			Insert(index, (ToolsLimits) value);
		}

		/// <summary>
		/// Returns a read-only <see cref='ToolsLimitsArray'/> wrapper for the specified 
		/// <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='collection'>
		/// The <see cref='ToolsLimitsArray'/> to wrap.
		/// </param>
		/// <returns>
		/// A read-only <see cref='ToolsLimitsArray'/> wrapper around the collection.
		/// </returns>
		public static ToolsLimitsArray ReadOnly(ToolsLimitsArray collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");
			return new ReadOnlyList(collection);
		}

		/// <summary>
		/// Remove this object from its parent collection
		/// </summary>
		public virtual void Remove(ToolsLimits value)
		{
		   int index = IndexOf(value);
		   if (index >= 0)
			   RemoveAt(index);
		}

		/// <summary>
		/// Remove this object from its parent collection
		/// </summary>
		void System.Collections.IList.Remove(object value)
		{
			Remove((ToolsLimits) value);
		}

		/// <summary>
		/// Removes the <see cref='ToolsLimits'/> at the specified index of the 
		/// <see cref='ToolsLimitsArray'/> .
		/// </summary>
		/// <param name='index'>
		/// The zero-based index of the 
		/// to remove.
		/// </param>
		/// <seecref='ToolsLimitsArray.Remove'/>
		public virtual void RemoveAt(int index)
		{
			ValidateIndex(index); // throws
			++_version;
			if (--_count > index)
				Array.Copy(_array, index + 1, _array, index, _count - index);
			_array[_count] = null;
		}

		/// <summary>
		/// Removes a range of items from the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		/// <seecref='ToolsLimitsArray.Remove'/>
		public virtual void RemoveRange(int index, int count)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");

			if (count < 0)
				throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");

			if (index + count > _count)
				throw new ArgumentException("Arguments denote invalid range of elements.");

			if (count == 0)
				return;

			++_version;
			_count -= count;
			if (index < _count)
				Array.Copy(_array, index + count, _array, index, _count - index);
			Array.Clear(_array, _count, count);
		}

		/// <summary>
		/// Reverses the order of the elements in the array or in the specified range of elements.
		/// </summary>
		/// <seecref='System.Array.Reverse(System.Array)'/>
		public virtual void Reverse()
		{
			if (_count <= 1)
				return;
			++_version;
			Array.Reverse(_array, 0, _count);
		}

		/// <summary>
		/// Reverses the order of the elements in the array or in the specified range of elements.
		/// </summary>
		/// <seecref='System.Array.Reverse(System.Array,int,int)'/>
		public virtual void Reverse(int index, int count)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");

			if (count < 0)
				throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");

			if (index + count > _count)
				throw new ArgumentException("Arguments denote invalid range of elements.");

			if (count <= 1 || _count <= 1)
				return;

			++_version;
			Array.Reverse(_array, index, count);
		}

		/// <summary>
		/// Sorts the array.
		/// </summary>
		/// <seecref='System.Array.Sort(System.Array)'/>
		public virtual void Sort()
		{
			if (_count <= 1)
				return;
			++_version;
			Array.Sort(_array, 0, _count);
		}

		/// <summary>
		/// Sorts the array.
		/// </summary>
		/// <seecref='System.Array.Sort(System.Array,System.Collections.IComparer)'/>
		public virtual void Sort(System.Collections.IComparer comparer)
		{
			if (_count <= 1)
				return;
			++_version;
			Array.Sort(_array, 0, _count, comparer);
		}

		/// <summary>
		/// Sorts the array or a range of the array.
		/// </summary>
		/// <seecref='System.Array.Sort(System.Array,System.Collections.IComparer)'/>
		public virtual void Sort(int index, int count, System.Collections.IComparer comparer)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");

			if (count < 0)
				throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");

			if (index + count > _count)
				throw new ArgumentException("Arguments denote invalid range of elements.");

			if (count <= 1 || _count <= 1)
				return;

			++_version;
			Array.Sort(_array, index, count, comparer);
		}

		/// <summary>
		/// Returns a synchronized (thread-safe) wrapper for the <see cref='ToolsLimitsArray'/>.
		/// </summary>
		public static ToolsLimitsArray Synchronized(ToolsLimitsArray collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");
			return new SyncList(collection);
		}

		/// <summary>
		/// Copies the elements of the <see cref='ToolsLimitsArray'/> to a new <see cref='ToolsLimits'/> array.
		/// </summary>
		public virtual ToolsLimits[] ToArray()
		{
			ToolsLimits[] newArray = new ToolsLimits[_count];
			Array.Copy(_array, newArray, _count);
			return newArray;
		}

		/// <summary>
		/// Sets the capacity to the actual number of elements.
		/// </summary>
		public virtual void TrimToSize()
		{
			this.Capacity = _count;
		}

		private void CheckEnumIndex(int index)
		{
			if (index < 0 || index >= _count)
				throw new InvalidOperationException("Enumerator is not on a collection element.");
		}

		private void CheckEnumVersion(int version)
		{
			if (version != _version)
				throw new InvalidOperationException("Enumerator invalidated by modification to collection.");
		}

		private void CheckTargetArray(Array array, int arrayIndex)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (array.Rank > 1)
				throw new ArgumentException("Argument cannot be multidimensional.", "array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", arrayIndex, "Argument cannot be negative.");
			if (arrayIndex >= array.Length)
				throw new ArgumentException("Argument must be less than array length.", "arrayIndex");
			if (_count > array.Length - arrayIndex)
				throw new ArgumentException("Argument section must be large enough for collection.", "array");
		}

		private void EnsureCapacity(int minimum)
		{
			int newCapacity = _array.Length == 0 ? _defaultCapacity : _array.Length * 2;
			if (newCapacity < minimum)
				newCapacity = minimum;
			Capacity = newCapacity;
		}

		private void ValidateIndex(int index)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
			if (index >= _count)
				throw new ArgumentOutOfRangeException("index", index, "Argument must be less than Count.");
		}

		// Private implementation

		private const int _defaultCapacity = 16;
		private ToolsLimits[] _array;
		private int _count;
		[NonSerialized()]
		private int _version;

#region ToolsLimitsArray.Enumerator

		[Serializable()]
		private sealed class Enumerator : IToolsLimitsEnumerator, System.Collections.IEnumerator
		{
			internal Enumerator(ToolsLimitsArray collection)
			{
				_collection = collection;
				_version = collection._version;
				_index = -1;
			}

			public ToolsLimits Current
			{
				get
				{
					_collection.CheckEnumIndex(_index); // throws
					_collection.CheckEnumVersion(_version); // throws
					return _collection[_index];
				}
			}

			object System.Collections.IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}

			public bool MoveNext()
			{
				_collection.CheckEnumVersion(_version); // throws
				return ++_index < _collection.Count;
			}

			public void Reset()
			{
				_collection.CheckEnumVersion(_version); // throws
				_index = -1;
			}

			private readonly ToolsLimitsArray _collection;
			private readonly int _version;
			private int _index;
		}
#endregion

#region ToolsLimits.ReadOnlyList

		[Serializable()]
		private sealed class ReadOnlyList : ToolsLimitsArray
		{
			internal ReadOnlyList(ToolsLimitsArray collection) : base(Tag.Default)
			{
				_collection = collection;
			}

			// Properties

			public override int Capacity
			{
				get
				{
					return _collection.Capacity;
				}
				set	
				{
					throw new NotSupportedException("Read-only collections cannot be modified.");
				}
			}

			public override int Count
			{
				get
				{
					return _collection.Count;
				}
			}

			public override bool IsFixedSize
			{
				get
				{
					return true;
				}
			}

			public override bool IsReadOnly
			{
				get
				{
					return true;
				}
			}

			public override bool IsSynchronized
			{
				get
				{
					return _collection.IsSynchronized;
				}
			}

			public override ToolsLimits this[int index]
			{
				get
				{
					return _collection[index];
				}
				set
				{
					throw new NotSupportedException("Read-only collections cannot be modified.");
				}
			}

			public override object SyncRoot
			{
				get
				{
					return _collection.SyncRoot;
				}
			}

			// Methods

			public override int Add(ToolsLimits value)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void AddRange(ToolsLimitsArray collection)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void AddRange(ToolsLimits[] array)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override int BinarySearch(ToolsLimits value)
			{
				return _collection.BinarySearch(value);
			}

			public override void Clear()
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override object Clone()
			{
				return new ReadOnlyList((ToolsLimitsArray) _collection.Clone());
			}

			public override bool Contains(ToolsLimits value)
			{
				return _collection.Contains(value);
			}

			public override void CopyTo(ToolsLimits[] array)
			{
				_collection.CopyTo(array);
			}

			public override void CopyTo(ToolsLimits[] array, int arrayIndex)
			{
				_collection.CopyTo(array, arrayIndex);
			}

			public override IToolsLimitsEnumerator GetEnumerator()
			{
				return _collection.GetEnumerator();
			}

			public override int IndexOf(ToolsLimits value)
			{
				return _collection.IndexOf(value);
			}

			public override void Insert(int index, ToolsLimits value)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void Remove(ToolsLimits value)	
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void RemoveAt(int index)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void RemoveRange(int index, int count)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void Reverse()
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void Reverse(int index, int count)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void Sort()
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void Sort(System.Collections.IComparer comparer)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override void Sort(int index, int count, System.Collections.IComparer comparer)
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			public override ToolsLimits[] ToArray()
			{
				return _collection.ToArray();
			}

			public override void TrimToSize()
			{
				throw new NotSupportedException("Read-only collections cannot be modified.");
			}

			// Private Members

			private ToolsLimitsArray _collection;
		}
#endregion

#region ToolsLimitsArray.SyncList

		[Serializable()]
		private sealed class SyncList : ToolsLimitsArray
		{
			internal SyncList(ToolsLimitsArray collection) : base(Tag.Default)
			{
				_root = collection.SyncRoot;
				_collection = collection;
			}

			// Properties

			public override int Capacity
			{
				get
				{
					lock(_root)
						return _collection.Capacity;
				}
				set	
				{
					lock(_root)
						_collection.Capacity = value;
				}
			}

			public override int Count
			{
				get
				{
					lock(_root)
						return _collection.Count;
				}
			}

			public override bool IsFixedSize
			{
				get
				{
					return _collection.IsFixedSize;
				}
			}

			public override bool IsReadOnly
			{
				get
				{
					return _collection.IsReadOnly;
				}
			}

			public override bool IsSynchronized
			{
				get
				{
					return true;
				}
			}

			public override ToolsLimits this[int index]
			{
				get
				{
					lock(_root)
						return _collection[index];
				}
				set
				{
					lock(_root)
						_collection[index] = value;
				}
			}

			public override object SyncRoot
			{
				get
				{
					return _root;
				}
			}

			// Methods

			public override int Add(ToolsLimits value)
			{
				lock(_root)
					return _collection.Add(value);
			}

			public override void AddRange(ToolsLimitsArray collection)
			{
				lock(_root)
					_collection.AddRange(collection);
			}

			public override void AddRange(ToolsLimits[] array)
			{
				lock(_root)
					_collection.AddRange(array);
			}

			public override int BinarySearch(ToolsLimits value)
			{
				lock(_root)
					return _collection.BinarySearch(value);
			}

			public override void Clear()
			{
				lock(_root)
					_collection.Clear();
			}

			public override object Clone()
			{
				lock(_root)
					return new SyncList((ToolsLimitsArray) _collection.Clone());
			}

			public override bool Contains(ToolsLimits value)
			{
				lock(_root)
					return _collection.Contains(value);
			}

			public override void CopyTo(ToolsLimits[] array)
			{
				lock(_root)
					_collection.CopyTo(array);
			}

			public override void CopyTo(ToolsLimits[] array, int arrayIndex)
			{
				lock(_root)
					_collection.CopyTo(array, arrayIndex);
			}

			public override IToolsLimitsEnumerator GetEnumerator()
			{
				lock(_root)
					return _collection.GetEnumerator();
			}

			public override int IndexOf(ToolsLimits value)
			{
				lock(_root)
					return _collection.IndexOf(value);
			}

			public override void Insert(int index, ToolsLimits value)
			{
				lock(_root)
					_collection.Insert(index, value);
			}

			public override void Remove(ToolsLimits value)	
			{
				lock(_root)
					_collection.Remove(value);
			}

			public override void RemoveAt(int index)
			{
				lock(_root)
					_collection.RemoveAt(index);
			}

			public override void RemoveRange(int index, int count)
			{
				lock(_root)
					_collection.RemoveRange(index, count);
			}

			public override void Reverse()
			{
				lock(_root)
					_collection.Reverse();
			}

			public override void Reverse(int index, int count)
			{
				lock(_root)
					_collection.Reverse(index, count);
			}

			public override void Sort()
			{
				lock(_root)
					_collection.Sort();
			}

			public override void Sort(System.Collections.IComparer comparer)
			{
				lock(_root)
					_collection.Sort(comparer);
			}

			public override void Sort(int index, int count, System.Collections.IComparer comparer)
			{
				lock(_root)
					_collection.Sort(index, count, comparer);
			}

			public override ToolsLimits[] ToArray()
			{
				lock(_root)
					return _collection.ToArray();
			}

			public override void TrimToSize()
			{
				lock(_root)
					_collection.TrimToSize();
			}

			// Private Members

			private ToolsLimitsArray _collection;
			private object _root;
		}
#endregion

	}
#pragma warning restore 3009
}
