/*
 * Stand-in for the 32-bit password server (PrinefenPass32.CLoggedUserServerClass), a sign-in
 * service of the CNC software that is not rebuilt. Login looks the typed password up in
 * Passwords.txt beside the running program, one line a level: <level>=<password>. A match becomes
 * the current level and is announced with SendPassword; anything else is refused and changes nothing.
 */
using System;
using System.IO;

namespace PrinefenPass32
{
	public class CLoggedUserServerClass
	{
		short level;

		public event Action<short> SendPassword;

		public short CurrentPasswordLevel
		{
			get { return level; }
		}

		public bool Login(string password)
		{
			foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Passwords.txt")))
			{
				int eq = line.IndexOf('=');
				if (eq > 0 && line.Substring(eq + 1) == password)
				{
					level = short.Parse(line.Substring(0, eq));
					if (SendPassword != null)
						SendPassword(level);
					return true;
				}
			}
			return false;
		}
	}
}
