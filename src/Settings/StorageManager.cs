namespace Map.Settings
{
    using Windows.Storage;

    /// <summary>
    /// Keeps the favorites sync keys of the signed-in (authorized) accounts in the local settings,
    /// in the AuthorizedAccountSyncKeys container.
    /// </summary>
    public static class StorageManager
    {
        private const string AuthorizedAccountSyncKeysContainer = "AuthorizedAccountSyncKeys";

        /// <summary>
        /// Drops every stored sync key, so the next sync of each account starts afresh.
        /// </summary>
        public static void InvalidateAllAuthorizedAccountSyncKeys()
        {
            ApplicationDataContainer settings = ApplicationData.Current.LocalSettings;
            if (settings.Containers.ContainsKey(AuthorizedAccountSyncKeysContainer))
            {
                settings.DeleteContainer(AuthorizedAccountSyncKeysContainer);
            }
        }
    }
}
