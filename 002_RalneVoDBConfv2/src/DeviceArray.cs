/*
 * A growable, strongly typed list of Device references backed by an array, implementing
 * IDeviceList, IList and ICloneable. _array holds the elements in slots 0 to _count-1, keeps the
 * unused slots null, and grows by doubling through EnsureCapacity. Methods that actually change
 * the elements or their order increment _version. The nested Enumerator records that version when
 * created, so any later change makes its members throw. ReadOnly and Synchronized return
 * subclasses that hold another DeviceArray and forward each call to it, either refusing changes or
 * taking a lock on the shared SyncRoot.
 */
namespace RalneVo.DBConf.v2 {
    
    [System.Serializable()]
    public class DeviceArray : IDeviceList, System.Collections.IList, System.ICloneable {
        
        /// <summary>
        /// Used by the parameterless constructor, and as the size chosen when growing from an empty
        /// array or when Capacity is set to 0.
        /// </summary>
        private const int _defaultCapacity = 16;
        
        /// <summary>
        /// Only the first _count slots hold elements, and the rest are null; the array's length is
        /// what Capacity reports.
        /// </summary>
        private Device[] _array;
        
        private int _count;
        
        /// <summary>
        /// Because it is not serialized, a deserialized instance starts at version 0. Enumerators
        /// compare against this counter, not against the contents.
        /// </summary>
        [System.NonSerialized()]
        private int _version;
        
        /// <summary>
        /// Reached only through base(Tag.Default) in the nested wrappers. It leaves _array null and
        /// _count 0, because the wrappers read everything from the list they hold.
        /// </summary>
        private DeviceArray(Tag tag) {
        }
        
        /// <summary>Construct an array with the default capacity (16 pointers).</summary>
        public DeviceArray() {
            this._array = new Device[_defaultCapacity];
        }
        
        /// <summary>Construct an array with the indicated capacity.</summary>
        public DeviceArray(int capacity) {
            if ((capacity < 0)) {
                throw new System.ArgumentOutOfRangeException("capacity", capacity, "Argument cannot be negative.");
            }
            this._array = new Device[capacity];
        }
        
        /// <summary>Construct an array wrapping the given array.</summary>
        public DeviceArray(DeviceArray collection) {
            if ((collection == null)) {
                throw new System.ArgumentNullException("collection");
            }
            // Sizes the storage to exactly the source count. With an empty source the capacity is
            // 0, and the first Add then grows it to 16 through EnsureCapacity.
            this._array = new Device[collection.Count];
            this.AddRange(collection);
        }
        
        /// <summary>Construct an array wrapping the given array.</summary>
        public DeviceArray(Device[] array) {
            if ((array == null)) {
                throw new System.ArgumentNullException("array");
            }
            this._array = new Device[array.Length];
            this.AddRange(array);
        }
        
        /// <summary>Gets or sets the number of elements the array can store.</summary>
        public virtual int Capacity {
            get {
                return this._array.Length;
            }
            // Setting the current length does nothing, and a value below Count throws. A value of
            // 0, possible only when the list is empty, allocates 16 slots rather than an empty
            // array. Otherwise the first _count elements are copied into a new array of exactly
            // the requested size. Capacity changes do not touch _version, so open enumerators stay
            // valid.
            set {
                if ((value == this._array.Length)) {
                    return;
                }
                if ((value < this._count)) {
                    throw new System.ArgumentOutOfRangeException("Capacity", value, "Value cannot be less than Count.");
                }
                if ((value == 0)) {
                    this._array = new Device[_defaultCapacity];
                    return;
                }
                Device[] temp = new Device[value];
                System.Array.Copy(this._array, temp, this._count);
                this._array = temp;
            }
        }
        
        /// <summary>Gets the number of elements actually contained in the array.</summary>
        public virtual int Count {
            get {
                return this._count;
            }
        }
        
        /// <summary>Gets a value indicating whether the array elements have a fixed size.</summary>
        public virtual bool IsFixedSize {
            get {
                return false;
            }
        }
        
        /// <summary>Gets a value indicating whether the array is read-only.</summary>
        public virtual bool IsReadOnly {
            get {
                return false;
            }
        }
        
        /// <summary>Gets a value indicating whether access to the array is synchronized (thread-safe).</summary>
        public virtual bool IsSynchronized {
            get {
                return false;
            }
        }
        
        /// <summary>Gets or sets the element at a given zero-based index.</summary>
        public virtual Device this[int index] {
            get {
                this.ValidateIndex(index);
                return this._array[index];
            }
            set {
                this.ValidateIndex(index);
                // Any store counts as a modification, so open enumerators are invalidated even
                // when the same reference is written back.
                this._version++;
                this._array[index] = value;
            }
        }
        
        /// <summary>Gets or sets the element at a given zero-based index.</summary>
        object System.Collections.IList.this[int index] {
            get {
                return this[index];
            }
            set {
                // A value that is not a Device throws InvalidCastException at the cast; null
                // passes through and is stored.
                this[index] = ((Device)(value));
            }
        }
        
        /// <summary>Gets an object that can be used to synchronize access to the array.</summary>
        public virtual object SyncRoot {
            get {
                // The list itself is the lock object. SyncList locks on this same object, so code
                // holding lock(SyncRoot) excludes calls made through a Synchronized wrapper.
                return this;
            }
        }
        
        /// <summary>Adds an element to the end of the array and returns its index.</summary>
        public virtual int Add(Device value) {
            // Growth happens only when every slot is used. For example, with 16 of 16 slots
            // filled, EnsureCapacity(17) doubles the array to 32. The post-increment returns the
            // index just written and then advances _count.
            if ((this._count == this._array.Length)) {
                this.EnsureCapacity((this._count + 1));
            }
            this._version++;
            this._array[this._count] = value;
            return this._count++;
        }
        
        /// <summary>Adds an element to the end of the array and returns its index.</summary>
        int System.Collections.IList.Add(object value) {
            return this.Add(((Device)(value)));
        }
        
        /// <summary>Copies the elements of a collection to the end of the array.</summary>
        public virtual void AddRange(DeviceArray collection) {
            if ((collection == null)) {
                throw new System.ArgumentNullException("collection");
            }
            if ((collection.Count == 0)) {
                return;
            }
            // Grows at most once, then copies in a single block. For example, 10 elements in 16
            // slots plus 30 new ones gives a minimum of 40; doubling gives only 32, so the
            // capacity becomes 40.
            if (((this._count + collection.Count) > this._array.Length)) {
                this.EnsureCapacity((this._count + collection.Count));
            }
            this._version++;
            // The copy goes through the source's own CopyTo, so a read-only or synchronized
            // wrapper passed here supplies its elements through its forwarding members.
            collection.CopyTo(this._array, this._count);
            this._count = (this._count + collection.Count);
        }
        
        /// <summary>Copies the elements of a collection to the end of the array.</summary>
        public virtual void AddRange(Device[] array) {
            if ((array == null)) {
                throw new System.ArgumentNullException("array");
            }
            if ((array.Length == 0)) {
                return;
            }
            if (((this._count + array.Length) > this._array.Length)) {
                this.EnsureCapacity((this._count + array.Length));
            }
            this._version++;
            System.Array.Copy(array, 0, this._array, this._count, array.Length);
            this._count = (this._count + array.Length);
        }
        
        /// <summary>Searches a section of the array for a given element using a binary search algorithm.</summary>
        public virtual int BinarySearch(Device value) {
            // Searches only the occupied slots with the default comparer, so the elements must
            // implement IComparable and already be sorted that way, for example by Sort(). A miss
            // returns the bitwise complement of the insertion point: -3 is ~2, meaning the value
            // belongs at index 2.
            return System.Array.BinarySearch(this._array, 0, this._count, value);
        }
        
        /// <summary>Releases all resources used by the array.</summary>
        public virtual void Clear() {
            if ((this._count == 0)) {
                return;
            }
            this._version++;
            // Only the occupied slots are nulled and the capacity is kept. An empty list returns
            // early without changing the version.
            System.Array.Clear(this._array, 0, this._count);
            this._count = 0;
        }
        
        /// <summary>Creates a shallow copy of the array.</summary>
        public virtual object Clone() {
            // The copy is sized to exactly Count and holds the same Device references, not copies
            // of the devices. An empty clone therefore starts with capacity 0 and grows to 16 on
            // its first Add.
            DeviceArray clone = new DeviceArray(this._count);
            System.Array.Copy(this._array, 0, clone._array, 0, this._count);
            clone._count = this._count;
            clone._version = this._version;
            return clone;
        }
        
        /// <summary>Determines whether an element is in the array.</summary>
        public virtual bool Contains(Device value) {
            // Membership uses IndexOf, so it compares with Equals and looks only within Count.
            return (this.IndexOf(value) >= 0);
        }
        
        /// <summary>Determines whether an element is in the array.</summary>
        bool System.Collections.IList.Contains(object value) {
            return this.Contains(((Device)(value)));
        }
        
        /// <summary>Copies the entire collection to a one-dimensional array.</summary>
        public virtual void CopyTo(Device[] array) {
            this.CheckTargetArray(array, 0);
            System.Array.Copy(this._array, array, this._count);
        }
        
        /// <summary>Copies the entire collection to a one-dimensional array, starting at the specified index of the target array.</summary>
        public virtual void CopyTo(Device[] array, int arrayIndex) {
            this.CheckTargetArray(array, arrayIndex);
            System.Array.Copy(this._array, 0, array, arrayIndex, this._count);
        }
        
        /// <summary>Copies the entire collection to a one-dimensional array, starting at the specified index of the target array.</summary>
        void System.Collections.ICollection.CopyTo(System.Array array, int arrayIndex) {
            // CheckTargetArray runs first, so a null or multidimensional target gives an argument
            // exception. A one-dimensional array of an incompatible element type then fails at the
            // cast to Device[].
            this.CheckTargetArray(array, arrayIndex);
            this.CopyTo(((Device[])(array)), arrayIndex);
        }
        
        /// <summary>Returns an enumerator that iterates through the array.</summary>
        public virtual IDeviceEnumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        /// <summary>Returns an enumerator that iterates through a collection.</summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return ((System.Collections.IEnumerator)(this.GetEnumerator()));
        }
        
        /// <summary>Returns the index of the first occurrence of a value in the array.</summary>
        public virtual int IndexOf(Device value) {
            // Limiting the search to Count keeps the null padding past the last element out of the
            // result. A null value therefore matches only a null stored within the list; otherwise
            // the result is -1.
            return System.Array.IndexOf(this._array, value, 0, this._count);
        }
        
        /// <summary>Returns the index of the first occurrence of a value in the array.</summary>
        int System.Collections.IList.IndexOf(object value) {
            return this.IndexOf(((Device)(value)));
        }
        
        /// <summary>Inserts an element into the array at the specified index.</summary>
        public virtual void Insert(int index, Device value) {
            // index may equal Count, which appends. For example, with Count 3, Insert(1, d) moves
            // slots 1 and 2 up to slots 2 and 3, then stores d at slot 1.
            if ((index < 0)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            }
            if ((index > this._count)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument cannot exceed Count.");
            }
            if ((this._count == this._array.Length)) {
                this.EnsureCapacity((this._count + 1));
            }
            this._version++;
            if ((index < this._count)) {
                System.Array.Copy(this._array, index, this._array, (index + 1), (this._count - index));
            }
            this._array[index] = value;
            this._count++;
        }
        
        /// <summary>Inserts an element into the array at the specified index.</summary>
        void System.Collections.IList.Insert(int index, object value) {
            this.Insert(index, ((Device)(value)));
        }
        
        /// <summary>Returns a read-only wrapper for the given array.</summary>
        public static DeviceArray ReadOnly(DeviceArray collection) {
            // The result is a view, not a copy: it forwards every read to collection, so later
            // changes made through the original are visible through it.
            if ((collection == null)) {
                throw new System.ArgumentNullException("collection");
            }
            return new ReadOnlyList(collection);
        }
        
        /// <summary>Removes the first occurrence of a given value from the array.</summary>
        public virtual void Remove(Device value) {
            // Only the first match by Equals is removed. An absent value leaves both the list and
            // its version unchanged.
            int index = this.IndexOf(value);
            if ((index >= 0)) {
                this.RemoveAt(index);
            }
        }
        
        /// <summary>Removes the first occurrence of a given value from the array.</summary>
        void System.Collections.IList.Remove(object value) {
            this.Remove(((Device)(value)));
        }
        
        /// <summary>Removes the element at a given zero-based index.</summary>
        public virtual void RemoveAt(int index) {
            // _count is decremented before the shift, so it already names the last occupied slot.
            // With Count 5 and index 1, _count becomes 4, slots 2 to 4 move to 1 to 3, and slot 4
            // is set to null so the list stops referencing the moved element. Removing the last
            // element skips the copy.
            this.ValidateIndex(index);
            this._version++;
            if ((index < --this._count)) {
                System.Array.Copy(this._array, (index + 1), this._array, index, (this._count - index));
            }
            this._array[this._count] = null;
        }
        
        /// <summary>Removes a range of elements from the array.</summary>
        public virtual void RemoveRange(int index, int count) {
            if ((index < 0)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            }
            if ((count < 0)) {
                throw new System.ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
            }
            if (((index + count) > this._count)) {
                throw new System.ArgumentException("Arguments denote invalid range of elements.");
            }
            if ((count == 0)) {
                return;
            }
            // For example, Count 6 and RemoveRange(1, 2): _count becomes 4, slots 3 to 5 move to 1
            // to 3, and slots 4 and 5 are cleared. A zero count is validated but changes nothing.
            this._version++;
            this._count = (this._count - count);
            if ((index < this._count)) {
                System.Array.Copy(this._array, (index + count), this._array, index, (this._count - index));
            }
            System.Array.Clear(this._array, this._count, count);
        }
        
        /// <summary>Reverses the order of the elements in the entire array.</summary>
        public virtual void Reverse() {
            // Lists with zero or one element return without changing the version.
            if ((this._count <= 1)) {
                return;
            }
            this._version++;
            System.Array.Reverse(this._array, 0, this._count);
        }
        
        /// <summary>Reverses the order of the elements in the specified range.</summary>
        public virtual void Reverse(int index, int count) {
            if ((index < 0)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            }
            if ((count < 0)) {
                throw new System.ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
            }
            if (((index + count) > this._count)) {
                throw new System.ArgumentException("Arguments denote invalid range of elements.");
            }
            if (((count <= 1) 
                        || (this._count <= 1))) {
                return;
            }
            this._version++;
            System.Array.Reverse(this._array, index, count);
        }
        
        /// <summary>Sorts the elements in the entire array.</summary>
        public virtual void Sort() {
            if ((this._count <= 1)) {
                return;
            }
            this._version++;
            // Uses the default comparer over the occupied slots only, so the elements must
            // implement IComparable. The order of equal elements is not preserved.
            System.Array.Sort(this._array, 0, this._count);
        }
        
        /// <summary>Sorts the elements in the entire array using the given comparer.</summary>
        public virtual void Sort(System.Collections.IComparer comparer) {
            if ((this._count <= 1)) {
                return;
            }
            this._version++;
            // A null comparer makes Array.Sort use the default comparer, with the same IComparable
            // requirement.
            System.Array.Sort(this._array, 0, this._count, comparer);
        }
        
        /// <summary>Sorts a section of the array using the given comparer.</summary>
        public virtual void Sort(int index, int count, System.Collections.IComparer comparer) {
            if ((index < 0)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            }
            if ((count < 0)) {
                throw new System.ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
            }
            if (((index + count) > this._count)) {
                throw new System.ArgumentException("Arguments denote invalid range of elements.");
            }
            if (((count <= 1) 
                        || (this._count <= 1))) {
                return;
            }
            this._version++;
            System.Array.Sort(this._array, index, count, comparer);
        }
        
        /// <summary>Returns a synchronized (thread-safe) wrapper for the array.</summary>
        public static DeviceArray Synchronized(DeviceArray collection) {
            if ((collection == null)) {
                throw new System.ArgumentNullException("collection");
            }
            return new SyncList(collection);
        }
        
        /// <summary>Copies the elements of the array to a new array.</summary>
        public virtual Device[] ToArray() {
            // The result is sized to exactly Count; later changes to the list do not affect it.
            Device[] array = new Device[this._count];
            System.Array.Copy(this._array, array, this._count);
            return array;
        }
        
        /// <summary>Sets the capacity to the actual number of elements.</summary>
        public virtual void TrimToSize() {
            // Goes through the Capacity setter, so an empty list gets 16 slots unless its array is
            // already empty.
            this.Capacity = this._count;
        }
        
        /// <summary>
        /// Used by Enumerator.Current. Index -1 before the first MoveNext, and Count or more after
        /// the last one, both fail here.
        /// </summary>
        private void CheckEnumIndex(int index) {
            if (((index < 0) 
                        || (index >= this._count))) {
                throw new System.InvalidOperationException("Enumerator is not on a collection element.");
            }
        }
        
        private void CheckEnumVersion(int version) {
            if ((version != this._version)) {
                throw new System.InvalidOperationException("Enumerator invalidated by modification to collection.");
            }
        }
        
        /// <summary>
        /// For example, a target of length 10 with arrayIndex 7 leaves 3 slots, so a list of 4 is
        /// rejected. arrayIndex must be below the target length even when the list is empty, so an
        /// empty target array is always rejected.
        /// </summary>
        private void CheckTargetArray(System.Array array, int arrayIndex) {
            if ((array == null)) {
                throw new System.ArgumentNullException("array");
            }
            if ((array.Rank > 1)) {
                throw new System.ArgumentException("Argument cannot be multidimensional.", "array");
            }
            if ((arrayIndex < 0)) {
                throw new System.ArgumentOutOfRangeException("arrayIndex", arrayIndex, "Argument cannot be negative.");
            }
            if ((arrayIndex >= array.Length)) {
                throw new System.ArgumentException("Argument must be less than array length.", "arrayIndex");
            }
            if ((this._count > (array.Length - arrayIndex))) {
                throw new System.ArgumentException("Argument section must be large enough for collection.", "array");
            }
        }
        
        /// <summary>
        /// Doubles the current length, or starts at 16 from an empty array, and uses minimum when
        /// doubling falls short. The Capacity setter then copies the elements into the new array.
        /// </summary>
        private void EnsureCapacity(int minimum) {
            int newCapacity = ((this._array.Length == 0) 
                        ? _defaultCapacity
                        : (this._array.Length * 2));
            if ((newCapacity < minimum)) {
                newCapacity = minimum;
            }
            this.Capacity = newCapacity;
        }
        
        /// <summary>
        /// Shared by the indexer and RemoveAt; valid indexes run from 0 to Count-1, so every index
        /// fails on an empty list.
        /// </summary>
        private void ValidateIndex(int index) {
            if ((index < 0)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            }
            if ((index >= this._count)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument must be less than Count.");
            }
        }
        
        [System.Serializable()]
        private sealed class Enumerator : IDeviceEnumerator, System.Collections.IEnumerator {
            
            private readonly DeviceArray _collection;
            
            private readonly int _version;
            
            private int _index;
            
            internal Enumerator(DeviceArray collection) {
                this._collection = collection;
                // Any later change to the list's version makes Current, MoveNext and Reset throw
                // InvalidOperationException.
                this._version = collection._version;
                this._index = -1;
            }
            
            public Device Current {
                get {
                    this._collection.CheckEnumIndex(this._index);
                    this._collection.CheckEnumVersion(this._version);
                    return this._collection[this._index];
                }
            }
            
            object System.Collections.IEnumerator.Current {
                get {
                    return this.Current;
                }
            }
            
            public bool MoveNext() {
                this._collection.CheckEnumVersion(this._version);
                // The index keeps rising if MoveNext is called again after returning false, so
                // Current stays invalid until Reset.
                return (++this._index < this._collection.Count);
            }
            
            public void Reset() {
                this._collection.CheckEnumVersion(this._version);
                this._index = -1;
            }
        }
        
        [System.Serializable()]
        private sealed class ReadOnlyList : DeviceArray {
            
            private DeviceArray _collection;
            
            internal ReadOnlyList(DeviceArray collection) : 
                    base(Tag.Default) {
                this._collection = collection;
            }
            
            public override int Capacity {
                get {
                    return this._collection.Capacity;
                }
                set {
                    throw new System.NotSupportedException("Read-only collections cannot be modified.");
                }
            }
            
            public override int Count {
                get {
                    return this._collection.Count;
                }
            }
            
            public override bool IsFixedSize {
                get {
                    return true;
                }
            }
            
            public override bool IsReadOnly {
                get {
                    return true;
                }
            }
            
            public override bool IsSynchronized {
                get {
                    return this._collection.IsSynchronized;
                }
            }
            
            public override Device this[int index] {
                get {
                    return this._collection[index];
                }
                set {
                    throw new System.NotSupportedException("Read-only collections cannot be modified.");
                }
            }
            
            public override object SyncRoot {
                get {
                    return this._collection.SyncRoot;
                }
            }
            
            public override int Add(Device value) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void AddRange(DeviceArray collection) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void AddRange(Device[] array) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override int BinarySearch(Device value) {
                return this._collection.BinarySearch(value);
            }
            
            public override void Clear() {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            /// <summary>
            /// Wraps a clone of the underlying list, so the result is still read-only but no longer
            /// follows the original.
            /// </summary>
            public override object Clone() {
                return new ReadOnlyList(((DeviceArray)(this._collection.Clone())));
            }
            
            public override bool Contains(Device value) {
                return this._collection.Contains(value);
            }
            
            public override void CopyTo(Device[] array) {
                this._collection.CopyTo(array);
            }
            
            public override void CopyTo(Device[] array, int arrayIndex) {
                this._collection.CopyTo(array, arrayIndex);
            }
            
            /// <summary>
            /// Returns the underlying list's enumerator, which checks that list's version.
            /// </summary>
            public override IDeviceEnumerator GetEnumerator() {
                return this._collection.GetEnumerator();
            }
            
            public override int IndexOf(Device value) {
                return this._collection.IndexOf(value);
            }
            
            public override void Insert(int index, Device value) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void Remove(Device value) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void RemoveAt(int index) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void RemoveRange(int index, int count) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void Reverse() {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void Reverse(int index, int count) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void Sort() {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void Sort(System.Collections.IComparer comparer) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override void Sort(int index, int count, System.Collections.IComparer comparer) {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
            
            public override Device[] ToArray() {
                return this._collection.ToArray();
            }
            
            public override void TrimToSize() {
                throw new System.NotSupportedException("Read-only collections cannot be modified.");
            }
        }
        
        [System.Serializable()]
        private sealed class SyncList : DeviceArray {
            
            private DeviceArray _collection;
            
            private object _root;
            
            internal SyncList(DeviceArray collection) : 
                    base(Tag.Default) {
                // _root comes from the wrapped list, so nested wrappers and code that locks
                // SyncRoot directly share one lock object.
                this._root = collection.SyncRoot;
                this._collection = collection;
            }
            
            public override int Capacity {
                get {
                    lock (this._root) {
                        return this._collection.Capacity;
                    }
                }
                set {
                    lock (this._root) {
                        this._collection.Capacity = value;
                    }
                }
            }
            
            public override int Count {
                get {
                    lock (this._root) {
                        return this._collection.Count;
                    }
                }
            }
            
            public override bool IsFixedSize {
                get {
                    return this._collection.IsFixedSize;
                }
            }
            
            public override bool IsReadOnly {
                get {
                    return this._collection.IsReadOnly;
                }
            }
            
            public override bool IsSynchronized {
                get {
                    return true;
                }
            }
            
            public override Device this[int index] {
                get {
                    lock (this._root) {
                        return this._collection[index];
                    }
                }
                set {
                    lock (this._root) {
                        this._collection[index] = value;
                    }
                }
            }
            
            public override object SyncRoot {
                get {
                    return this._root;
                }
            }
            
            public override int Add(Device value) {
                lock (this._root) {
                    return this._collection.Add(value);
                }
            }
            
            public override void AddRange(DeviceArray collection) {
                lock (this._root) {
                    this._collection.AddRange(collection);
                }
            }
            
            public override void AddRange(Device[] array) {
                lock (this._root) {
                    this._collection.AddRange(array);
                }
            }
            
            public override int BinarySearch(Device value) {
                lock (this._root) {
                    return this._collection.BinarySearch(value);
                }
            }
            
            public override void Clear() {
                lock (this._root) {
                    this._collection.Clear();
                }
            }
            
            /// <summary>
            /// The clone wraps a new copy of the list, so it locks on that copy and no longer
            /// shares the original's lock.
            /// </summary>
            public override object Clone() {
                lock (this._root) {
                    return new SyncList(((DeviceArray)(this._collection.Clone())));
                }
            }
            
            public override bool Contains(Device value) {
                lock (this._root) {
                    return this._collection.Contains(value);
                }
            }
            
            public override void CopyTo(Device[] array) {
                lock (this._root) {
                    this._collection.CopyTo(array);
                }
            }
            
            public override void CopyTo(Device[] array, int arrayIndex) {
                lock (this._root) {
                    this._collection.CopyTo(array, arrayIndex);
                }
            }
            
            /// <summary>
            /// Only creating the enumerator happens under the lock. MoveNext and Current later run
            /// without it, so iteration needs lock(SyncRoot) if other threads may change the list
            /// meanwhile.
            /// </summary>
            public override IDeviceEnumerator GetEnumerator() {
                lock (this._root) {
                    return this._collection.GetEnumerator();
                }
            }
            
            public override int IndexOf(Device value) {
                lock (this._root) {
                    return this._collection.IndexOf(value);
                }
            }
            
            public override void Insert(int index, Device value) {
                lock (this._root) {
                    this._collection.Insert(index, value);
                }
            }
            
            public override void Remove(Device value) {
                lock (this._root) {
                    this._collection.Remove(value);
                }
            }
            
            public override void RemoveAt(int index) {
                lock (this._root) {
                    this._collection.RemoveAt(index);
                }
            }
            
            public override void RemoveRange(int index, int count) {
                lock (this._root) {
                    this._collection.RemoveRange(index, count);
                }
            }
            
            public override void Reverse() {
                lock (this._root) {
                    this._collection.Reverse();
                }
            }
            
            public override void Reverse(int index, int count) {
                lock (this._root) {
                    this._collection.Reverse(index, count);
                }
            }
            
            public override void Sort() {
                lock (this._root) {
                    this._collection.Sort();
                }
            }
            
            public override void Sort(System.Collections.IComparer comparer) {
                lock (this._root) {
                    this._collection.Sort(comparer);
                }
            }
            
            public override void Sort(int index, int count, System.Collections.IComparer comparer) {
                lock (this._root) {
                    this._collection.Sort(index, count, comparer);
                }
            }
            
            public override Device[] ToArray() {
                lock (this._root) {
                    return this._collection.ToArray();
                }
            }
            
            public override void TrimToSize() {
                lock (this._root) {
                    this._collection.TrimToSize();
                }
            }
        }
        
        /// <summary>
        /// Exists only to give the wrappers' base constructor a signature distinct from the public
        /// ones.
        /// </summary>
        private enum Tag {
            
            Default = 0,
        }
    }
}
