namespace TelreRo.Common.DAL
{
    /// <summary>
    /// How the program reaches its Firebird database: the embedded engine on a local file, or a
    /// Firebird server.
    /// </summary>
    public enum DatabaseType
    {
        FirebirdEmbedded,
        FirebirdServer
    }
}
