/*
 * Renders a string as a QR code bitmap, encoding its UTF-8 bytes with medium error correction at a
 * module scale of 4. Encoding failures are caught: a message box is shown and a blank 100×100
 * bitmap is returned instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;

namespace examPrint.util
{
    public class qrCodeHelper
    {
        /// <summary>
        /// 生成二维码
        /// </summary>
        public Bitmap CreateQRCode(string content)
        {
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            qrCodeEncoder.QRCodeScale = 4;
            qrCodeEncoder.QRCodeVersion = 0;
            qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            try
            {
                return qrCodeEncoder.Encode(content,System.Text.Encoding.UTF8);
            }
            catch (System.IndexOutOfRangeException)
            {
                MessageBox.Show("超出当前二维码版本的容量上限，请选择更高的二维码版本！", "系统提示");
                return new Bitmap(100,100);
            }
            catch (Exception)
            {
                MessageBox.Show("生成二维码出错！", "系统提示");
                return new Bitmap(100, 100);
            }
        }
    }
}
