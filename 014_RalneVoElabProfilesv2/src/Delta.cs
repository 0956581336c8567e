/*
 * Holds three settings whose getters swap in a built-in default when the stored value is out of
 * range. A default-constructed struct, with every field zero, therefore reads back as 0.0001, 1.0
 * and 4.
 */
namespace RalneVo.ElabProfiles.v2
{
    public struct Delta
    {
        // Invariant values
        private const double cDefaultErrCord = 0.0001;
        private const double cDefaultDeltaXYZ = 1.0;
        private const short cDefaultRealTime = 4;

        // Private values

        private double _errCord;
        private double _deltaXYZ;
        private short _realTime;

        // Public values

        public double ErrCord
        {
            get
            {
                // Zero or a negative value reads as 0.0001. Any positive value, however small, is
                // returned unchanged.
                if (_errCord <= 0)
                    return Delta.cDefaultErrCord;
                else
                    return _errCord;
            }
            set { _errCord = value; }
        }

        public double dXYZ
        {
            get
            {
                // Anything below 0.000001 reads as 1.0, for example 0.0000005 or a negative step.
                if (_deltaXYZ < 0.000001)
                    return Delta.cDefaultDeltaXYZ;
                else
                    return _deltaXYZ;
            }
            set { _deltaXYZ = value; }
        }

        /* Deprecated, added here for BC
         * No sense here, it's a GCode logic
         * */
        public short realTime
        {
            get
            {
                // Zero or a negative value reads as 4.
                if (_realTime < 1)
                    return Delta.cDefaultRealTime;
                else
                    return _realTime;
            }
            set { _realTime = value; }
        }
    }
}
