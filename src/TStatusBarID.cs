/*
 * Zero-based values 0 to 2 naming First, Second and Third positions.
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    public enum TStatusBarID : int
    {
        First = 0,
        Second = 1,
        Third = 2
    }
}
