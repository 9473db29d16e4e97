namespace RENLEREN.SetupUI
{
    internal static class InstallInstance
    {
        /// <summary>
        /// The name of an app's instance: the base name, followed by the variation name when there
        /// is one, e.g. "Client" and "Teste" give "Client Teste".
        /// </summary>
        public static string CombineName(string baseName, string variationName)
        {
            if (string.IsNullOrWhiteSpace(variationName))
                return baseName;

            return baseName + " " + variationName.Trim();
        }
    }
}
