namespace Projektmanagement.Properties
{
    /// <summary>
    /// The connection strings of Properties/Resources.resx, one for each SQL Server database.
    /// </summary>
    internal class Resources
    {
        private static readonly System.Resources.ResourceManager resourceManager =
            new System.Resources.ResourceManager("Projektmanagement.Properties.Resources", typeof(Resources).Assembly);

        internal static string connDispoDB
        {
            get { return resourceManager.GetString("connDispoDB"); }
        }

        internal static string connGlobaleDefinitionenDB
        {
            get { return resourceManager.GetString("connGlobaleDefinitionenDB"); }
        }

        internal static string connGroßobjektDB
        {
            get { return resourceManager.GetString("connGroßobjektDB"); }
        }
    }
}
