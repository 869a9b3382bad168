namespace NSEC.View.Collection2.Properties
{
    /// <summary>
    /// The assembly's strongly typed resources (Resources.resx); the original class is absent, this
    /// one holds the members the views read.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("NSEC.View.Collection2.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap noPolicy
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("noPolicy"); }
        }
    }
}
