/*
 * Declares three enums whose members start at 1, so a default zero matches none.
 */
namespace Galvito.Import
{
    public enum Comer
    {
        NewOne = 1,
        Confused = 2
    }

    public enum Fault
    {
        NotString = 1,
        NotDouble = 2
    }

    public enum Replacer
    {
        Trimed = 1,
        WhiteSpace = 2
    }
}
