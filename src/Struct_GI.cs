namespace Quest.Tuning.SQLSvr.Scanner
{
    /// <summary>
    /// Jobs sent to index analysis, with the connection, database and user their statements are parsed under.
    /// </summary>
    public partial class Struct_GI
    {
        public Group Group;
        public string ConProfile;
        public string Database;
        public string User;
    }
}
