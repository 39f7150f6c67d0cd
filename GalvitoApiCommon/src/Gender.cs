/*
 * Two values; by declaration order Female is 0 and Male is 1.
 */
namespace Galvito.Api.Common
{
    public enum Gender
    {
        Female,
        Male,
    }
}
