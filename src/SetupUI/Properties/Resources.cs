using System.Drawing;
using System.IO;

namespace RENLEREN.SetupUI.Properties
{
    /// <summary>
    /// The images embedded from the Resources folder. The art is missing: they are blank
    /// placeholders of the right sizes.
    /// </summary>
    internal static class Resources
    {
        internal static Icon renleren_icon_blue_white => new Icon(Open("renleren_icon_blue_white.ico"));

        internal static Bitmap folder_16x16 => new Bitmap(Open("folder_16x16.png"));

        internal static Bitmap Add_16x16 => new Bitmap(Open("Add_16x16.png"));

        private static Stream Open(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream("RENLEREN.SetupUI.Resources." + name);
        }
    }
}
