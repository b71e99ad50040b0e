// Stands in for the MicroIO library's resources, which can't be had. The maker's art is missing,
// so every icon and bitmap is a blank placeholder.
using System.Drawing;

namespace MicroIO.Resources
{
    public static class Resources
    {
        public static Icon GetIcon(string name)
        {
            using (Bitmap bitmap = GetBitmap(name))
                return Icon.FromHandle(bitmap.GetHicon());
        }

        public static Bitmap GetBitmap(string name)
        {
            return new Bitmap(16, 16);
        }
    }
}

namespace MicroIO.Strings
{
    public static class MioResources
    {
        public const string QuerContinuar = "Quer continuar?";
    }
}
