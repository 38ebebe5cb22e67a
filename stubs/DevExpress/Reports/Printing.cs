// Stand-in for DevExpress, written from the program's calls: the printing value types the report
// designer code assigns. They only keep their values.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    // Values follow System.Drawing.ContentAlignment, as the designer's numeric casts expect.
    public enum TextAlignment
    {
        TopLeft = 1,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomRight = 1024
    }

    [System.Flags]
    public enum BorderSide
    {
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom
    }

    // Unset (0) prints "page of total"; DateTime prints the time of printing.
    public enum PageInfo
    {
        NumberOfTotal = 0,
        DateTime = 16
    }

    // Values follow System.Windows.Forms.PictureBoxSizeMode.
    public enum ImageSizeMode
    {
        StretchImage = 1,
        ZoomImage = 4
    }

    public struct PaddingInfo
    {
        private readonly int left, right, top, bottom;
        private readonly float dpi;

        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
            this.dpi = dpi;
        }
    }
}

namespace DevExpress.XtraPrinting.Drawing
{
    public class ImageSource
    {
        public ImageSource(Image image, bool autoDispose)
        {
            Image = image;
            this.autoDispose = autoDispose;
        }

        private readonly bool autoDispose;

        // imageType names the format ("img" for a raster picture); data is the picture in base64.
        public ImageSource(string imageType, string data)
        {
            Image = Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(data)));
        }

        public Image Image { get; }
    }

    public class Watermark
    {
    }
}

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.Utils.Controls
{
    public static class ImageHelper
    {
        // Reads the file into memory first, so the file is not kept locked by the image.
        public static Image LoadImageFromFileEx(string fileName)
        {
            return Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(fileName)));
        }
    }
}
