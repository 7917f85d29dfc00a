/*
 * Checks card making: the print dialog filled with ticked cards, its print thread's failure and
 * pause-then-back paths, the layers the image generator draws, one card sent to the printer SDK
 * and saved as issued, the status code texts, and the log file. Each test logs in as admin and
 * works in its own temporary image folder, which is deleted with its contents when the test ends.
 * The dialog tests pump the message loop themselves while the print thread runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using examPrint.model;
using examPrint.util;
using PavoCardSDK;
using Xunit;

namespace examPrint.Tests
{
    /// <summary>Making cards: the print dialog and the parts its print thread joins.</summary>
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps each test's folder separate, and the trailing slash is needed because
        /// file names are appended to this path by plain concatenation.
        /// </summary>
        private readonly string imgPath = Path.Combine(Path.GetTempPath(), "examPrint-" + Guid.NewGuid().ToString("N")) + "/";

        public PrintTests()
        {
            FormHelper.LoginAsAdmin();
            Directory.CreateDirectory(imgPath);
        }

        public void Dispose()
        {
            Directory.Delete(imgPath, true);
        }

        private imageGenHelper Generator(int cardType)
        {
            // Fonts are read from the test output folder; the tests use card types 1 and 2, and
            // only type 1 draws the national QR code.
            return new imageGenHelper { s_fontPath = AppDomain.CurrentDomain.BaseDirectory, s_imgPath = imgPath, s_cardType = cardType };
        }

        [Fact]
        public void DialogListsOnlyTheTickedPeopleOnTheHiTiPrinter()
        {
            // Ticking PX01's cards 0 and 3 should give a two-row dialog, with the count and time
            // boxes set for two cards.
            List<cardInfo> cards = FormHelper.CardsOf("PX01");
            cards[0].boolSelected = true;
            cards[3].boolSelected = true;
            using (frmPrint dialog = new frmPrint { cardInfos = cards })
            {
                Assert.Null(FormHelper.MessageOf(dialog.Show));
                Assert.Equal(2, FormHelper.Field<DataGridView>(dialog, "dgvCardInfo").Rows.Count);
                Assert.Equal("2", FormHelper.Field<TextBox>(dialog, "txtSumCount").Text);
                Assert.Equal("0小时1分钟10秒", FormHelper.Field<TextBox>(dialog, "txtTime").Text);
                // The printer combo shows the name the SDK enumerates, and status code 0 is read
                // as ready.
                Assert.Equal("HiTi CS-200e", FormHelper.Field<ComboBox>(dialog, "cmbPrinter").SelectedItem);
                Assert.Equal("打印机就绪", FormHelper.Field<TextBox>(dialog, "txtPrinterStatus").Text);

                // Checking USB fills txtUsb with the same enumerated name and reads the status
                // again.
                FormHelper.Field<RadioButton>(dialog, "rdoUsb").Checked = true;
                Assert.Equal("HiTi CS-200e", FormHelper.Field<TextBox>(dialog, "txtUsb").Text);
                Assert.Equal("打印机就绪", FormHelper.Field<TextBox>(dialog, "txtPrinterStatus").Text);
            }
        }

        /// <summary>Opens the dialog on PX02's people, all ticked, and clicks 开始.</summary>
        private static frmPrint StartPrinting(Action<List<cardInfo>> change)
        {
            // All of PX02's cards are ticked, then the callback can alter them before the dialog
            // receives the list, for example to break one card's photo.
            List<cardInfo> cards = FormHelper.CardsOf("PX02");
            cards.ForEach(c => c.boolSelected = true);
            change(cards);
            frmPrint dialog = new frmPrint { cardInfos = cards };
            // Show runs the dialog's load before the start handler runs; the caller gets the
            // running dialog back and must dispose it.
            dialog.Show();
            FormHelper.Handle(dialog, "btnStart_Click", EventArgs.Empty);
            return dialog;
        }

        /// <summary>Pumps the messages the print thread waits on, until the condition holds (30 s at most).</summary>
        private static void PumpUntil(Func<bool> done)
        {
            // 600 rounds of 50 ms cap the wait at about 30 seconds; if the condition never holds,
            // the loop just ends and the following assertions report the failure.
            for (int i = 0; i < 600 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void AFailedCardDrawingEndsTheRunAndLetsItStartAgain()
        {
            // A one-byte photo cannot be decoded as an image, so drawing the first card fails; the
            // run must then stop, log the error line, and set the buttons so that 开始 can be
            // pressed again.
            using (frmPrint dialog = StartPrinting(cards => cards[0].photoImgData = new byte[] { 0 }))
            {
                // The thread field is read after the start handler has set it; waiting until the
                // thread ends means the checks see the final button state.
                Thread thread = FormHelper.Field<Thread>(dialog, "threadPrint");
                PumpUntil(() => !thread.IsAlive);
                Assert.Contains("生成打印素材时出现错误", FormHelper.Field<ListBox>(dialog, "lstInfo").Items.Cast<string>());
                Assert.True(FormHelper.Field<Button>(dialog, "btnStart").Enabled);
                Assert.False(FormHelper.Field<Button>(dialog, "btnPause").Enabled);
            }
        }

        [Fact]
        public void BackWhilePausedEndsThePrintThreadBeforeTheDialogCloses()
        {
            // The print thread draws the cards with the font in the program's folder, into its image folder.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "image"));
            string font = Path.Combine(Application.StartupPath, "SourceHanSansCN-Normal.ttf");
            // Application.StartupPath can differ from the test assembly's base directory, so the
            // font is copied there only when it is missing.
            if (!File.Exists(font)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SourceHanSansCN-Normal.ttf"), font);

            using (frmPrint dialog = StartPrinting(cards => { }))
            {
                ListBox info = FormHelper.Field<ListBox>(dialog, "lstInfo");
                // Pausing right after the start lets preparation finish but no card print; the
                // test waits for the ready line before pressing back.
                FormHelper.Handle(dialog, "btnPause_Click", EventArgs.Empty);
                PumpUntil(() => info.Items.Contains("打印准备完成，开始打印"));
                FormHelper.Handle(dialog, "btnBack_Click", EventArgs.Empty);
                // btnBack_Click must not return until the print thread has ended, and no printing
                // line may have been written before that.
                Assert.False(FormHelper.Field<Thread>(dialog, "threadPrint").IsAlive);
                Assert.DoesNotContain(info.Items.Cast<string>(), m => m.StartsWith("正在打印"));
            }
        }

        [Fact]
        public void EachPersonTypeGetsItsLayersAndOnlySomeABack()
        {
            List<cardInfo> cards = FormHelper.CardsOf("PX01");
            // For every PX01 card, drawing type 1 writes a front layer and a photo layer named by
            // ID number; a back layer is written only for person codes 5, 9 and 22.
            Generator(1).generateCertImg(cards);
            foreach (cardInfo card in cards)
            {
                Assert.True(File.Exists(imgPath + card.IDNumber + "_front.bmp"), card.personCode);
                Assert.True(File.Exists(imgPath + card.IDNumber + "_photo.bmp"), card.personCode);
                Assert.Equal(new[] { "5", "9", "22" }.Contains(card.personCode), File.Exists(imgPath + card.IDNumber + "_back.bmp"));
            }
        }

        [Fact]
        public void NationalQrCodeIsDrawnOnlyOnANewCardOfAPersonWithField1()
        {
            // Exactly one PX01 card has field1 set; it is drawn as a type 1 card and as a type 2
            // card, and its QR area is sampled each time.
            cardInfo card = FormHelper.CardsOf("PX01").Single(c => c.field1 != "");
            Assert.True(DarkPixelsInQrArea(card, 1) > 0);
            Assert.Equal(0, DarkPixelsInQrArea(card, 2));
        }

        private int DarkPixelsInQrArea(cardInfo card, int cardType)
        {
            Generator(cardType).generateCertImg(new List<cardInfo> { card });
            // The using block disposes the Bitmap, which releases the lock GDI+ holds on the file
            // before the next drawing writes to the same path.
            using (Bitmap photo = new Bitmap(imgPath + card.IDNumber + "_photo.bmp"))
            {
                int dark = 0;
                // Every third pixel of the 210-by-210 square that starts at (740,395) is sampled,
                // and a brightness below 0.5 counts as dark; type 1 must have some dark pixels
                // there and type 2 none.
                for (int x = 740; x < 950; x += 3)
                    for (int y = 395; y < 605; y += 3)
                        if (photo.GetPixel(x, y).GetBrightness() < 0.5) dark++;
                return dark;
            }
        }

        [Fact]
        public void APrintedCardIsReportedIssued()
        {
            // 冯十二 of PX02 goes through the steps a print run uses: draw the layers, check that the
            // printer is ready, print, then save the card as issued.
            cardInfo card = FormHelper.CardsOf("PX02").Single(c => c.name == "冯十二");
            Generator(1).generateCertImg(new List<cardInfo> { card });
            string msg = string.Empty;
            Assert.True(printHelper.checkPrintstatus("HiTi CS-200e", ref msg));
            HITI_CARD_PRINT_PARAMETER param = new HITI_CARD_PRINT_PARAMETER();
            param.FrontK = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_front.bmp");
            param.FrontBGR = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_photo.bmp");
            param.BackK = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_back.bmp");
            // A return of 0 means success; the three layer images are disposed afterwards, which
            // releases their file locks so Dispose can delete the folder.
            Assert.Equal(0u, PavoApi.PAVO_PrintOneCard("HiTi CS-200e", param, new HITI_HEATING_ENERGY()));
            param.FrontK.Dispose();
            param.FrontBGR.Dispose();
            param.BackK.Dispose();

            // Saving identifies the card by user, test code, ID number and class, and a fresh
            // fetch must then show the card as issued.
            Assert.True(serverApiHelper.saveCardInfo(common.userCode, card.testCode, card.IDNumber, card.classCode, ref msg), msg);
            Assert.Equal("已制证", FormHelper.CardsOf("PX02").Single(c => c.name == "冯十二").status);
        }

        [Fact]
        public void PrinterStatusCodesReadAsText()
        {
            // Known status codes map to fixed texts; a code with no entry comes back unchanged as
            // the text.
            Assert.Equal("打印机就绪", printHelper.printerStatusInfo("0x00000000"));
            Assert.Equal("设备处于繁忙状态", printHelper.printerStatusInfo("0x00080000"));
            Assert.Equal("卡片需要排除", printHelper.printerStatusInfo("0x00000505"));
            Assert.Equal("0x12345678", printHelper.printerStatusInfo("0x12345678"));
        }

        [Fact]
        public void LogLinesLandInTheLogFolderBesideTheProgram()
        {
            string text = "test line " + Guid.NewGuid();
            // The GUID makes the line unique, so a match cannot come from an earlier run's entry
            // in the same day's file.
            logHelper.info(logHelper.LOG_LEVEL_INFO, text);
            DateTime now = DateTime.Now;
            // The file name uses the month and day without leading zeros, so the path is built
            // here the same way.
            string log = Path.Combine(Application.StartupPath, "log", "log_" + now.Year + "-" + now.Month + "-" + now.Day + ".log");
            Assert.Contains(File.ReadAllLines(log), line => line.StartsWith("[info]") && line.EndsWith(":" + text));
        }
    }
}
