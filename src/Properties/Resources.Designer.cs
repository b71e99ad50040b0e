namespace DBManager.Properties
{
    /// <summary>
    /// Classe de recursos fortemente tipada, para procurar cadeias localizadas, etc.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("DBManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap loading
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("loading"))); }
        }
    }
}
