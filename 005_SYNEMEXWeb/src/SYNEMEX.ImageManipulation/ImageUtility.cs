using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace SYNEMEX.ImageManipulation
{
    public static class ImageUtility
    {
        /// <summary>
        /// Scales the image to fit within width x height, keeping its proportions, and returns it
        /// as JPEG. A null bound does not limit that side; images already within bounds keep their
        /// size. A seekable stream is read from its start.
        /// </summary>
        public static byte[] ResizeImage(Stream stream, int? width, int? height)
        {
            if (stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }
            using (Image source = Image.FromStream(stream))
            {
                double scale = 1.0;
                if (width.HasValue && source.Width > width.Value)
                {
                    scale = Math.Min(scale, (double)width.Value / source.Width);
                }
                if (height.HasValue && source.Height > height.Value)
                {
                    scale = Math.Min(scale, (double)height.Value / source.Height);
                }
                int newWidth = Math.Max(1, (int)Math.Round(source.Width * scale));
                int newHeight = Math.Max(1, (int)Math.Round(source.Height * scale));

                using (Bitmap resized = new Bitmap(newWidth, newHeight))
                {
                    using (Graphics graphics = Graphics.FromImage(resized))
                    {
                        graphics.Clear(Color.White);
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.DrawImage(source, 0, 0, newWidth, newHeight);
                    }
                    using (MemoryStream output = new MemoryStream())
                    {
                        resized.Save(output, ImageFormat.Jpeg);
                        return output.ToArray();
                    }
                }
            }
        }
    }
}
