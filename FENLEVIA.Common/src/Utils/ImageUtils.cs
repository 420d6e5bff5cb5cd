/*
 * Converts images to and from byte arrays and base64 text by encoding through a MemoryStream, and
 * scales a bitmap onto a fixed canvas keeping its aspect ratio. All decoding goes through ToImage,
 * so decoded results are Bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace FENLEVIA.Common.Utils
{
    public static class ImageUtils
    {
        #region Image From&To

        public static Image ChangeFormat(this Image image, ImageFormat format)
        {
            // On a format match the same instance is returned; otherwise a new Bitmap is decoded
            // from re-encoded bytes and the original is not disposed.
            var result = image;
            if (image.RawFormat.Guid != format.Guid)
                result = image.ToByteArray(format).ToImage();
            return result;
        }

        public static byte[] ToByteArray(this Image image)
        {
            var result = image.ToByteArray(image.RawFormat);
            return result;
        }


        public static List<Image> Base64StringsToImages(IEnumerable<string> base64Strings)
        {
            var result = new List<Image>();
            // A null input gives an empty list, while any malformed string throws from
            // Convert.FromBase64String.
            if (base64Strings != null)
                result.AddRange(base64Strings.Select(image => Base64StringToImage(image)));
            return result;
        }

        public static Image Base64StringToImage(string base64String)
        {
            var imageBytes = Convert.FromBase64String(base64String);
            var result = imageBytes.ToImage();
            return result;
        }

        /// <summary>
        /// The Bitmap is built from a stream that is left open, as GDI+ generally expects
        /// that stream to stay open for the image's lifetime.
        /// </summary>
        public static Image ToImage(this byte[] imageBytes)
        {
            // The MemoryStream wraps the caller's array rather than copying it.
            var stream = new MemoryStream(imageBytes, 0, imageBytes.Length);
            return new Bitmap(stream);
        }

        public static string ToBase64String(this Image image, ImageFormat format)
        {
            var result = Convert.ToBase64String(image.ToByteArray(format));
            return result;
        }

        public static byte[] ToByteArray(this Image image, ImageFormat format)
        {
            using (var stream = new MemoryStream())
            {
                // ToArray copies the bytes out before the stream is disposed.
                image.Save(stream, format);
                return stream.ToArray();
            }
        }

        #endregion

        #region Image Scale

        /// <summary>
        /// The padding colour is black.
        /// </summary>
        public static Bitmap ScaleImage(this Bitmap image, int width, int height)
        {
            var result = image.ScaleImage(width, height, Color.Black);
            return result;
        }

        public static Bitmap ScaleImage(this Bitmap image, int width, int height, Color backgroundColor)
        {
            // Example: a 400x200 image into 100x100 gives a rate of min(0.25, 0.5) = 0.25 and is
            // drawn 100x50 at (0, 25), with background bands above and below.
            var newImage = new Bitmap(width, height);
            var graphics = Graphics.FromImage(newImage);

            //调整图片位置为中间
            double newImageRate = Math.Min((double)width / image.Width, (double)height / image.Height);
            int toWidth = Convert.ToInt32(image.Width * newImageRate), toHeight = Convert.ToInt32(image.Height * newImageRate);

            //fill in the background for New Image
            graphics.FillRectangle(new SolidBrush(backgroundColor), new Rectangle(0, 0, width, height));
            //保证图片缩放大小不变
            graphics.DrawImage(image, new Rectangle((width - toWidth) / 2, (height - toHeight) / 2, toWidth, toHeight), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

            return newImage;
        }

        #endregion
    }
}
