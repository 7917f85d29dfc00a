// Stand-in for the HiTi card printer's SDK (PavoCardSDK), a device that is not on this machine.
// Only the members examPrint calls: the printer is always ready, one USB printer is listed,
// and a printed card's layers are kept as image files in printed/ beside the program.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;

namespace PavoCardSDK
{
    public class HITI_CARD_PRINT_PARAMETER
    {
        public byte byOrientation;
        public Bitmap FrontBGR;
        public Bitmap FrontK;
        public Bitmap BackK;
    }

    public class HITI_HEATING_ENERGY
    {
    }

    public static class PavoApi
    {
        private const string printerName = "HiTi CS-200e";
        private static int printedCount = 0;

        public static uint PAVO_CheckPrinterStatus(string printer, ref uint status)
        {
            status = 0;
            return 0;
        }

        public static uint PAVO_EnumUSBCardPrinters(byte[] printers, ref uint size)
        {
            byte[] names = Encoding.UTF8.GetBytes(printerName);
            if (printers != null)
            {
                Array.Copy(names, printers, Math.Min(names.Length, printers.Length));
            }
            size = (uint)names.Length;
            return 0;
        }

        public static uint PAVO_PrintOneCard(string printer, HITI_CARD_PRINT_PARAMETER param, HITI_HEATING_ENERGY energy)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");
            Directory.CreateDirectory(folder);
            string card = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref printedCount));
            if (param.FrontBGR != null) param.FrontBGR.Save(card + "_FrontBGR.png", ImageFormat.Png);
            if (param.FrontK != null) param.FrontK.Save(card + "_FrontK.png", ImageFormat.Png);
            if (param.BackK != null) param.BackK.Save(card + "_BackK.png", ImageFormat.Png);
            return 0;
        }
    }
}
