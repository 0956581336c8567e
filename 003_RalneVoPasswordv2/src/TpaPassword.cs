/*
 * The password levels under their older name: all of it is PrinefenPassword's.
 */
namespace RalneVo.Password.v2
{
    public class TpaPassword : PrinefenPassword
    {
    }
}
