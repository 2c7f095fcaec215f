/*
 * Three-state lock flag stored as a short; Default (-1) is distinct from None (0).
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    public enum TScanLocked : short
    {
        Default = -1,
        None = 0,
        Locked = 1,
    }
}
