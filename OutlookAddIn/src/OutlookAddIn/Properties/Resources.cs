using System.Drawing;

namespace OutlookAddIn.Properties
{
    /// <summary>
    /// The add-in's images, embedded in its assembly.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// A blank placeholder of the picture box's size (133x100): the logo's art is missing.
        /// </summary>
        internal static Bitmap RenlavioLogo
        {
            get => new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("OutlookAddIn.Properties.RenlavioLogo.png"));
        }
    }
}
