/*
 * Declares three parameterless, void-returning delegate types named for clearing error cycles,
 * errors and messages.
 */
namespace RalneVo.Synoptic.v2
{
	public delegate void ClearAllErrCycle_eventHandler();
	public delegate void ClearAllError_eventHandler();
	public delegate void ClearAllMessage_eventHandler();
}
