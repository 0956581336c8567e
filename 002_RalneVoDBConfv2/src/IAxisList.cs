namespace RalneVo.DBConf.v2
{
	/// <summary>
	/// Represents a strongly typed list of objects that can be accessed by index.
	/// </summary>
	public interface IAxisList : IAxisCollection
	{
		/// <summary>
		/// Gets a value indicating whether the list has a fixed size.
		/// </summary>
		bool IsFixedSize { get; }

		/// <summary>
		/// Gets a value indicating whether the list is read-only.
		/// </summary>
		bool IsReadOnly { get; }

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		Axis this[int index]
		{
			get;
			set;
		}

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name='value'>
		/// The Axis to add to the collection.
		/// </param>
		/// <returns>
		/// The position into which the new element was inserted.
		/// </returns>
		int Add(Axis value);

		/// <summary>
		/// Removes all elements from the collection.
		/// </summary>
		void Clear();

		/// <summary>
		/// Determines whether the collection contains a specific element.
		/// </summary>
		/// <param name='value'>
		/// The Axis to locate in the collection.
		/// </param>
		/// <returns>
		/// <see langword='true'/> if the collection contains the specified object; otherwise, <see langword='false'/>.
		/// </returns>
		bool Contains(Axis value);

		/// <summary>
		/// Returns the zero-based index of the first occurrence in the 
		/// collection.
		/// </summary>
		/// <param name='value'>
		/// The Axis to locate in the collection.
		/// </param>
		/// <returns>
		/// The zero-based index of the first occurrence of the element, if it is found; otherwise, -1.
		/// </returns>
		int IndexOf(Axis value);

		/// <summary>
		/// Inserts an element into the collection at the specified index.
		/// </summary>
		/// <param name='index'>
		/// The index at which the object is to be inserted.
		/// </param>
		/// <param name='value'>
		/// The Axis to insert into the collection.
		/// </param>
		void Insert(int index, Axis value);

		/// <summary>
		/// Removes the first occurrence of a specific object from the collection.
		/// </summary>
		/// <param name='value'>
		/// The Axis to remove from the collection.
		/// </param>
		void Remove(Axis value);

		/// <summary>
		/// Removes the element at the specified index from the collection.
		/// </summary>
		/// <param name='index'>
		/// The index of the element to remove.
		/// </param>
		void RemoveAt(int index);
	}
}
