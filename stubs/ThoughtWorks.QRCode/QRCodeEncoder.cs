// Replacement for ThoughtWorks.QRCode's QRCodeEncoder, which the registry does not serve.
// Only the members examPrint calls; the encoding itself is handed on to the QRCoder package.
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { BYTE }

        public enum ERROR_CORRECTION { M = (int)QRCodeGenerator.ECCLevel.M }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        /// <summary>Pixels per module.</summary>
        public int QRCodeScale { get; set; }

        /// <summary>0 picks the smallest version that holds the text.</summary>
        public int QRCodeVersion { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        public Bitmap Encode(string content, Encoding encoding)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, (QRCodeGenerator.ECCLevel)QRCodeErrorCorrect,
                encoding.CodePage == Encoding.UTF8.CodePage, false, QRCodeGenerator.EciMode.Default, QRCodeVersion == 0 ? -1 : QRCodeVersion))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(QRCodeScale);
            }
        }
    }
}
