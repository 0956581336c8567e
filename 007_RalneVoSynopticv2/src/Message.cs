/*
 * Holds one controller message with its text, number, task, module and kind, and exposes some of
 * these fields through read-only properties for display.
 */
using System;

namespace RalneVo.Synoptic.v2 {
	/// <summary>
	/// Descrizione di riepilogo per Message.
	/// </summary>
	public class Message {
		public string task;
		public string message;
		public int messNum;
		public int module;
		public MessTypeEnum type;
		public DateTime time;
		public int pos;
		public string device;

		public string TimeStamp {
			// The quoted colons stay ':' in every culture, and H gives a 24-hour hour without a
			// leading zero, so the time part reads 9:05:03 rather than 09:05:03.
			get { return time.ToString("dd/MM/yy H':'mm':'ss"); }
		}

		public int MessId {
			get { return messNum; }
		}

		public string Mess {
			get { return message; }
		}

		public string Task {
			get { return task; }
		}

		public int Module {
			get { return module; }
		}

		public enum MessTypeEnum {
			Message,	//MSG messages
			CycleError,	//ERC, ERU and ERP messages
			SystemError  //ERS messages
		}

		public Message() {
			time = DateTime.Now;
			device = "";
		}
	}
}
