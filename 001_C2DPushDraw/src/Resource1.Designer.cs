namespace C2DPushDraw
{
    /// <summary>
    /// Typed access to Resource1.resx.
    /// </summary>
    internal class Resource1
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("C2DPushDraw.src.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon WATERMARK
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("WATERMARK"); }
        }
    }
}
