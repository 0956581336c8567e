/*
 * Declares two void-returning delegate types, one taking a Message.MessTypeEnum and one with no
 * parameters.
 */
using System.Windows.Forms;

namespace RalneVo.Synoptic.v2
{
	public delegate void clearErrors_EventHandler(Message.MessTypeEnum type);
	public delegate void updateErrorsNo_eventHandler();
}
