namespace RalneVo.DBConf.v2
{
    /// <summary>
    /// Supports type-safe iteration over a <see cref="AxisArray"/>.
    /// </summary>
    /// <seecref="IAxisCollection"/>
	public interface IAxisEnumerator
	{
		/// <summary>
		/// Gets the current element in the collection.
		/// </summary>
		/// <returns>
		/// The current element in the collection.
		/// </returns>
		Axis Current
		{ 
			get;
		}

		/// <summary>
		/// Advances the enumerator to the next element in the collection.
		/// </summary>
		/// <returns>
		/// <see langword='true'/> if the enumerator was successfully advanced to the next element; 
		/// <see langword='false'/> if the enumerator has passed the end of the collection.
		/// </returns>
		bool MoveNext();

		/// <summary>
		/// Sets the enumerator to its initial position, which is before the first element in the collection.
		/// </summary>
		void Reset();
	}
}
