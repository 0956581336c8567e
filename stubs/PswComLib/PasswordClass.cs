/*
 * Stand-in for the password server of the 16-bit CNC software (PswComLib.PasswordClass), a sign-in
 * service that is not rebuilt: the same levels, password list and sign-in as the 32-bit one.
 */
namespace PswComLib
{
	public class PasswordClass : PrinefenPass32.CLoggedUserServerClass
	{
	}
}
