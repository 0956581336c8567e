/*
 * Stand-in for the CNC application object (the host program that runs the machine and reports its
 * messages and errors), which the panel binds late by the ProgID Albatros.Application. The host is
 * not rebuilt: one application per process keeps its window state and the registered sinks, and
 * hands them the messages written into the folder that [cnctpa] MessageDir in RalneVo.ini names
 * (default: the TMP folder's CNC\). Each file *.msg there is read once, then deleted; it holds one
 * message a line:
 *   kind;add;module;task;code;numInfo;text
 * kind message, cycle or system (the sink's OnMessageEx, OnErrCycEx or OnErrSysEx); add 1 (show)
 * or 0 (remove); code an error number, or a device name with an optional :number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using RalneVo.ClassLibraries;

namespace CncApplication
{
	[ProgId("Albatros.Application")]
	public class Application
	{
		static readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
		static int lastId;
		static Timer reader;
		static bool visible;

		public bool Connected
		{
			get { return true; }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		/// <summary>Hides the window for 0, shows it for any other Win32 show code.</summary>
		public void Show(int nCmdShow)
		{
			visible = nCmdShow != 0;
		}

		/// <summary>Registers a sink for the callbacks; the result is its id for UnNotify.</summary>
		public int Notify(object sink)
		{
			lock (sinks)
			{
				sinks.Add(++lastId, sink);
				if (reader == null)
					reader = new Timer(ReadMessages, null, 200, Timeout.Infinite);
				return lastId;
			}
		}

		/// <summary>Unregisters a sink, given the sink itself or its id.</summary>
		public void UnNotify(object sinkOrId)
		{
			lock (sinks)
			{
				foreach (KeyValuePair<int, object> entry in new List<KeyValuePair<int, object>>(sinks))
					if (entry.Value == sinkOrId || sinkOrId.Equals(entry.Key))
						sinks.Remove(entry.Key);
			}
		}

		static void ReadMessages(object state)
		{
			List<object> targets;
			lock (sinks)
				targets = new List<object>(sinks.Values);
			string folder = PrinefenIni.GetIniStringInSection("cnctpa", "MessageDir", PrinefenIni.GetDirTmp() + "CNC\\");
			if (targets.Count > 0 && Directory.Exists(folder))
			{
				string[] files = Directory.GetFiles(folder, "*.msg");
				Array.Sort(files);
				foreach (string file in files)
				{
					string[] lines = File.ReadAllLines(file);
					File.Delete(file);
					foreach (string line in lines)
						foreach (object sink in targets)
							Call(sink, line.Split(new char[] { ';' }, 7));
				}
			}
			reader.Change(200, Timeout.Infinite);
		}

		static void Call(object sink, string[] f)
		{
			// A line that does not parse, or a sink that fails, is passed over: the host goes on.
			try
			{
				int number;
				object code = int.TryParse(f[4], out number) ? (object)number : f[4];
				string method = f[0] == "message" ? "OnMessageEx" : f[0] == "cycle" ? "OnErrCycEx" : f[0] == "system" ? "OnErrSysEx" : null;
				sink.GetType().InvokeMember(method, BindingFlags.InvokeMethod, null, sink,
					new object[] { DateTime.Now, f[1] == "1", short.Parse(f[2]), f[3], code, f[6], int.Parse(f[5]) });
			}
			catch (Exception)
			{
			}
		}
	}
}
