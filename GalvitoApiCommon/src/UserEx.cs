/*
 * Subclass of UserPo that adds no members, so it behaves exactly like UserPo.
 */
namespace Galvito.Api.Common
{
    public class UserEx : UserPo
    {
    }
}
