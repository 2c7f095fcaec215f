namespace Quest.Tuning.SQLSvr.Common
{
    /// <summary>
    /// How the plan view shows a plan: operators drawn as a graph, as a tree of operators with their properties, or the plan's own text.
    /// </summary>
    public enum PanlViewType
    {
        Graph,
        Tree,
        Raw
    }
}
