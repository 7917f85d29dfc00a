using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
using System.Drawing.Imaging;
using System.IO;
using PavoCardSDK;
using examPrint.util;
using examPrint.model;

namespace examPrint
{
    public partial class frmPrint : Form
    {
        /// <summary>
        /// Must be set before the form loads. If it is null, the grid stays empty and Start reports
        /// that there is nothing to print.
        /// </summary>
        public List<cardInfo> cardInfos { get; set; }
        /// <summary>
        /// 打印线程
        /// </summary>
        private Thread threadPrint;
        /// <summary>
        /// 打印机状态消息
        /// </summary>
        private string strPrinterStatus = string.Empty;
        /// <summary>
        /// 打印机型号
        /// </summary>
        private string printerName = string.Empty;
        /// <summary>
        /// 当前打印位置
        /// </summary>
        private int currPosition = 0;
        /// <summary>
        /// 全部打印数量
        /// </summary>
        private int sumCount = 0;
        /// <summary>
        /// 暂停标识
        /// </summary>
        private bool pauseFlag = false;
        /// <summary>
        /// 打印机故障标识
        /// </summary>
        private bool printerBug = false;
        /// <summary>
        /// 打印机线程关闭标识
        /// </summary>
        private bool threadCloseFlag = false;
        /// <summary>
        /// 平均每张证书用时（毫秒）
        /// </summary>
        private const double printSecond = 35.2 * 1000;
        /// <summary>
        /// 第二个listbox的水平滚动条
        /// </summary>
        private int listBoxWidth;
        private bool generatePrintFlag = false;
        private bool generatePrintEx = false;
        /// <summary>
        /// 线程中断标识
        /// </summary>
        private bool threadAbortFlag = false;

        public frmPrint()
        {
            InitializeComponent();
        }

        private void frmPrint_Load(object sender, EventArgs e)
        {
            if (cardInfos != null)
            {
                // This removes unselected entries from the list object the caller assigned, not
                // from a copy. The grid and sumCount then cover only selected cards.
                cardInfos.RemoveAll(item =>
                {
                    return !item.boolSelected;
                });
                // The grid rows follow the order of cardInfos. The print thread reads each card
                // back through Rows[j].DataBoundItem.
                dgvCardInfo.DataSource = new BindingList<cardInfo>(cardInfos);
                sumCount = cardInfos.Count;
                txtSumCount.Text = sumCount.ToString();
                txtRemainCount.Text = sumCount.ToString();
                txtTime.Text = formatLongToTimeStr(printSecond * sumCount);
                btnStart.Enabled = true;
            }
            rdoPrinter.Checked = true;
            initPrinter();
            // SelectedItem is set only when initPrinter found a matching printer. printerName
            // stays empty unless the status check passes, and Start refuses an empty printerName.
            if (cmbPrinter.SelectedItem != null && printHelper.checkPrintstatus(cmbPrinter.SelectedItem.ToString(), ref strPrinterStatus))
            {
                printerName = cmbPrinter.SelectedItem.ToString();
            }
            txtPrinterStatus.Text = strPrinterStatus;
            // Start is enabled even without cards. btnStart_Click rejects an empty grid.
            btnStart.Enabled = true;
            btnPause.Enabled = false;
        }

        private void rdoPrinter_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPrinter.Checked)
            {
                for (int i = 0; i < cmbPrinter.Items.Count; i++)
                {
                    // This compares only the first 9 characters, so any name starting with "HiTi
                    // CS-2" matches. The loop does not stop, so the last match in the list stays
                    // selected.
                    if (string.Compare(cmbPrinter.Items[i].ToString(), 0, "HiTi CS-2", 0, 9) == 0)
                    {
                        cmbPrinter.SelectedIndex = i;
                        if (printHelper.checkPrintstatus(cmbPrinter.SelectedItem.ToString(), ref strPrinterStatus))
                        {
                            printerName = cmbPrinter.SelectedItem.ToString();
                        }
                        txtPrinterStatus.Text = strPrinterStatus;
                    }
                }
            }
        }

        private void rdoUsb_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUsb.Checked)
            {
                txtUsb.Text = printHelper.getUsbPrinter();
                // When no USB printer name comes back, only the status text changes. printerName
                // keeps any value set earlier.
                if (txtUsb.Text.Trim() != "")
                {
                    if (printHelper.checkPrintstatus(txtUsb.Text.Trim(), ref strPrinterStatus))
                    {
                        printerName = txtUsb.Text.Trim();
                    }
                    txtPrinterStatus.Text = strPrinterStatus;
                }
                else
                {
                    txtPrinterStatus.Text = "未发现打印机";
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                //初始化准备工作
                threadAbortFlag = false;
                pauseFlag = false;
                lstInfo.Items.Clear();
                // This deletes only files directly under image/. Subfolders and their contents are
                // kept.
                deletePrintFile();
                //开始打印
                if (dgvCardInfo.Rows.Count == 0)
                {
                    MessageBox.Show("没有需要制证的信息！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (printerName == string.Empty)
                {
                    MessageBox.Show("请选择可用的打印机！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //初始化进度条
                pgbMakeCard.Visible = true;
                pgbMakeCard.Minimum = 1;
                pgbMakeCard.Maximum = sumCount + 1;
                // Minimum is 1 and Maximum is sumCount + 1, so each PerformStep moves one card.
                // Starting at currPosition + 1 keeps the progress from a resumed run. When
                // sumCount is 0, the minimum and maximum are both 1.
                pgbMakeCard.Value = currPosition + 1;
                pgbMakeCard.Step = 1;

                btnStart.Enabled = false;
                btnPause.Enabled = true;
                //启动线程
                threadPrint = new Thread(printCardThread);
                // As a background thread, it does not keep the process running once the
                // application exits.
                threadPrint.IsBackground = true;
                threadPrint.Start();

            }
            catch (Exception ex)
            {
                logHelper.info("[error]", "打印失败：" + ex.Message);
                MessageBox.Show("打印异常：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                btnStart.Enabled = true;
                btnPause.Enabled = false;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The pause loop polls once a second, and this sleep covers one poll. FormClosing,
            // raised by Close, does the actual wait for the thread.
            threadAbortFlag = true;
            Thread.Sleep(1000);
            Close();
        }

        private void frmPrint_FormClosing(object sender, FormClosingEventArgs e)
        {
            //等待打印线程结束后再关闭窗口
            threadAbortFlag = true;
            // A plain Join would block the UI thread while the worker is inside a synchronous
            // Invoke that needs that thread, so neither could proceed. Joining in 100 ms slices
            // and pumping messages in between lets those Invoke calls finish. The worker only
            // checks the abort flag before each card, so closing waits for the current card to
            // finish.
            while (threadPrint != null && !threadPrint.Join(100))
            {
                Application.DoEvents();
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            if (pauseFlag)
            {
                pauseFlag = false;
                lstInfo.Items.Add("打印恢复");
                btnPause.Text = "暂停";
            }
            else
            {
                pauseFlag = true;
                lstInfo.Items.Add("打印中断");
                btnPause.Text = "恢复";
            }
        }

        private void btnBreak_Click(object sender, EventArgs e)
        { 
        }
        /// <summary>
        /// 执行打印的线程
        /// </summary>
        private void printCardThread()
        {
            string errMsg = string.Empty;
            uint printerErrCode = 0;
            //开始生成素材
            displayMsg("打印准备中，请稍候...");
            imageGenHelper imgGenHelper = new imageGenHelper();

            imgGenHelper.s_fontPath = System.Windows.Forms.Application.StartupPath;
            imgGenHelper.s_imgPath = System.Windows.Forms.Application.StartupPath + "/image/";

            if (this.rdoNewCard.Checked)
            {
                imgGenHelper.s_cardType = 1;
            }
            else
            {
                imgGenHelper.s_cardType = 2;
            }

            try
            {
                // If generation fails, the image folder is emptied and generation is tried once
                // more. A second failure ends the thread with Start re-enabled.
                imgGenHelper.generateCertImg(cardInfos);
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", "生成素材错误" + ex.Message);
                logHelper.info("[info]", "重新生成");
                deletePrintFile();
                try
                {
                    imgGenHelper.generateCertImg(cardInfos);
                }
                catch (Exception ex2)
                {
                    logHelper.info("[error]", "生成素材错误" + ex2.Message);
                    displayMsg("生成打印素材时出现错误");
                    enableStartBtn();
                    disablePauseBtn();
                    return;
                }
            }
            //开始打印证书
            displayMsg("打印准备完成，开始打印");
            // The loop starts at currPosition, not 0. After a stop or a printer error, Start
            // resumes at the first card not yet done. currPosition goes back to 0 only after a
            // full run completes.
            for (int j = currPosition; j < dgvCardInfo.Rows.Count; j++)
            {
                // Pause is honoured only between cards, and a card already sent finishes. The
                // abort flag also ends the pause wait.
                while (pauseFlag && !threadAbortFlag)
                {
                    Thread.Sleep(1000);
                }
                if (threadAbortFlag)
                {
                    break;
                }
                cardInfo card = (cardInfo)dgvCardInfo.Rows[j].DataBoundItem;
                displayStudentName(card.name);
                displayCurrentDgv(j);
                Console.WriteLine("正在打印：" + card.name);
                displayMsg("正在打印：" + card.name + "[" + card.IDNumber + "]");

                string imgPath = System.Windows.Forms.Application.StartupPath + "/image/";
                Bitmap frontImage = null;
                Bitmap photoImage = null;
                Bitmap backImage = null;

                HITI_CARD_PRINT_PARAMETER param = new HITI_CARD_PRINT_PARAMETER();

                HITI_HEATING_ENERGY pulsePower = new HITI_HEATING_ENERGY();

                param.byOrientation = 2;

                Boolean printFlag = true;
                // Codes 1–3 and 10–12 print only the front, with the photo on FrontBGR and the
                // front image on FrontK. The second group also prints a back image on BackK. The
                // files are read from image/, named after IDNumber.
                if (card.personCode == "1" || card.personCode == "2" || card.personCode == "3" ||
                    card.personCode == "10" || card.personCode == "11" || card.personCode == "12")
                {
                    frontImage = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_front.bmp");
                    photoImage = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_photo.bmp");
                    param.FrontBGR = photoImage;
                    param.FrontK = frontImage;
                }
                else if (card.personCode == "4" || card.personCode == "5" || card.personCode == "6" ||
                    card.personCode == "7" || card.personCode == "8" || card.personCode == "9" ||
                    card.personCode == "13" || card.personCode == "14" || card.personCode == "17" ||
                    card.personCode == "19" || card.personCode == "21")
                {
                    frontImage = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_front.bmp");
                    photoImage = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_photo.bmp");
                    backImage = (Bitmap)Image.FromFile(imgPath + card.IDNumber + "_back.bmp");
                    param.FrontBGR = photoImage;
                    param.FrontK = frontImage;
                    param.BackK = backImage;
                }
                else
                {
                    displayMsg("系统暂不支持" + card.name + "所属人员类别的证书类型打印");
                    printFlag = false;
                }
                // An unsupported category still advances progress, remaining count and
                // currPosition, so a resumed run does not stop on it again. Its status is not set
                // to "已发".
                if (!printFlag)
                {
                    displayProgressStep();
                    displayRemainCount();
                    displayTime();
                    currPosition++;
                }
                else
                {
                    // A nonzero return counts as a failed print. If the status code is 0 or one of
                    // the two codes below, the loop waits and then retries the same card, because
                    // of the j-- further down. Any other code ends the thread without advancing
                    // currPosition, so the next Start begins with this card.
                    if (PavoApi.PAVO_PrintOneCard(printerName, param, pulsePower) != 0)
                    {
                        displayMsg(card.name + "证书打印失败");
                        if (frontImage != null) frontImage.Dispose();
                        if (photoImage != null) photoImage.Dispose();
                        if (backImage != null) backImage.Dispose();
                        PavoApi.PAVO_CheckPrinterStatus(printerName, ref printerErrCode);
                        if (printerErrCode > 0)
                        {
                            if (printerErrCode == 0x00080000 || printerErrCode == 0x00000002)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            else
                            {
                                displayMsg("打印机出现问题：" + printHelper.printerStatusInfo(string.Format("0x{0:X8}", printerErrCode)));
                                printerBug = true;
                                enableStartBtn();
                                disablePauseBtn();
                                return;
                            }
                        }
                        //打印失败，重新打印当前证书
                        j--;
                    }
                    else
                    {
                        param = null;
                        if (frontImage != null)
                        {
                            frontImage.Dispose();
                            frontImage = null;
                        }
                        if (photoImage != null)
                        {
                            photoImage.Dispose();
                            photoImage = null;
                        }
                        if (backImage != null)
                        {
                            backImage.Dispose();
                            backImage = null;
                        }

                        //上送发证数据
                        try
                        {
                            // An upload failure or exception is only logged. Printing continues
                            // and the card still counts as printed.
                            if (serverApiHelper.saveCardInfo(common.userCode, card.testCode, card.IDNumber, card.classCode, ref errMsg))
                            {
                                logHelper.info("[info]", card.name + "[" + card.IDNumber + "]发证数据上送成功");
                            }
                            else
                            {
                                logHelper.info("[warning]", card.name + "[" + card.IDNumber + "]发证数据上送失败：" + errMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            logHelper.info("[warning]", card.name + "[" + card.IDNumber + "]发证数据上送异常：" + ex.Message);
                        }

                        //等待打印机完成
                        bool printDone = false;
                        // Polls until the status reads 0, sleeping 1 s on either of the two listed
                        // codes. Any other code ends the thread before currPosition is advanced.
                        while (!printDone)
                        {
                            PavoApi.PAVO_CheckPrinterStatus(printerName, ref printerErrCode);
                            if (printerErrCode > 0)
                            {
                                if (printerErrCode == 0x00080000 || printerErrCode == 0x00000002)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                }
                                else
                                {
                                    displayMsg("打印机出现问题：" + printHelper.printerStatusInfo(string.Format("0x{0:X8}", printerErrCode)));
                                    enableStartBtn();
                                    disablePauseBtn();
                                    return;
                                }
                            }
                            else
                            {
                                displayMsg(card.name + "[" + card.IDNumber + "]证书打印完成");
                                //统计打印输出数量 显示当前余量
                                displayProgressStep();
                                displayRemainCount();
                                displayTime();
                                currPosition++;
                                card.status = "已发";
                                printDone = true;
                            }
                        }
                    }
                    // A 2 s gap follows every attempt, whether it succeeded or failed.
                    Thread.Sleep(2000);
                }
            }
            // On abort, the buttons and the position are left unchanged, since the form is
            // closing.
            if (threadAbortFlag)
            {
                logHelper.info("[info]", "打印线程中断");
                return;
            }
            MessageBox.Show("全部打印完成", "打印", MessageBoxButtons.OK, MessageBoxIcon.Information);
            enableStartBtn();
            disablePauseBtn();
            // Only a completed run resets the position. After an abort or an error, the position
            // is kept for the next Start.
            currPosition = 0;//初始化
        }
        /// <summary>
        /// 显示打印信息
        /// </summary>
        /// <param name="MSG"></param>
        private delegate void DispMSGDelegate(string MSG);

        private void displayMsg(string msg)
        {
            // The Invoke branch calls this method again on the UI thread and waits for it.
            // HorizontalExtent only grows, to fit the widest message seen so far.
            if (!lstInfo.InvokeRequired)
            {
                lstInfo.Items.Add(msg);

                Graphics g = lstInfo.CreateGraphics();
                int iWidth = (int)g.MeasureString(lstInfo.Items[lstInfo.Items.Count - 1].ToString(), lstInfo.Font).Width;
                g.Dispose();
                if (iWidth > listBoxWidth)
                {
                    listBoxWidth = iWidth;
                }
                lstInfo.HorizontalExtent = listBoxWidth;
                if (lstInfo.Items.Count > 0)
                {
                    // Scrolls so the newest message is visible.
                    lstInfo.TopIndex = lstInfo.Items.Count - 1;
                }
            }
            else//跨线程互相调用
            {
                DispMSGDelegate d = new DispMSGDelegate(displayMsg);
                this.lstInfo.Invoke(d, new object[] { msg });
            }
        }

        private delegate void DispProgressStep();

        private void displayProgressStep()
        {
            if (!pgbMakeCard.InvokeRequired)
            {
                pgbMakeCard.PerformStep();
            }
            else
            {
                DispProgressStep d = new DispProgressStep(displayProgressStep);
                pgbMakeCard.Invoke(d);
            }
        }

        private delegate void DispRemainCount();

        private void displayRemainCount()
        {
            if (!txtRemainCount.InvokeRequired)
            {
                // This runs before currPosition++, so the +1 counts the card just finished. For
                // example, with sumCount 5 and currPosition 0 after the first card, it shows 4.
                txtRemainCount.Text = (sumCount - (currPosition + 1)).ToString();
            }
            else
            {
                DispRemainCount d = new DispRemainCount(displayRemainCount);
                txtRemainCount.Invoke(d);
            }
        }

        private delegate void DispTime();

        private void displayTime()
        {
            if (!txtTime.InvokeRequired)
            {
                // The remaining count times 35.2 s. For example, 4 cards is 140800 ms, which
                // displays as "0小时2分钟21秒".
                txtTime.Text = formatLongToTimeStr(printSecond * Convert.ToDouble(txtRemainCount.Text));
            }
            else
            {
                DispTime d = new DispTime(displayTime);
                txtTime.Invoke(d);
            }
        }

        private delegate void DispStudentName(string name);

        private void displayStudentName(string name)
        {
            if (!txtCurrentCard.InvokeRequired)
            {
                txtCurrentCard.Text = name;
            }
            else
            {
                DispStudentName d = new DispStudentName(displayStudentName);
                txtCurrentCard.Invoke(d, name);
            }
        }

        private delegate void DispCurrentDgv(int position);

        private void displayCurrentDgv(int position)
        {
            if (!dgvCardInfo.InvokeRequired)
            {
                // Moving the binding position as well as the selection keeps the grid's current
                // row on the card being printed.
                dgvCardInfo.BindingContext[dgvCardInfo.DataSource].Position = position;
                dgvCardInfo.Rows[position].Selected = true;
            }
            else
            {
                DispCurrentDgv d = new DispCurrentDgv(displayCurrentDgv);
                dgvCardInfo.Invoke(d, position);
            }
        }

        private delegate void EnableStartBtn();

        private void enableStartBtn()
        {
            if (!btnStart.InvokeRequired)
            {
                btnStart.Enabled = true;
            }
            else
            {
                EnableStartBtn d = new EnableStartBtn(enableStartBtn);
                btnStart.Invoke(d);
            }
        }

        private delegate void DisablePauseBtn();

        private void disablePauseBtn()
        {
            if (!btnPause.InvokeRequired)
            {
                btnPause.Enabled = false;
            }
            else
            {
                DisablePauseBtn d = new DisablePauseBtn(disablePauseBtn);
                btnPause.Invoke(d);
            }
        }

        private void deletePrintFile()
        {
            string path = System.Windows.Forms.Application.StartupPath + "/image/";
            if (Directory.Exists(path))
            {
                string[] fileAndDir = Directory.GetFileSystemEntries(path);
                foreach (string entry in fileAndDir)
                {
                    if (File.Exists(entry))
                    {
                        File.Delete(entry);
                    }
                }
            }
        }
        /// <summary>
        /// 将毫秒数转换成字符串
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string formatLongToTimeStr(double time)
        {
            double hour = 0;
            double minute = 0;
            double second = 0;

            // Rounds to whole seconds before splitting. For example, 35200 ms becomes 35 s, and
            // 3600000 ms becomes 1 hour, 0 minutes and 0 seconds. Hours are not split further.
            second = Math.Round(time / 1000);

            if (second >= 60)
            {
                minute = Math.Floor(second / 60);
                second = second % 60;
            }
            if (minute >= 60)
            {
                hour = Math.Floor(minute / 60);
                minute = minute % 60;
            }
            return Convert.ToInt32(hour).ToString() + "小时" + Convert.ToInt32(minute).ToString() + "分钟" + Convert.ToInt32(second).ToString() +
                "秒";

        }

        private void initPrinter()
        {
            foreach (string fPrinterName in PrinterSettings.InstalledPrinters)
            {
                int i = cmbPrinter.Items.Add(fPrinterName);
                // A prefix match on the first 9 characters. If several printers match, the last
                // one is selected.
                if (string.Compare(fPrinterName, 0, "HiTi CS-2", 0, 9) == 0)
                {
                    cmbPrinter.SelectedIndex = i;
                }
            }
        }
    }
}
