/*
 * Writes a plain-text debug log of profile lists, but only when the DEBUG section's
 * ElabProfilesDll setting is nonzero. The constructor builds the log path from the report
 * directory and reads the flag once. Callers must call CreateFile before writing and CloseFile at
 * the end. When debugging is off, every method does nothing, and WriteString reports true.
 * SaveProfileList writes one line per profile and one line per line or arc element, with its X and
 * Y endpoints only.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using RalneVo.ClassLibraries;
using RalneVo.CadGeos.v2;

namespace RalneVo.ElabProfiles.v2
{
	/// <summary>
	/// Summary description for GestFileDebug.
	/// </summary>
	internal class GestFileDebug
	{
		#region COSTANTI
			private const string _FILENAME = "RalneVo.ElabProfiles.v2_DEBUG.txt";
		#endregion
		#region VARIABILI
			private bool _InDebug;
			private string _PathFileName;
			private StreamWriter _SWFile;
		#endregion
		#region PROPRIETA'
			internal bool InDebug {get{return _InDebug;}}
		#endregion
		#region COSTRUTTORI
			internal GestFileDebug()
			{
				_PathFileName = PrinefenIni.GetDirReport().Trim()+ "\\"+ _FILENAME;
				// A value of 0 leaves logging off; any other value turns it on for the life of
				// this object.
				_InDebug = PrinefenIni.GetIniLongInSection("DEBUG","ElabProfilesDll",0) == 0 ? false : true;

			}
		#endregion
		#region METODI INTERNAL
			internal void CreateFile()
			{
				// The StreamWriter path constructor creates the file or overwrites an existing
				// one, so each CreateFile starts an empty log.
				if ( _InDebug == true)
					_SWFile = new System.IO.StreamWriter(_PathFileName);
			}

			internal bool WriteString( string str)
			{
				if ( _InDebug == true)
				{
					StringBuilder sb = new StringBuilder();
					// If CreateFile was not called, _SWFile is null and the write throws; the
					// catch turns that into a false result.
					try
					{
						sb.Append(str);
						_SWFile.WriteLine(sb);
						return true;
					}
					catch
					{
						return false;
					}
				}
				return true;
			}

			internal void CloseFile()
			{
				if ( _InDebug == true)
				{
					if ( _SWFile != null)
						_SWFile.Close();
				}
			}
		#endregion
		#region METODI PUBLIC
			public bool SaveProfileList (List<SingleProfile> profiles)
			{
				// The results of WriteString are ignored here, so a failed write does not change
				// the return value.
				WriteString("Save profiles list");
				for ( int i = 0; i < profiles.Count; i++)
				{
					WriteString("Profile: " + i.ToString());
					ArrayList lst = profiles[i].ProfileElements;
					for ( int ii=0; ii < lst.Count; ii++)
					{
					if(lst[ii] is CAD_LINE3D)
					{
						CAD_LINE3D l = (CAD_LINE3D)lst[ii];		
						WriteString("Path:" + ii.ToString() + ". LINE. P1=(" +
							l.p1.x.ToString() + ";" + l.p1.y.ToString() + ")  P2=(" +	
							l.p2.x.ToString() + ";" + l.p2.y.ToString() + ")");
					}
					else
					{
						if(lst[ii] is CAD_ARC3D)
						{
							CAD_ARC3D a = (CAD_ARC3D)lst[ii];
							WriteString("Path:" + ii.ToString() + ". ARC. START=(" +
								a.sp.x.ToString() + ";" + a.sp.y.ToString() + ")  END=(" +	
								a.ep.x.ToString() + ";" + a.ep.y.ToString() + ")");
						}
						else
						{
							// An element that is neither a line nor an arc ends the dump at once,
							// and later elements and profiles are not written.
							return false;
						}
					}
					}
				}
				return true;
			}
		
		#endregion


	}
}
