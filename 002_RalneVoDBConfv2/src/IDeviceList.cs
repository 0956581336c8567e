/*
 * Declares a Device-typed list contract with the members of System.Collections.IList, layered on
 * IDeviceCollection.
 */
namespace RalneVo.DBConf.v2
{
    public interface IDeviceList : IDeviceCollection
    {
        bool IsFixedSize { get; }
        bool IsReadOnly { get; }
        Device this[int index] { get; set; }

        /// <summary>
        /// The int return follows the shape of IList.Add.
        /// </summary>
        int Add(Device value);
        void Clear();
        bool Contains(Device value);
        int IndexOf(Device value);
        void Insert(int index, Device value);
        void Remove(Device value);
        void RemoveAt(int index);
    }
}
