using System.Drawing;

namespace Common
{
    /// <summary>The product's branding texts.</summary>
    public class ResText
    {
        public string ProductName = "Security";
    }

    /// <summary>The product's branding: banner (a blank placeholder: the art is not in the repository) and texts.</summary>
    public static class ResData
    {
        public static Image GetBanner()
        {
            return new Bitmap(500, 116);
        }

        public static ResText GetResText()
        {
            return new ResText();
        }
    }
}
