/*
 * Declares callback signatures that pass a Device together with a double or a bool value.
 */
using RalneVo.DBConf.v2;

namespace RalneVo.DigitalSynoptic.v2
{
    public delegate void DeviceChangeManager(Device dev, double val);
    public delegate void DeviceDoubleClickManager(Device dev, bool val);
}
