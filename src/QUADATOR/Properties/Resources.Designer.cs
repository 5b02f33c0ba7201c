namespace QUADATOR.Properties
{
    using System;


    /// <summary>
    /// Strongly typed access to the images in Resources.resx. The Excel and Word logos are blank
    /// placeholder images.
    /// </summary>
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QUADATOR.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Microsoft_Excel_2013_logo_svg
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Microsoft_Excel_2013_logo_svg")));
            }
        }

        internal static System.Drawing.Bitmap Microsoft_Word_2013_logo_svg
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Microsoft_Word_2013_logo_svg")));
            }
        }
    }
}
