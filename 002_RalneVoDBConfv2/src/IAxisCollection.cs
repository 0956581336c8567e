namespace RalneVo.DBConf.v2
{
    using System;

    /// <summary>
    /// Supports a simple iteration over a <see cref="AxisArray"/>.
    /// </summary>
    /// <seecref="IAxisEnumerator"/>
	public interface IAxisCollection
	{
        //
        // Summary:
        //     Gets the number of elements contained in the System.Collections.Generic.IList<T>.
        //
        // Returns:
        //     The number of elements contained in the System.Collections.Generic.IList<T>.
        int Count { get; }
        //
        // Summary:
        //     Gets a value indicating whether access to the System.Collections.ICollection
        //     is synchronized (thread safe).
        //
        // Returns:
        //     true if access to the System.Collections.ICollection is synchronized (thread
        //     safe); otherwise, false.
        bool IsSynchronized { get; }
        //
        // Summary:
        //     Gets an object that can be used to synchronize access to the System.Collections.ICollection.
        //
        // Returns:
        //     An object that can be used to synchronize access to the System.Collections.ICollection.
        object SyncRoot { get; }

        //
        // Summary:
        //     Copies the elements of the System.Collections.ICollection to an System.Array,
        //     starting at a particular System.Array index.
        //
        // Parameters:
        //   array:
        //     The one-dimensional System.Array that is the destination of the elements
        //     copied from System.Collections.ICollection. The System.Array must have zero-based
        //     indexing.
        //
        //   arrayIndex:
        //     The zero-based index in array at which copying begins.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     array is null.
        //
        //   System.ArgumentOutOfRangeException:
        //     arrayIndex is less than zero.
        //
        //   System.ArgumentException:
        //     array is multidimensional.-or- arrayIndex is equal to or greater than the
        //     length of array.-or-The number of elements in the source System.Collections.ICollection
        //     is greater than the available space from arrayIndex to the end of the destination
        //     array.-or-Type T cannot be cast automatically to the type of the destination
        //     array.
        void CopyTo(Axis[] array, int arrayIndex);
        //
        // Summary:
        //     Returns an enumerator that iterates through the collection.
        //
        // Returns:
        //     A System.Collections.Generic.IEnumerator<T> that can be used to iterate through
        //     the collection.
        IAxisEnumerator GetEnumerator();
	}
}
