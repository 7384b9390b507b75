/*
 * Holds one captured fingerprint image with its target path and writes it to disk as a JPEG at a
 * fixed low quality, returning whether the target directory allowed the write.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace HamsterFingerprintReader
{
    internal class Fingerprint
    {
        private ImageCodecInfo _imageCodecInfo;
        private Encoder _encoder;
        private EncoderParameter _encoderParameter;
        private EncoderParameters _encoderParameters;

        public Image Image { get; set; }
        public string FilePath { get; set; }

        public Fingerprint()
        {
            // Starts with the shared save path as it stands at construction time.
            FilePath = FilePaths.GetInstance().SavePath;
        }

        public bool SaveImage()
        {
            // A bare file name such as fp.jpg has an empty directory part, which fails
            // Directory.Exists, so only paths inside an existing folder are written.
            if (!string.IsNullOrEmpty(FilePath)
                && Directory.Exists(Path.GetDirectoryName(FilePath)))
            {
                _imageCodecInfo = GetEncoderInfo("image/jpeg");

                _encoder = Encoder.Quality;

                _encoderParameters = new EncoderParameters(1);
                // Quality 25 on the 0 to 100 JPEG scale.
                _encoderParameter = new EncoderParameter(_encoder, 25L);
                _encoderParameters.Param[0] = _encoderParameter;

                Image.Save(FilePath, _imageCodecInfo, _encoderParameters);

                return true;
            }

            return false;
        }

        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int i;
            ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();

            for (i = 0; i < imageEncoders.Length; i++)
            {
                if (imageEncoders[i].MimeType == mimeType)
                    return imageEncoders[i];
            }
            // Null when no installed encoder has the requested MIME type.
            return null;
        }
    }
}
