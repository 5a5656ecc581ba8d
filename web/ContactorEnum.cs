/*
 * Integer enumeration with a single member, Verndor, whose value is 1.
 */
namespace Raltatix.Web
{
    public enum ContactorEnum : int
    {
        Verndor = 1,
    }
}
