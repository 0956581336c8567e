namespace RalneVo.DBConf.v2 {
    
    /// <summary>Array-backed strongly typed collection of the axes of a machine.</summary>
    [System.Serializable()]
    public class AxisArray : IAxisList {
        
        private const int _defaultCapacity = 16;
        
        private Axis[] _array;
        
        private int _count;
        
        [System.NonSerialized()]
        private int _version;
        
        /// <summary>Construct an array with the default capacity (16 pointers).</summary>
        public AxisArray() {
            this._array = new Axis[_defaultCapacity];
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
        public virtual Axis this[int index] {
            get {
                this.ValidateIndex(index);
                return this._array[index];
            }
            set {
                this.ValidateIndex(index);
                this._version++;
                this._array[index] = value;
            }
        }
        
        /// <summary>Gets an object that can be used to synchronize access to the array.</summary>
        public virtual object SyncRoot {
            get {
                return this;
            }
        }
        
        /// <summary>Adds an element to the end of the array and returns its index.</summary>
        public virtual int Add(Axis value) {
            if ((this._count == this._array.Length)) {
                this.EnsureCapacity((this._count + 1));
            }
            this._version++;
            this._array[this._count] = value;
            return this._count++;
        }
        
        /// <summary>Releases all resources used by the array.</summary>
        public virtual void Clear() {
            if ((this._count == 0)) {
                return;
            }
            this._version++;
            System.Array.Clear(this._array, 0, this._count);
            this._count = 0;
        }
        
        /// <summary>Determines whether an element is in the array.</summary>
        public virtual bool Contains(Axis value) {
            return (this.IndexOf(value) >= 0);
        }
        
        /// <summary>Copies the entire collection to a one-dimensional array, starting at the specified index of the target array.</summary>
        public virtual void CopyTo(Axis[] array, int arrayIndex) {
            this.CheckTargetArray(array, arrayIndex);
            System.Array.Copy(this._array, 0, array, arrayIndex, this._count);
        }
        
        /// <summary>Returns an enumerator that iterates through the array.</summary>
        public virtual IAxisEnumerator GetEnumerator() {
            return new Enumerator(this);
        }
        
        /// <summary>Returns the index of the first occurrence of a value in the array.</summary>
        public virtual int IndexOf(Axis value) {
            return System.Array.IndexOf(this._array, value, 0, this._count);
        }
        
        /// <summary>Inserts an element into the array at the specified index.</summary>
        public virtual void Insert(int index, Axis value) {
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
        
        /// <summary>Removes the first occurrence of a given value from the array.</summary>
        public virtual void Remove(Axis value) {
            int index = this.IndexOf(value);
            if ((index >= 0)) {
                this.RemoveAt(index);
            }
        }
        
        /// <summary>Removes the element at a given zero-based index.</summary>
        public virtual void RemoveAt(int index) {
            this.ValidateIndex(index);
            this._version++;
            if ((index < --this._count)) {
                System.Array.Copy(this._array, (index + 1), this._array, index, (this._count - index));
            }
            this._array[this._count] = null;
        }
        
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
        
        private void EnsureCapacity(int minimum) {
            int newCapacity = ((this._array.Length == 0) 
                        ? _defaultCapacity
                        : (this._array.Length * 2));
            if ((newCapacity < minimum)) {
                newCapacity = minimum;
            }
            Axis[] temp = new Axis[newCapacity];
            System.Array.Copy(this._array, temp, this._count);
            this._array = temp;
        }
        
        private void ValidateIndex(int index) {
            if ((index < 0)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            }
            if ((index >= this._count)) {
                throw new System.ArgumentOutOfRangeException("index", index, "Argument must be less than Count.");
            }
        }
        
        [System.Serializable()]
        private sealed class Enumerator : IAxisEnumerator {
            
            private readonly AxisArray _collection;
            
            private readonly int _version;
            
            private int _index;
            
            internal Enumerator(AxisArray collection) {
                this._collection = collection;
                this._version = collection._version;
                this._index = -1;
            }
            
            public Axis Current {
                get {
                    this._collection.CheckEnumIndex(this._index);
                    this._collection.CheckEnumVersion(this._version);
                    return this._collection[this._index];
                }
            }
            
            public bool MoveNext() {
                this._collection.CheckEnumVersion(this._version);
                return (++this._index < this._collection.Count);
            }
            
            public void Reset() {
                this._collection.CheckEnumVersion(this._version);
                this._index = -1;
            }
        }
    }
}
