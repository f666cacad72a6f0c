using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Common
{
    public enum MediaType
    {
        Other = 0,
        Image = 1,
        Audio = 2
    }

    /// <summary>
    /// Media files: their type by name, thumbnails, orientation and colour corrections.
    /// </summary>
    public static class Media
    {
        public const int ThumbSize = 128;
        public const int MiddleThumbSize = 640;
        private const int OrientationTag = 0x0112;

        private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".jpe", ".png", ".gif", ".bmp", ".tif", ".tiff", ".ico" };
        private static readonly string[] audioExtensions = { ".mid", ".midi", ".mod", ".mp3", ".mpa", ".flac", ".wma", ".ape", ".wav" };

        public static MediaType GetMediaType(string fileName)
        {
            string extension = Path.GetExtension(fileName ?? string.Empty).ToLower();
            if (imageExtensions.Contains(extension))
                return MediaType.Image;
            if (audioExtensions.Contains(extension))
                return MediaType.Audio;
            return MediaType.Other;
        }

        public static bool IsIconFile(string fileName)
        {
            return Path.GetExtension(fileName ?? string.Empty).ToLower() == ".ico";
        }

        /// <summary>
        /// A JPEG thumbnail of an image file, at most 128 pixels, or 640 for the bigger one; null
        /// for a file that is not an image or cannot be read.
        /// </summary>
        public static Stream GetThumbFromMediaFile(string fileName, bool bigger)
        {
            if (GetMediaType(fileName) != MediaType.Image)
                return null;
            try
            {
                using (Image image = LoadImage(fileName))
                using (Image thumb = Resize(image, FitInto(image.Size, bigger ? MiddleThumbSize : ThumbSize)))
                {
                    MemoryStream stream = new MemoryStream();
                    thumb.Save(stream, ImageFormat.Jpeg);
                    stream.Position = 0;
                    return stream;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Turns an image that its EXIF orientation marks as rotated or flipped upright and saves it
        /// as targetFile; null when there was nothing to turn.
        /// </summary>
        public static string NormalizeOrientation(string sourceFile, string targetFile)
        {
            if (GetMediaType(sourceFile) != MediaType.Image)
                return null;
            try
            {
                using (FileStream stream = File.OpenRead(sourceFile))
                using (Image image = Image.FromStream(stream))
                {
                    if (!image.PropertyIdList.Contains(OrientationTag))
                        return null;
                    RotateFlipType rotateFlip;
                    switch (image.GetPropertyItem(OrientationTag).Value[0])
                    {
                        case 2: rotateFlip = RotateFlipType.RotateNoneFlipX; break;
                        case 3: rotateFlip = RotateFlipType.Rotate180FlipNone; break;
                        case 4: rotateFlip = RotateFlipType.RotateNoneFlipY; break;
                        case 5: rotateFlip = RotateFlipType.Rotate90FlipX; break;
                        case 6: rotateFlip = RotateFlipType.Rotate90FlipNone; break;
                        case 7: rotateFlip = RotateFlipType.Rotate270FlipX; break;
                        case 8: rotateFlip = RotateFlipType.Rotate270FlipNone; break;
                        default: return null;
                    }
                    using (Bitmap upright = new Bitmap(image))
                    {
                        upright.RotateFlip(rotateFlip);
                        upright.Save(targetFile, image.RawFormat);
                    }
                    return targetFile;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A copy of the image with its brightness moved by brightness (0 keeps it), its contrast
        /// multiplied by contrast (1 keeps it) and its colour saturation raised by color (0 keeps it).
        /// </summary>
        public static Image ChangeBrightnessContrastColor(Bitmap source, float brightness, float contrast, float color)
        {
            const float red = 0.3086f, green = 0.6094f, blue = 0.0820f;
            float saturation = 1 + color * 3;
            float[][] matrix =
            {
                new float[] { contrast * ((1 - saturation) * red + saturation), contrast * (1 - saturation) * red, contrast * (1 - saturation) * red, 0, 0 },
                new float[] { contrast * (1 - saturation) * green, contrast * ((1 - saturation) * green + saturation), contrast * (1 - saturation) * green, 0, 0 },
                new float[] { contrast * (1 - saturation) * blue, contrast * (1 - saturation) * blue, contrast * ((1 - saturation) * blue + saturation), 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { brightness + (1 - contrast) / 2, brightness + (1 - contrast) / 2, brightness + (1 - contrast) / 2, 0, 1 }
            };
            Bitmap result = new Bitmap(source.Width, source.Height);
            using (Graphics graphics = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(new ColorMatrix(matrix));
                graphics.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        /// <summary>
        /// The size that keeps the aspect ratio and fits into a square of maxSide; a smaller image
        /// keeps its size.
        /// </summary>
        public static Size FitInto(Size size, int maxSide)
        {
            if (size.Width <= maxSide && size.Height <= maxSide)
                return size;
            double scale = (double)maxSide / Math.Max(size.Width, size.Height);
            return new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
        }

        public static Bitmap Resize(Image image, Size size)
        {
            Bitmap result = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }
            return result;
        }

        /// <summary>
        /// Loads an image without keeping its file open.
        /// </summary>
        public static Image LoadImage(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image);
        }
    }
}
