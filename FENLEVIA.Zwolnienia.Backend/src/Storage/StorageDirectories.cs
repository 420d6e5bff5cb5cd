namespace FENLEVIA.Zwolnienia.Backend.Storage
{
    /// <summary>
    /// Folders under the storage path; each store adds a subfolder named after its model.
    /// </summary>
    internal static class StorageDirectories
    {
        internal const string Settings = "Settings";
        internal const string Users = "Users";
    }
}
