/*
 * Strongly typed access to Properties/Resources.resx (manifest name
 * QuariRel.Properties.Resources.resources): the accept, close and question-mark images and the
 * Upgrade and CreateSP SQL scripts.
 */
using System.Drawing;
using System.Resources;

namespace QuariRel.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("QuariRel.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap accept_icon => (Bitmap)ResourceManager.GetObject("accept_icon", null);

        internal static Bitmap Button_Close_icon => (Bitmap)ResourceManager.GetObject("Button_Close_icon", null);

        internal static Bitmap QuestionMark => (Bitmap)ResourceManager.GetObject("QuestionMark", null);

        /// <summary>Creates the tables the module uses where they are missing.</summary>
        internal static string Upgrade => ResourceManager.GetString("Upgrade", null);

        /// <summary>Creates the stored procedures and functions the module calls.</summary>
        internal static string CreateSP => ResourceManager.GetString("CreateSP", null);
    }
}
