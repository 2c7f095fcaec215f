/*
 * Two void delegate types: one taking no arguments, one taking a single object.
 */
namespace Quest.Tuning.SQLSvr.Scanner
{
    internal delegate void delegate_GeneralProc();
    internal delegate void delegate_GeneralProcWithObject(object aObject);
}
