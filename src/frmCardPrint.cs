/*
 * Prints a batch of certificate cards. On load it keeps only the cardInfo records marked as
 * selected, binds them to the grid and picks a printer whose status check passes. Start runs
 * printCardThread on a worker thread, which walks the grid rows from currPosition and calls
 * makeCard for each one. makeCard chooses a layout by personCode, has a save method render front,
 * photo and sometimes back images into the image folder, reloads those files for the card SDK, and
 * then polls the printer until the card is done. The worker and the button handlers share
 * pauseFlag, printerBug, threadCloseFlag and currPosition, and the worker writes to controls
 * directly because the constructor turns off cross-thread checks.
 */
using examPrint.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace examPrint
{
    public partial class frmCardPrint : Form
    {
        /// <summary>
        /// The worker thread running printCardThread. It is null before the first Start and after
        /// Break or Back aborts it; after a run ends normally it still holds the finished thread
        /// until the next Start replaces it.
        /// </summary>
        private Thread threadPrint;
        /// <summary>
        /// Grid row index of the card being made. The worker advances it only after a card
        /// succeeds, so after Break the next Start begins again at the row that was not yet counted
        /// as done. The worker resets it to 0 when it leaves its loop.
        /// </summary>
        private int currPosition; //当前处理的数据位置
        /// <summary>
        /// Number of selected cards, set once in Load; it sets the progress bar range and is the
        /// base for the remaining-count arithmetic in makeCard.
        /// </summary>
        private int sumCount;
        /// <summary>
        /// Set and cleared by btnPause_Click around Suspend and Resume, and also cleared by
        /// btnStart_Click; the worker checks it at the start of each row.
        /// </summary>
        private bool pauseFlag = false; //卡制作是否暂停
        /// <summary>
        /// Set by makeCard when the printer reports an error status or an exception reaches its
        /// catch block; the worker stops at the first card that sets it and does not show the
        /// completion message.
        /// </summary>
        private bool printerBug = false;//打印机是否故障
        /// <summary>
        /// Set true as the last step of printCardThread, so the next Start knows the stored thread
        /// reference has finished and must be replaced by a new thread.
        /// </summary>
        private bool threadCloseFlag = false;//打印子线程是否关闭
        /// <summary>
        /// Assigned by the caller before the form is shown. Load removes unselected entries from
        /// this same list object, so the caller's list loses them too.
        /// </summary>
        public List<examPrint.model.cardInfo> cardInfos { get; set; }
        /// <summary>
        /// Buffer passed by ref to printHelper.checkPrintstatus, which fills it with a status text;
        /// each caller then copies it into txtPrinterStatus.
        /// </summary>
        private string strPrinterStatus = string.Empty;
        /// <summary>
        /// The value is in milliseconds per card despite the name; formatLongToTimeStr divides by
        /// 1000 before splitting it into hours, minutes and seconds.
        /// </summary>
        private const double printSecond = 35200d;  // 每张卡打印35.2秒
        /// <summary>
        /// Printer name passed to the SDK print and status calls. It stays empty until some
        /// checkPrintstatus call returns true, and a later failed check leaves the previous name
        /// unchanged.
        /// </summary>
        private string printerName = string.Empty;

        public frmCardPrint()
        {
            InitializeComponent();
            // Turns off WinForms' cross-thread access check for the whole application, which is
            // what lets printCardThread and makeCard set text boxes, list items, grid selection
            // and button states from the worker thread without an InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void frmCardPrint_Load(object sender, EventArgs e)
        {
            // Every action button except Back starts disabled; Start is enabled below only when a
            // card list was supplied.
            btnStart.Enabled = false;
            btnBreak.Enabled = false;
            btnPause.Enabled = false;
            btnBack.Enabled = true;
            //待制证信息
            if (cardInfos != null)
            {
                //将是否先择字段为false的数据去掉
                cardInfos.RemoveAll(item => { return !item.boolSelected; });
                // Binding through a BindingList makes each row's DataBoundItem the cardInfo object
                // itself, which printCardThread casts back and makeCard updates after printing.
                dgvCardInfo.DataSource = new BindingList<examPrint.model.cardInfo>(cardInfos);
                //统计数量
                sumCount = cardInfos.Count;
                txtSumCount.Text = sumCount.ToString();
                txtRemainCount.Text = sumCount.ToString();
                // Example: three cards give 35200 × 3 = 105600 ms, which is shown as 0小时1分钟46秒.
                txtTime.Text = formatLongToTimeStr(printSecond * sumCount);
                btnStart.Enabled = true;
            }
            // Setting Checked here raises rdoPrinter_CheckedChanged, but the printer combo box is
            // still empty at this point, so that handler selects nothing; initPrinter on the next
            // line fills and selects it.
            rdoPrinter.Checked = true;
            initPrinter();
            // With no matching printer SelectedItem stays null and the status check is skipped, so
            // printerName stays empty and the status box shows the empty buffer.
            if (cmbPrinter.SelectedItem != null && printHelper.checkPrintstatus(cmbPrinter.SelectedItem.ToString(), ref strPrinterStatus))
            {
                printerName = cmbPrinter.SelectedItem.ToString();
            }
            txtPrinterStatus.Text = strPrinterStatus;
        }

        /// <summary>
        /// Adds every installed printer to the combo box and selects the entry whose name starts
        /// with the model prefix checked in the loop.
        /// </summary>
        private void initPrinter()
        {
            foreach (String s in PrinterSettings.InstalledPrinters)
            {
                int i = cmbPrinter.Items.Add(s);
                // Compares only the first 9 characters, case-sensitively; a name shorter than 9
                // characters never matches, and when several printers share the prefix the last
                // one added stays selected.
                if (string.Compare(s, 0, "HiTi CS-2", 0, 9) == 0)
                {
                    cmbPrinter.SelectedIndex = i;
                }
            }

        }

        /// <summary>
        /// When the brand option becomes checked, re-selects each combo entry that matches the
        /// prefix and rechecks its status; with no match nothing changes, including a printerName
        /// set earlier from the USB option.
        /// </summary>
        private void rdoPrinter_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPrinter.Checked == true)
            {
                for (int i = 0; i < cmbPrinter.Items.Count; i++)
                {
                    if (string.Compare(cmbPrinter.Items[i].ToString(), 0, "HiTi CS-2", 0, 9) == 0)
                    {
                        cmbPrinter.SelectedIndex = i;
                        // printerName is replaced only when the status check succeeds; the status
                        // text is shown either way so a failing printer still reports why.
                        if (printHelper.checkPrintstatus(cmbPrinter.SelectedItem.ToString(), ref strPrinterStatus))
                        {
                            printerName = cmbPrinter.SelectedItem.ToString();
                        }
                        txtPrinterStatus.Text = strPrinterStatus;
                    }
                }
            }
        }

        /// <summary>
        /// When the USB option becomes checked, asks printHelper for a USB printer name and adopts
        /// it as printerName if its status check passes.
        /// </summary>
        private void rdoUsb_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUsb.Checked == true)
            {
                txtUsb.Text = printHelper.getUsbPrinter();
                // A blank name means no USB printer was found; the status box then shows the
                // not-found text and printerName keeps whatever value it already had.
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

        /// <summary>
        /// Clears old material files, sizes the progress bar, then either continues the existing
        /// worker or starts a new one.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Empties the image folder so files written for an earlier card with the same ID
            // number cannot be reloaded by Image.FromFile in makeCard.
            deletePrintFile(Application.StartupPath + "\\image\\");
            if (dgvCardInfo.Rows.Count == 0)
            {
                MessageBox.Show("没有需要制证的信息！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            pgbMakeCard.Visible = true;
            // The range runs from 1 to sumCount + 1 so each printed card's PerformStep moves one
            // unit: for 3 cards the bar goes 1, 2, 3, 4. After a Break it starts at currPosition +
            // 1, matching the cards already printed.
            pgbMakeCard.Minimum = 1;
            pgbMakeCard.Maximum = sumCount + 1;
            pgbMakeCard.Value = currPosition + 1; ;
            //设置每一步长
            pgbMakeCard.Step = 1;
            // threadCloseFlag is true only after a worker has run to its end; its reference is
            // then dropped so the branch below creates a fresh thread instead of treating the dead
            // one as running.
            if (threadCloseFlag)   // 如果打印线程结束了，那么线程实例清空，可重新开始新线程
            {
                if (threadPrint != null)
                {
                    threadPrint.Abort();
                    threadPrint = null;
                }
                threadCloseFlag = false;
            }
            //创建多线程
            if (threadPrint != null)
            {
                // A worker already exists, so no second thread is started; clearing pauseFlag lets
                // a worker waiting in its polling loop continue within about 2 seconds.
                pauseFlag = false;
            }
            else
            {
                // A new run starts with printerBug cleared; otherwise a failure from the previous
                // run would make the new loop stop right after its first card.
                printerBug = false;
                threadPrint = new Thread(printCardThread);
                // The thread keeps default settings, so it is a foreground thread and keeps the
                // process alive until it ends or is aborted.
                threadPrint.Start();
            }
            //处理界面按钮状态
            btnStart.Enabled = false;
            // While printing only Break and Pause are usable; Back stays disabled until the worker
            // or Break re-enables it.
            btnBreak.Enabled = true;
            btnPause.Enabled = true;
            btnBack.Enabled = false;
        }

        /// <summary>
        /// Worker body: prints rows from currPosition to the end of the grid one at a time, waits 2
        /// seconds between cards, and stops early when makeCard sets printerBug.
        /// </summary>
        private void printCardThread()
        {
            // Rows.Count is read on each pass; because Load removed unselected items, every bound
            // row is a card to print.
            for (int i = currPosition; i < dgvCardInfo.Rows.Count; i++)
            {
                //判断是否暂停
                if (pauseFlag == true)
                {
                    lstInfo.Items.Add("打印暂停");
                    setListDisPlay(lstInfo);
                    // Polls every 2 seconds while the flag stays set. This path runs when the flag
                    // is already true at a row boundary, for example just after a Resume and
                    // before btnPause_Click has cleared it.
                    while (pauseFlag == true)
                    {
                        Thread.Sleep(2000);
                    }
                }
                //从数据源获取信息【界面上的被选中的行数据】
                examPrint.model.cardInfo currCardInfo = (examPrint.model.cardInfo)this.dgvCardInfo.Rows[i].DataBoundItem;
                //显示当前信息
                txtCurrentCard.Text = currCardInfo.name;
                dgvCardInfo.BindingContext[dgvCardInfo.DataSource].Position = i; //这个才是让数据绑定位置更新的关键【dgv是上面显示制卡人员的dataGridview控件】
                dgvCardInfo.Rows[i].Selected = true;//选中dgv中的当前行
                //根据人员信息生成证件素材
                makeCard(currCardInfo, lstInfo);
                //判断制卡状态
                if (printerBug == true)
                {
                    // Leaving here skips the increment and the 2-second gap; the completion
                    // message is then skipped below.
                    break;
                }
                else
                {
                    // Advanced before the sleep, so a Break during the 2-second gap resumes at the
                    // next row instead of printing this card again.
                    currPosition++;
                    Thread.Sleep(2000);
                }
            }
            // Rows with an unsupported person code do not set printerBug, so this message also
            // appears when some rows were skipped.
            if (printerBug == false)
            {
                MessageBox.Show("全部打印完成", "打印", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Restores the idle button states from the worker thread, which works only because
            // cross-thread checks are disabled.
            btnStart.Enabled = true;
            btnBreak.Enabled = false;
            btnPause.Enabled = false;
            btnBack.Enabled = true;
            //打印结束后要重头再打印，所以当前位置变量重置
            currPosition = 0;
            //标志位设为true，下次可重新生成打印线程
            threadCloseFlag = true;
        }

        /// <summary>
        /// 卡制作方法（生成证件素材并检查打印机状态）
        /// </summary>
        /// <param name="currCardInfo">卡信息</param>
        /// <param name="listBox">信息显示列表</param>
        private void makeCard(examPrint.model.cardInfo currCardInfo, ListBox listBox)
        {
            string frontBmpPath = string.Empty;
            // Filled by PAVO_CheckPrinterStatus while polling; 0 is taken to mean the card is
            // finished.
            uint status = 0;
            // The bitmaps are declared outside the try so the catch block can dispose whichever
            // ones were loaded before a failure; a bitmap loaded by Image.FromFile keeps its file
            // locked until it is disposed.
            Bitmap frontBmp = null;
            Bitmap photoBmp = null;
            Bitmap backBmp = null;
            try
            {
                //设置打印参数
                PavoCardSDK.HITI_CARD_PRINT_PARAMETER printParameter = new PavoCardSDK.HITI_CARD_PRINT_PARAMETER();
                PavoCardSDK.HITI_HEATING_ENERGY heatEnergy = new PavoCardSDK.HITI_HEATING_ENERGY();
                // The same orientation value is sent to the SDK for every layout.
                printParameter.byOrientation = 2;
                //是否支持该人员类别打印
                bool supportFlag = true;
                // personCode selects the renderer and which layers are sent; any code not listed
                // goes to the default branch and the card is skipped without printing.
                switch (currCardInfo.personCode)
                {
                    case "5": //本单位职工
                    case "14":
                        // Writes _front.bmp, _photo.bmp and _back.bmp under the card's ID number
                        // in the image folder; the three files are then read back from disk for
                        // the SDK.
                        saveBzzBmp(currCardInfo);
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        backBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_back.bmp");
                        // FrontBGR receives the layer with the photo and QR code, FrontK the black
                        // text layer and BackK the back-side layer; the same pattern is used in
                        // every branch.
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        printParameter.BackK = backBmp;
                        break;
                    case "1": //农民工
                    case "2": //外来务工人员
                        // This layout's save method writes no back file, so backBmp stays null and
                        // BackK is left unset.
                        saveAgryBmp(currCardInfo);
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        break;
                    case "13": //其他从业人员
                    case "4": //全国其他从业人员
                        // Same three layers as the codes 5 and 14 branch, with a different front
                        // layout.
                        saveQtcyryBmp(currCardInfo);
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        backBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_back.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        printParameter.BackK = backBmp;
                        break;
                    case "9": //安全培训教师
                        // Front and photo layers only.
                        saveAqpxjsBmp(currCardInfo);
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        break;
                    case "17": //外聘特种作业教师
                    case "6": //外聘教师
                        // Front, photo and back layers; the front comes from generateWzjsryBmp.
                        saveWzjsryBmp(currCardInfo);
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        backBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_back.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        printParameter.BackK = backBmp;
                        break;
                    case "10": //特种作业人员
                    case "11": //特种作业生产经营人员
                        // Front and photo layers only; this front layout also draws re-education
                        // dates when they are present.
                        saveLtagryBmp(currCardInfo);//生成图片素材
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        break;
                    case "12": //特种设备作业人员
                        // Front and photo layers only; this front layout adds the operation item
                        // and the recheck date.
                        saveLttzBmp(currCardInfo);//生成图片素材
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        break;
                    case "7": //一般作业
                        // Front, photo and back layers; the front comes from generateKgFrontBmp.
                        saveKgBmp(currCardInfo);//生成图片素材
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        backBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_back.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        printParameter.BackK = backBmp;
                        break;
                    case "8": //特种作业
                        saveKpyBmp(currCardInfo);//生成图片素材
                        // The front is read as _front.jpg because generateKpyFrontBmp is the only
                        // renderer that saves JPEG; the photo and back layers are bitmaps as in
                        // the other branches.
                        frontBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.jpg");
                        photoBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp");
                        backBmp = (Bitmap)Image.FromFile(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_back.bmp");
                        printParameter.FrontBGR = photoBmp;
                        printParameter.FrontK = frontBmp;
                        printParameter.BackK = backBmp;
                        break;
                    default:
                        // The message goes to the listBox parameter while the scroll uses the
                        // lstInfo field; both are the same control when called from
                        // printCardThread.
                        listBox.Items.Add("系统暂不支持" + currCardInfo.name + "所属人员类别的证书类型打印");
                        setListDisPlay(lstInfo);
                        supportFlag = false;
                        break;
                }
                // An unsupported card still counts as consumed: remaining count and time are
                // recomputed, but the progress bar is not stepped and printerBug stays false, so
                // the loop moves to the next row.
                if (!supportFlag)
                {
                    //剩余数量
                    txtRemainCount.Text = (sumCount - (currPosition + 1)).ToString();
                    //剩余时间
                    txtTime.Text = formatLongToTimeStr(printSecond * Convert.ToDouble(txtRemainCount.Text));
                    return;
                }
                //打印证书
                if (PavoCardSDK.PavoApi.PAVO_PrintOneCard(printerName, printParameter, heatEnergy) != 0)
                {
                    // A non-zero result from PAVO_PrintOneCard becomes an exception so the catch
                    // below shows it, logs it and sets printerBug.
                    throw new Exception(currCardInfo.name + "证书打印失败");
                }
                //销毁素材图片
                printParameter = null;
                // The bitmaps are released right after the card is submitted, before status
                // polling, which frees the file locks so the next Start can delete the material
                // files.
                if (frontBmp != null)
                {
                    frontBmp.Dispose();
                    frontBmp = null;
                }
                if (photoBmp != null)
                {
                    photoBmp.Dispose();
                    photoBmp = null;
                }
                if (backBmp != null)
                {
                    backBmp.Dispose();
                    backBmp = null;
                }
                // Polls until the SDK reports status 0, sleeping 1 second between polls for the
                // two codes treated as waits.
                bool finished = false;
                while (!finished)
                {
                    //判断是否打印完成
                    PavoCardSDK.PavoApi.PAVO_CheckPrinterStatus(printerName, ref status);
                    // Any non-zero status other than the two codes singled out below ends this
                    // card with printerBug set.
                    if (status > 0)
                    {
                        //不是物料不足的情况下
                        if (status != 524288u && status != 2u)
                        {
                            // The status is passed to printerStatusInfo as zero-padded upper-case
                            // hex: a status of 255 becomes "0x000000FF".
                            listBox.Items.Add("打印机出现问题：" + printHelper.printerStatusInfo(string.Format("0x{0:X8}", status)));
                            setListDisPlay(lstInfo);
                            // Returning with printerBug set makes printCardThread break out
                            // without advancing currPosition.
                            printerBug = true;
                            return;
                        }
                        else
                        {
                            // For these two codes the loop keeps polling once a second with no
                            // upper limit until the status changes.
                            Thread.Sleep(1000);//说明物料不足，等待物料充足
                        }
                    }
                    else
                    {
                        listBox.Items.Add(currCardInfo.name + "证书打印完成");
                        setListDisPlay(lstInfo);

                        // Step size is 1, matching the range set in btnStart_Click. Example for
                        // the following lines: with sumCount 5 and currPosition 0, remaining shows
                        // 4 and time 4 × 35200 ms = 140.8 s, rounded to 141 s and shown as
                        // 0小时2分钟21秒.
                        pgbMakeCard.PerformStep();//进度条前进一步
                        //剩余数量
                        txtRemainCount.Text = (sumCount - (currPosition + 1)).ToString();
                        //剩余时间
                        txtTime.Text = formatLongToTimeStr(printSecond * Convert.ToDouble(txtRemainCount.Text));
                        currCardInfo.status = "已发"; //打印完成后，将状态改为“已发”，为了在打印过程中关闭，再次打印时可以排除相同的数据这样不会造成重复打印
                        finished = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown from the worker thread, so the loop waits until the box is dismissed; the
                // text is the message of whichever step failed, such as a renderer's wrapped
                // exception.
                MessageBox.Show(ex.Message, "打印错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logHelper.info("[warning]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]打印出现问题：" + ex.Message);
                // Stops the batch at this card; printCardThread then breaks out and skips its
                // completion message.
                printerBug = true;
                // Releases any material bitmaps loaded before the failure, so their files are
                // unlocked before the next Start tries to delete them.
                if (frontBmp != null) frontBmp.Dispose();
                if (photoBmp != null) photoBmp.Dispose();
                if (backBmp != null) backBmp.Dispose();
            }
        }

        /// <summary>
        /// Toggles between suspending and resuming the worker with Thread.Suspend and
        /// Thread.Resume, keeping pauseFlag, the button caption and Start's enabled state in step.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (threadPrint != null)
            {
                // This chain only writes a diagnostic line to the console; it compares with ==, so
                // a combined state such as WaitSleepJoin together with SuspendRequested falls
                // through to UnKnown.
                if (threadPrint.ThreadState == System.Threading.ThreadState.Running)
                {
                    Console.WriteLine("线程已启动且尚未停止");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.StopRequested)
                {
                    Console.WriteLine("正在请求线程停止");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.SuspendRequested)
                {
                    Console.WriteLine("正在请求线程挂起");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.Background)
                {
                    Console.WriteLine("线程正作为后台线程执行（相对于前台线程而言）");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    Console.WriteLine("尚未对线程调用 System.Threading.Thread.Start 方法");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    Console.WriteLine("线程已停止");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                {
                    Console.WriteLine("线程已被阻止");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.Suspended)
                {
                    Console.WriteLine("线程已挂起");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.AbortRequested)
                {
                    Console.WriteLine("已对线程调用了 System.Threading.Thread.Abort(System.Object) 方法，但线程尚未收到试图终止它的挂起的 System.Threading.ThreadAbortException");
                }
                else if (threadPrint.ThreadState == System.Threading.ThreadState.Aborted)
                {
                    Console.WriteLine("线程状态包括 System.Threading.ThreadState.AbortRequested 并且该线程现在已死，但其状态尚未更改为 System.Threading.ThreadState.Stopped");
                }
                else
                {
                    Console.WriteLine("UnKnown");
                }
                Console.WriteLine("线程状态：" + pauseFlag.ToString());
                // pauseFlag true means the previous click suspended the worker; it is resumed only
                // if the thread still shows a suspend bit, otherwise the click does nothing.
                if (pauseFlag == true)  //恢复状态
                {
                    // ThreadState is a flags value, so the bitwise test finds SuspendRequested or
                    // Suspended even when combined with other bits such as WaitSleepJoin.
                    if ((threadPrint.ThreadState & (System.Threading.ThreadState.SuspendRequested | System.Threading.ThreadState.Suspended)) != 0)
                    {
                        Console.WriteLine("恢复");
                        // Resume happens before pauseFlag is cleared, so the worker can briefly
                        // see the flag still set and enter its 2-second polling wait.
                        threadPrint.Resume();
                        btnPause.Text = "暂停";
                        pauseFlag = false;
                    }
                }
                else //暂停状态
                {
                    // Only a live thread that is not already suspended is suspended; a finished
                    // worker leaves the click without effect.
                    if (threadPrint.IsAlive && (threadPrint.ThreadState & (System.Threading.ThreadState.SuspendRequested | System.Threading.ThreadState.Suspended)) == 0)
                    {
                        Console.WriteLine("暂停");
                        // Suspend stops the worker wherever it is, which can be in the middle of a
                        // card, including the printer status polling.
                        threadPrint.Suspend();
                        pauseFlag = true;
                        btnPause.Enabled = true;
                        btnPause.Text = "恢复";
                        // Start stays disabled while paused, so resuming goes through this same
                        // button.
                        btnStart.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Aborts the worker and returns the buttons to idle without touching currPosition, so the
        /// next Start creates a new thread that begins at the row not yet counted as done.
        /// </summary>
        private void btnBreak_Click(object sender, EventArgs e)
        {
            if (threadPrint != null)
            {
                // The ThreadAbortException raised in the worker is also caught by makeCard's catch
                // block if the worker is inside that method, which shows its error box and sets
                // printerBug before the abort continues outward.
                threadPrint.Abort();
                threadPrint = null;
            }
            btnStart.Enabled = true;
            btnBreak.Enabled = false;
            btnPause.Enabled = false;
            btnBack.Enabled = true;
        }

        #region 图片素材生成函数
        /// <summary>
        /// Renders the three material files for code 7: the front text layer, the photo and QR
        /// layer, and the back layer carrying the authority text. Every save method writes into the
        /// image folder under Application.StartupPath and must finish before makeCard reads the
        /// files back.
        /// </summary>
        private void saveKgBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateKgFrontBmp(currCardInfo);
            generatePhoto(currCardInfo);
            generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
        }

        /// <summary>
        /// Only this save method wraps its renderers, logging and rethrowing with the card name;
        /// because the inner renderers already wrap their own failures, the final message carries
        /// both prefixes.
        /// </summary>
        private void saveKpyBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                generateKpyFrontBmp(currCardInfo);
                generatePhoto(currCardInfo);
                generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
            }
            catch (Exception ex)
            {
                logHelper.info("[warning]", currCardInfo.name + "制卡生成打印素材发生异常：" + ex.Message);
                throw new Exception(currCardInfo.name + "制卡生成打印素材发生异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Three material files for codes 5 and 14.
        /// </summary>
        private void saveBzzBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateBzzBmp(currCardInfo);
            generatePhoto(currCardInfo);
            generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
        }

        /// <summary>
        /// Front and photo only for codes 10 and 11; no back file is written.
        /// </summary>
        private void saveLtagryBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateLtagryBmp(currCardInfo);
            generatePhoto(currCardInfo);
        }

        /// <summary>
        /// Front and photo only for code 9.
        /// </summary>
        private void saveAqpxjsBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateAqpxjsBmp(currCardInfo);
            generatePhoto(currCardInfo);
        }

        /// <summary>
        /// Front and photo only for code 12.
        /// </summary>
        private void saveLttzBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateLttzBmp(currCardInfo);
            generatePhoto(currCardInfo);
        }

        /// <summary>
        /// Three material files for codes 6 and 17.
        /// </summary>
        private void saveWzjsryBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateWzjsryBmp(currCardInfo);
            generatePhoto(currCardInfo);
            generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
        }

        /// <summary>
        /// Uses generatePhotoAgry, which puts the photo at the top left and draws no QR code, to
        /// match the front layout of codes 1 and 2.
        /// </summary>
        private void saveAgryBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateAgryBmp(currCardInfo);
            generatePhotoAgry(currCardInfo);
        }

        /// <summary>
        /// Three material files for codes 4 and 13.
        /// </summary>
        private void saveQtcyryBmp(examPrint.model.cardInfo currCardInfo)
        {
            generateQtcyryBmp(currCardInfo);
            generatePhoto(currCardInfo);
            generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
        }


        /// <summary>
        /// 生成卡正面临时图片文件
        /// </summary>
        /// <param name="currCardInfo">当前卡的信息</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void generateKpyFrontBmp(examPrint.model.cardInfo currCardInfo)
        {
            // The HandleProcessCorruptedStateExceptions attribute on this method lets this catch
            // block also receive corrupted-state exceptions such as access violations, which .NET
            // Framework otherwise does not deliver to managed catch blocks.
            try
            {
                // Each log line records whether the next field is null, so the log shows how far
                // drawing got before a null field threw.
                logHelper.info("[info]", "对象状态" + (currCardInfo == null).ToString());
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                // The font file next to the executable is loaded on every call; if it is missing,
                // AddFontFile throws and the catch turns that into a material failure for this
                // card.
                pfc.AddFontFile(fontPath);

                // font1 is used for text fields and the larger font3 only for the ID number.
                Font font1 = new Font(pfc.Families[0], 26, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                // The canvas is 1016 × 648 pixels; all text positions below are pixel coordinates
                // fixed for this layout.
                g.Clear(Color.White);

                logHelper.info("[info]", "身份证号码:" + (currCardInfo.IDNumber == null).ToString());
                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(235, 100));
                logHelper.info("[info]", "人员姓名:" + (currCardInfo.name == null).ToString());
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(235, 177));
                logHelper.info("[info]", "性别:" + (currCardInfo.sex == null).ToString());
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(615, 177));

                logHelper.info("[info]", "工作单位:" + (currCardInfo.company == null).ToString());
                // Company names longer than 12 characters wrap: a 15-character name draws
                // characters 0 to 11 at y 250 and the last 3 at y 288. A null company throws here
                // and fails the card.
                if (currCardInfo.company.Length > 12)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 12), font1, strBrush, new Point(235, 250));
                    g.DrawString(currCardInfo.company.Substring(12), font1, strBrush, new Point(235, 288));

                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(235, 250));
                }

                logHelper.info("[info]", "考评作业类别:" + (currCardInfo.post == null).ToString());
                // The post wraps after 10 characters onto y 363, and both of its lines start
                // further right, at x 300.
                if (currCardInfo.post.Length > 10)
                {
                    g.DrawString(currCardInfo.post.Substring(0, 10), font1, strBrush, new Point(300, 325));
                    g.DrawString(currCardInfo.post.Substring(10), font1, strBrush, new Point(300, 363));
                }
                else
                {
                    g.DrawString(currCardInfo.post, font1, strBrush, new Point(300, 325));
                }
                logHelper.info("[info]", "初领日期:" + (currCardInfo.firstDate == null).ToString());
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(235, 467));
                logHelper.info("[info]", "有效期限:" + (currCardInfo.validTimeBegin == null).ToString());
                // The period is drawn as begin, " 至 ", end; a null part is concatenated as an
                // empty string.
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(235, 540));

                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.jpg", ImageFormat.Jpeg);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }

        }

        /// <summary>
        /// Text layer for code 7: same canvas and fonts as generateKpyFrontBmp but every field at x
        /// 240, saved as _front.bmp. Company wraps after 12 characters; post does not wrap.
        /// </summary>
        private void generateKgFrontBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 26, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(240, 60));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(240, 140));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(240, 215));

                // Example: a 20-character company draws 12 characters at y 295 and the remaining 8
                // at y 333.
                if (currCardInfo.company.Length > 12)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 12), font1, strBrush, new Point(240, 295));
                    g.DrawString(currCardInfo.company.Substring(12), font1, strBrush, new Point(240, 333));

                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(240, 295));
                }
                g.DrawString(currCardInfo.post, font1, strBrush, new Point(240, 370));
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(240, 445));
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(240, 522));

                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Text layer for codes 5 and 14, with 25-point text; the company is drawn last at y 500
        /// and wraps after 14 characters onto y 540.
        /// </summary>
        private void generateBzzBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 25, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(230, 55));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(230, 130));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(230, 205));
                g.DrawString(currCardInfo.post, font1, strBrush, new Point(230, 280));
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(230, 350));
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(230, 425));

                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), font1, strBrush, new Point(230, 500));
                    g.DrawString(currCardInfo.company.Substring(14), font1, strBrush, new Point(230, 540));
                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(230, 500));
                }

                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Text layer for codes 10 and 11: adds the person type, puts name and sex on one row at x
        /// 220 and x 590, and wraps company after 15 characters.
        /// </summary>
        private void generateLtagryBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 25, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(220, 45));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(220, 110));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(590, 110));
                g.DrawString(currCardInfo.personType, font1, strBrush, new Point(220, 175));
                g.DrawString(currCardInfo.post, font1, strBrush, new Point(220, 245));
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(220, 310));
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(220, 375));

                if (currCardInfo.company.Length > 15)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 15), font1, strBrush, new Point(220, 440));
                    g.DrawString(currCardInfo.company.Substring(15), font1, strBrush, new Point(220, 485));
                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(220, 440));
                }

                // The two re-education dates are drawn along the bottom edge only when they are
                // non-empty, so cards without them leave those spots blank.
                if (currCardInfo.onceDate != null && currCardInfo.onceDate != "")
                {
                    g.DrawString(currCardInfo.onceDate, font1, strBrush, new Point(50, 575));
                }
                if (currCardInfo.secondDate != null && currCardInfo.secondDate != "")
                {
                    g.DrawString(currCardInfo.secondDate, font1, strBrush, new Point(390, 575));
                }
                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Text layer for code 9: name and sex share a row, post is optional and wraps after 15
        /// characters, and the second company line starts at x 220 rather than 225.
        /// </summary>
        private void generateAqpxjsBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 25, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(225, 60));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(225, 135));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(590, 135));
                // A null or empty post leaves its rows blank, unlike company below, which must be
                // non-null or the card fails.
                if (currCardInfo.post != null && currCardInfo.post != string.Empty)
                {
                    if (currCardInfo.post.Length > 15)
                    {
                        g.DrawString(currCardInfo.post.Substring(0, 15), font1, strBrush, new Point(225, 210));
                        g.DrawString(currCardInfo.post.Substring(15), font1, strBrush, new Point(225, 260));
                    }
                    else
                    {
                        g.DrawString(currCardInfo.post, font1, strBrush, new Point(225, 210));
                    }
                }
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(225, 355));
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(225, 430));

                if (currCardInfo.company.Length > 15)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 15), font1, strBrush, new Point(225, 505));
                    g.DrawString(currCardInfo.company.Substring(15), font1, strBrush, new Point(220, 555));
                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(225, 505));
                }
                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        private void generateLttzBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 25, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(225, 45));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(225, 110));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(590, 110));
                g.DrawString(currCardInfo.post, font1, strBrush, new Point(225, 170));
                g.DrawString(currCardInfo.operation, font1, strBrush, new Point(225, 235));
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(225, 300));
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(225, 365));
                // The recheck date is followed by the suffix 前; a null date draws only the suffix.
                g.DrawString(currCardInfo.recheckDate + "前", font1, strBrush, new Point(260, 435));
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), font1, strBrush, new Point(225, 500));
                    g.DrawString(currCardInfo.company.Substring(14), font1, strBrush, new Point(225, 565));
                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(225, 500));
                }
                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Text layer for codes 6 and 17 with 27-point text; company wraps after 13 characters, and
        /// post starts further right, at x 280.
        /// </summary>
        private void generateWzjsryBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 27, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(220, 70));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(220, 145));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(220, 225));
                if (currCardInfo.company.Length > 13)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 13), font1, strBrush, new Point(220, 305));
                    g.DrawString(currCardInfo.company.Substring(13), font1, strBrush, new Point(220, 340));
                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(220, 305));
                }
                g.DrawString(currCardInfo.post, font1, strBrush, new Point(280, 385));
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(220, 465));
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(220, 545));
                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Text layer for codes 1 and 2: upper rows start at x 450, clear of the photo that
        /// generatePhotoAgry places at the top left. Company wraps at 16 characters, authority at
        /// 7, and the two re-education dates are optional.
        /// </summary>
        private void generateAgryBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 27, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(450, 55));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(450, 170));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(875, 170));
                if (currCardInfo.company.Length > 16)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 16), font1, strBrush, new Point(450, 285));
                    g.DrawString(currCardInfo.company.Substring(16), font1, strBrush, new Point(450, 325));
                }
                else
                {
                    g.DrawString(currCardInfo.company, font1, strBrush, new Point(450, 285));
                }
                g.DrawString(currCardInfo.personType, font1, strBrush, new Point(220, 385));
                g.DrawString(currCardInfo.post, font1, strBrush, new Point(720, 385));
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(220, 455));
                // Example: a 10-character authority draws 7 characters at y 455 and the remaining
                // 3 at y 485.
                if (currCardInfo.authority.Length > 7)
                {
                    g.DrawString(currCardInfo.authority.Substring(0, 7), font1, strBrush, new Point(720, 455));
                    g.DrawString(currCardInfo.authority.Substring(7), font1, strBrush, new Point(720, 485));
                }
                else
                {
                    g.DrawString(currCardInfo.authority, font1, strBrush, new Point(720, 455));
                }
                if (currCardInfo.onceDate != null && currCardInfo.onceDate != string.Empty)
                {
                    g.DrawString(currCardInfo.onceDate, font1, strBrush, new Point(250, 525));
                }
                if (currCardInfo.secondDate != null && currCardInfo.secondDate != string.Empty)
                {
                    g.DrawString(currCardInfo.secondDate, font1, strBrush, new Point(755, 525));
                }
                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Text layer for codes 4 and 13: a single column at x 210 with no wrapping, so a long
        /// company or post runs past the canvas edge.
        /// </summary>
        private void generateQtcyryBmp(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 25, FontStyle.Bold);// 构造一个字体(文字)
                Font font3 = new Font(pfc.Families[0], 30, FontStyle.Bold);// 构造一个字体(数字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                g.Clear(Color.White);

                g.DrawString(currCardInfo.IDNumber, font3, strBrush, new Point(210, 45));
                g.DrawString(currCardInfo.name, font1, strBrush, new Point(210, 145));
                g.DrawString(currCardInfo.sex, font1, strBrush, new Point(210, 245));
                g.DrawString(currCardInfo.post, font1, strBrush, new Point(210, 350));
                g.DrawString(currCardInfo.firstDate, font1, strBrush, new Point(210, 450));
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, font1, strBrush, new Point(210, 550));
                //保存
                bitMap.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                //关闭画板资源
                g.Dispose();
                bitMap.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 生成人员照片临时文件
        /// </summary>
        /// <param name="currCardInfo">当前卡的信息</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void generatePhoto(examPrint.model.cardInfo currCardInfo)
        {
            // Builds the photo layer on a white 1016 × 648 canvas, with the photo at the upper
            // right and the QR code below it, and saves it as _photo.bmp.
            try
            {
                //背景图
                Bitmap backG = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                Graphics g = Graphics.FromImage(backG);

                //颜色格式刷
                g.Clear(Color.White);
                //图片质量设置
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                // Nearest-neighbour interpolation with half-pixel offset copies source pixels
                // without blending while scaling, keeping the QR code's module edges hard.
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                //照片
                MemoryStream ms = new MemoryStream(currCardInfo.photoImgData);
                // photoImgData must hold an image GDI+ can decode; null data or an unreadable
                // format throws, and the catch reports a photo material failure.
                Bitmap bm = new Bitmap(ms);
                //打印到背景
                g.DrawImage(bm, 705, 70, 235, 295);
                //销毁照片图片对象
                bm.Dispose();
                bm = null;
                // The stream is closed only after bm is disposed, because a Bitmap created from a
                // stream needs that stream for its whole lifetime.
                ms.Close();
                //二维码
                Bitmap qrCode_bmp = null;
                qrCodeHelper qr = new qrCodeHelper();
                // The QR content is currCardInfo.qrCode, rendered by qrCodeHelper and scaled into
                // a 180 × 180 square at (735, 390).
                qrCode_bmp = qr.CreateQRCode(currCardInfo.qrCode);
                g.DrawImage(qrCode_bmp, 735, 390, 180, 180);
                qrCode_bmp.Dispose();
                //结束保存临时背景图片文件
                g.Dispose();
                backG.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp", ImageFormat.Bmp);
                backG.Dispose();

            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Photo layer for codes 1 and 2: the photo is placed at (50, 50) and no QR code is drawn;
        /// the result is still saved as _photo.bmp.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void generatePhotoAgry(examPrint.model.cardInfo currCardInfo)
        {
            try
            {
                //背景图
                Bitmap backG = new Bitmap(1016, 648, PixelFormat.Format32bppRgb);
                Graphics g = Graphics.FromImage(backG);

                //颜色格式刷
                g.Clear(Color.White);
                //图片质量设置
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                //照片
                MemoryStream ms = new MemoryStream(currCardInfo.photoImgData);
                Bitmap bm = new Bitmap(ms);
                //打印到背景
                g.DrawImage(bm, 50, 50, 235, 295);
                bm.Dispose();
                ms.Close();
                //结束保存临时背景图片文件
                backG.Save(Application.StartupPath + "\\image\\" + currCardInfo.IDNumber + "_photo.bmp", ImageFormat.Bmp);
                backG.Dispose();
                g.Dispose();
                g = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Back layer: the authority text, roughly centred on a white 24-bit canvas, converted to
        /// 8-bit grayscale by transFrom24To8 and saved as _back.bmp.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void generateBackBmp(string idcard, string backInfo)
        {
            try
            {

                SolidBrush strBrush = new SolidBrush(Color.Black);//文字
                PrivateFontCollection pfc = new PrivateFontCollection();
                string fontPath = Application.StartupPath + "\\SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font font1 = new Font(pfc.Families[0], 25, FontStyle.Bold);// 构造一个字体(文字)

                //新建一张图片
                Bitmap bitMap = new Bitmap(1016, 648, PixelFormat.Format24bppRgb);
                //创建一个绘图区域
                Graphics g = Graphics.FromImage(bitMap);
                // The canvas is 24-bit because transFrom24To8 reads three bytes per pixel with the
                // source stride; a canvas with another pixel format would be read at the wrong
                // offsets.
                g.Clear(Color.White);
                //底部文字
                int x = (1016 - backInfo.Length * 37) / 2;
                // x assumes about 37 pixels per character: 10 characters give (1016 − 370) / 2 =
                // 323. Above 27 characters x is negative (28 gives −10) and the text starts off
                // the left edge; a null backInfo throws one line earlier.
                g.DrawString(backInfo, font1, strBrush, new Point(x, 500));
                //图片颜色质量重新设置
                Bitmap bitMap24 = bitMap;
                // bitMap24 keeps the 24-bit source so it can be disposed once the 8-bit copy has
                // been saved.
                bitMap = transFrom24To8(bitMap);
                //结束保存临时背景图片文件
                bitMap.Save(Application.StartupPath + "\\image\\" + idcard + "_back.bmp", ImageFormat.Bmp);
                g.Dispose();
                bitMap24.Dispose();
                bitMap.Dispose();
                bitMap = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", idcard + "背面素材生成失败：" + ex.Message);
                throw new Exception(idcard + "背面素材生成失败：" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Scrolls the list box so its newest entry is visible; an empty list is left alone.
        /// </summary>
        private void setListDisPlay(ListBox lstInfo)
        {
            if (lstInfo.Items.Count > 0)
            {
                lstInfo.TopIndex = lstInfo.Items.Count - 1;
            }
        }

        /// <summary>
        /// Aborts the stored worker, if any, and closes the form; Back is only enabled when no run
        /// is in progress.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (threadPrint != null)
            {
                threadPrint.Abort();
                threadPrint = null;
            }
            base.Close();
        }

        /// <summary>
        /// Deletes only the files directly inside the folder; subdirectories and their contents are
        /// left, and a missing folder is skipped.
        /// </summary>
        private void deletePrintFile(string filePath)
        {
            //获取指定目录下的所有文件和子目录文件名
            if (Directory.Exists(filePath))
            {
                string[] srcPaths = Directory.GetFileSystemEntries(filePath);
                foreach (string srcPath in srcPaths)
                {
                    //如果文件存在，则直接删除文件
                    if (File.Exists(srcPath))
                    {
                        File.Delete(srcPath);
                    }
                }
            }
        }

        /// <summary>
        /// Turns milliseconds into an hours, minutes and seconds text. Example: 200 cards give
        /// 7040000 ms, which is 7040 s, so 117 minutes and 20 seconds, then 1 hour and 57 minutes,
        /// shown as 1小时57分钟20秒. An input of 0 gives 0小时0分钟0秒.
        /// </summary>
        private string formatLongToTimeStr(double time)
        {
            double hour = 0; //获取小时
            double minute = 0; //获取分钟
            double second = 0; //获取秒数
            // Rounds to whole seconds first, so 105600 ms becomes 106 s before the split; hours
            // are not wrapped, so any total still fits the text.
            second = Math.Round(time / 1000);
            if (second >= 60)
            {
                minute = Math.Floor(second / 60.0);
                second %= 60;
            }
            if (minute >= 60)
            {
                hour = Math.Floor(minute / 60.0);
                minute %= 60;
            }
            return Convert.ToInt32(hour).ToString() + "小时" + Convert.ToInt32(minute).ToString() + "分钟" + Convert.ToInt32(second).ToString() + "秒";
        }

        /// <summary>
        /// 将bmp图像从24位真彩色转为8位灰度图
        /// </summary>
        /// <param name="bmp">24位真彩色的bmp图像</param>
        /// <returns>8位灰度图的bmp图像</returns>
        private Bitmap transFrom24To8(Bitmap bmp)
        {
            //锁定bmp图像
            Rectangle rect1 = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Locks the source in its own pixel format; the loop assumes three bytes per pixel in
            // blue, green, red order, which holds for the 24-bit canvas generateBackBmp passes in.
            BitmapData bmpdata1 = bmp.LockBits(rect1, ImageLockMode.ReadWrite, bmp.PixelFormat);
            IntPtr ptr1 = bmpdata1.Scan0;//首地址
            // Stride is the row length in bytes, padded to a multiple of 4; for the 1016-pixel
            // card it is 3048 for the 24-bit source and 1016 for the 8-bit target.
            int bytes1 = bmpdata1.Stride * bmpdata1.Height;//设定长度
            byte[] rgbValues1 = new byte[bytes1]; //声明数组
            Marshal.Copy(ptr1, rgbValues1, 0, bytes1);
            //读取bmp图像完毕
            //新建一个8位图像，并锁定
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            Bitmap bitmap = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format8bppIndexed);
            BitmapData bmpdata = bitmap.LockBits(rect, ImageLockMode.ReadWrite, bitmap.PixelFormat);
            IntPtr ptr = bmpdata.Scan0;
            int bytes = bmpdata.Stride * bmpdata.Height;
            byte[] rgbValues = new byte[bytes];
            // Copies the new bitmap's buffer out so rows can be written by index and copied back
            // in one call.
            Marshal.Copy(ptr, rgbValues, 0, bytes);
            //新建完毕
            double colortemp = 0;
            for (int i = 0; i < bmpdata1.Height; i++)
            {
                // j steps over the bytes of one source row, so j / 3 is the pixel column in the
                // 8-bit row. Byte +2 is weighted 0.299, +1 0.578 and +0 0.114; a white pixel (255,
                // 255, 255) gives 252.705, truncated to 252 by the cast, and black stays 0.
                for (int j = 0; j < bmpdata1.Width * 3; j += 3)
                {
                    //根据公式转为成灰度
                    colortemp = rgbValues1[i * bmpdata1.Stride + j + 2] * 0.299 + rgbValues1[i * bmpdata1.Stride + j + 1] * 0.578 + rgbValues1[i * bmpdata1.Stride + j + 0] * 0.114;
                    //关键的地方来了哟，其实Indexed格式的存储和32位的存储很像，关键就是Stride
                    rgbValues[i * bmpdata.Stride + j / 3] = (byte)(colortemp);
                }
            }
            // Writes the gray bytes into the locked 8-bit buffer before it is unlocked further
            // down.
            Marshal.Copy(rgbValues, 0, ptr, bytes);//复制数据
            // The source is unlocked here; the caller still owns it and disposes it.
            bmp.UnlockBits(bmpdata1);
            //声明颜色板
            ColorPalette palette;
            //获取一个Format8bbpIndexed格式图像的Palette对象
            using (Bitmap bmp1 = new Bitmap(1, 1, PixelFormat.Format8bppIndexed))
            {
                // ColorPalette has no public constructor, so a throwaway 1 × 1 indexed bitmap
                // supplies a 256-entry palette to edit.
                palette = bmp1.Palette;
            }
            for (int i = 0; i < 256; i++)
            {
                // Entry i is set to gray level i, so each stored byte is displayed as its own gray
                // value.
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            // The palette must be assigned back, because the Palette getter returns a copy and
            // editing its entries alone does not change the bitmap.
            bitmap.Palette = palette;  //格式8位灰度图
            bitmap.UnlockBits(bmpdata);
            // The returned bitmap is a new object that the caller must dispose separately from the
            // source.
            return bitmap;
        }
    }
}
