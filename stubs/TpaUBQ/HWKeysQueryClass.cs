/*
 * Stand-in for the hardware key query COM class (TpaUBQ.HWKeysQueryClass) that tells whether the
 * cell's hardware key is plugged in and reads its bytes. No key can be had here: this stand-in
 * never finds one, so every check of the key stays in force and nothing passes it.
 */
namespace TpaUBQ
{
    public class HWKeysQueryClass
    {
        /// <summary>0 when the key of the given product code is plugged in; never here.</summary>
        public int CheckHardwareKeyPresence(int productCode)
        {
            return -1;
        }

        /// <summary>The bytes of the key of the given product code; no key, so none.</summary>
        public object ReadHardwareKey(int productCode)
        {
            return null;
        }
    }
}
