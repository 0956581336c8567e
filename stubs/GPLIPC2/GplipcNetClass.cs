/*
 * Stand-in for the controller's IPC channel COM library (GPLIPC2NETLib.GplipcNetClass, the channel
 * over the network to the hardware controller board). The controller is a device and is not
 * rebuilt: the channel passes its blocks through the same folder and file layout as the local
 * GPLIPC2Lib.GplipcClass.
 */
namespace GPLIPC2NETLib
{
	public class GplipcNetClass : GPLIPC2Lib.GplipcClass
	{
	}
}
