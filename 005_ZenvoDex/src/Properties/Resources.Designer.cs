namespace ZenvoDex.Properties
{
  /// <summary>
  ///   Strongly typed access to the images of Resources.resx.
  /// </summary>
  internal class Resources
  {
    private static global::System.Resources.ResourceManager resourceMan;

    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new global::System.Resources.ResourceManager("ZenvoDex.Properties.Resources", typeof(Resources).Assembly);
        }
        return resourceMan;
      }
    }

    internal static System.Drawing.Bitmap Cancel_48x48
    {
      get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cancel_48x48"); }
    }
  }
}
