/*
 * Turns a list of card records into print-ready BMP layers on disk: for each record, a front text
 * image, a photo image and, for some card kinds, a back image, all 1014 by 642 pixels.
 * generateCertImg picks the renderers from personCode, and for some codes also from field1, field4
 * and s_cardType. Each text renderer loads the font file under s_fontPath, draws onto a white
 * 24-bit canvas, reduces it to 8-bit grayscale with transFrom24To8 and saves it; the photo
 * renderers save their 24-bit canvas unchanged. Files are named s_imgPath + IDNumber + a suffix,
 * so both paths must be set before a batch. A failure in any renderer is logged and rethrown,
 * which ends the batch.
 */
using examPrint.model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace examPrint.util
{
    /// <summary>
    /// The three properties are plain mutable values that the methods read at call time. They
    /// should be set before generateCertImg runs and left unchanged during a batch. The instance
    /// keeps no other state between records.
    /// </summary>
    public class imageGenHelper
    {
        /// <summary>
        /// 素材图片保存路径
        /// </summary>
        public string s_imgPath { set; get; }
        /// <summary>
        /// 字体文件路径
        /// </summary>
        public string s_fontPath { set; get; }

        /// <summary>
        /// 卡片类型：1社会保障卡 2省人社定制卡
        /// </summary>
        public int s_cardType { set; get; }
        #region 生成企业证件素材
        /// <summary>
        /// 生成企业证件素材
        /// </summary>
        /// <param name="lstCardInfo"></param>
        public void generateCertImg(List<cardInfo> lstCardInfo)
        {
            
            // Records are handled in list order and there is no per-record catch. The first
            // renderer that throws ends the loop for the rest of the list, and files already
            // written for earlier records stay on disk. A null list throws before any work.
            foreach (cardInfo currCardInfo in lstCardInfo)
            {
                // personCode is matched as a string. A code not listed here, including a null
                // code, reaches default and produces no files. Each handled case writes a front
                // and a photo layer; only some also write a back layer.
                switch (currCardInfo.personCode)
                {
                    // Codes 5 and 14 share one layout: the front from generateBzzBmp, the photo
                    // with a generated QR code, and the centred authority back.
                    case "5":  //5:企业
                    case "14": // 14:员工证 
                        generateBzzBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        // generateBackBmp receives only IDNumber, which names the file, and
                        // authority, which is the printed text, not the whole record.
                        generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;

                    // Code 1 has an empty case body, so it falls through to code 2 and gets
                    // exactly the same handling.
                    case "1": //1安管人员 

                    case "2": //2特种作业人员
                        // An empty or null field1 selects the generic two-column front and the
                        // photo-only layer with no QR code. A non-empty field1 lets s_cardType
                        // choose between the customised pair and that same generic pair. No back
                        // file is written for these codes.
                        if (string.IsNullOrEmpty(currCardInfo.field1))
                        {
                            generateAgryBmp(currCardInfo);
                            generatePhotoAgry(currCardInfo);
                        }
                        else
                        {
                            // Only the value 1 selects the customised pair. Any other card type,
                            // including 0 when the property was never set, falls back to the
                            // generic pair, so both branches of the field1 test then give the same
                            // result.
                            if (s_cardType == 1)
                            {
                                // generateGjjAgryBmp reads field4.Length without a null check, so
                                // on this path field4 must be non-null even though only field1 was
                                // tested.
                                generateGjjAgryBmp(currCardInfo);
                                generateGjjAgryPhoto(currCardInfo);
                            }
                            else
                            {
                                generateAgryBmp(currCardInfo);
                                generatePhotoAgry(currCardInfo);
                            }
                        }
                        break;
                    // Code 3 always uses the customised photo layer, whatever s_cardType is. That
                    // layer itself decides between a generated QR code and a stored QR image,
                    // based on field1. No back file is written.
                    case "3": //3:特种设备作业人员
                        generateTzzyBmp(currCardInfo);
                        generateGjjTzryPhoto(currCardInfo);
                        break;

                    // Codes 4 and 13 use a front that prints no company, then the standard photo
                    // and the centred authority back.
                    case "4": //4:企业负责人
                    case "13": //13:企业项目负责人
                        generateQtcyryBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;
                    // Code 9 differs from the codes above only in its back: generateTitleBackBmp
                    // prints a bold label followed by the authority text, instead of centring the
                    // authority alone.
                    case "9"://9:安全培训教师
                        generateAqpxjsBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        generateTitleBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;
                    // Codes 6 and 17 share the generateWzjsryBmp front and, like code 9, the
                    // labelled back.
                    case "6": //6:建筑施工领域从业人员证
                    case "17"://17:物资提供单位从业人员证
                        generateWzjsryBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        generateTitleBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;
                    // This branch tests field4 rather than field1, and field4 is the field
                    // generateGjjAgryBmp prints. With an empty field4, the temporary-worker front
                    // and the standard photo are used. No back file is written for code 10.
                    case "10": //10:劳务派遣人员证
                        if (string.IsNullOrEmpty(currCardInfo.field4))
                        {
                            generateLtagryBmp(currCardInfo);
                            generatePhoto(currCardInfo);
                        }
                        else
                        {
                            if (s_cardType == 1)
                            {
                                generateGjjAgryBmp(currCardInfo);
                                generateGjjAgryPhoto(currCardInfo);
                            }
                            else                            
                            {
                                generateLtagryBmp(currCardInfo);
                                generatePhoto(currCardInfo);
                            }
                        }
                        break;

                    case "11": //11:临时性作业人员证
                        // Code 11 ignores field1 and field4 and chooses only by s_cardType. With
                        // s_cardType 1, field4 must therefore be non-null for generateGjjAgryBmp
                        // to succeed.
                        if (s_cardType == 1)
                        {
                                generateGjjAgryBmp(currCardInfo);
                                generateGjjAgryPhoto(currCardInfo);
                            }
                        else
                        {
                            generateLtagryBmp(currCardInfo);
                            generatePhoto(currCardInfo);
                        }
                      
                        break;

                    // Code 12 writes a front and a photo but no back file.
                    case "12": //12:两提两保(两险)从业人员证
                        generateLttzBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        break;

                    // Codes 7, 8 and 19 each have a front renderer of their own but share the
                    // standard photo and the centred authority back.
                    case "7": //7:专职安全生产管理人员
                        generateKgFrontBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;
                    case "8"://新区管廊运维人员
                        generateKpyFrontBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;
                    // Code 19's front comes from generateDaglyBmp, which prints CardNo at the top
                    // and no validity dates.
                    case "19":
                        generateDaglyBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;
                    // Codes 21 and 22 share generateZxpxBmp, another front that prints CardNo at
                    // the top while the files are still named by IDNumber.
                    case "21": //21:班组长
                    case "22": //22:安全管理员证
                        generateZxpxBmp(currCardInfo);
                        generatePhoto(currCardInfo);
                        generateBackBmp(currCardInfo.IDNumber, currCardInfo.authority);
                        break;
                    // Unknown codes are skipped without logging. The method returns nothing, so a
                    // caller cannot tell a skipped record from a handled one.
                    default:
                        break;
                }

                
            }
            
        }
        #endregion

        #region generateKpyFrontBmp 生成新区管廊(8)素材
        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets the catch below also receive corrupted-state
        /// exceptions such as access violations, on runtimes that honour the attribute; only this
        /// method, generatePhotoAgry and generateBackBmp carry it. The method draws the front for
        /// code 8: ID number in the larger font, name and sex on one row, company and post each
        /// possibly wrapped to two lines, then first date and validity.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void generateKpyFrontBmp(cardInfo currCardInfo)
        {
            // Any failure, from a missing font file to a null field, is logged and rethrown as a
            // new Exception. Its text carries name, IDNumber and the original message, but the
            // original exception object is not attached to it.
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                // The font folder and file name are joined with a forward slash. AddFontFile
                // throws if the file cannot be loaded, and Families[0] is then the first family
                // the file provides.
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                // Despite their names, the two fonts are 25 and 30 point bold. The larger one is
                // used only for the number on the first row.
                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);
                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                // Every layer uses this same 1014 by 642 size cleared to white, so the front,
                // photo and back files share one pixel coordinate space.
                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 235, 90);
                // Coordinates are the pixel position of each string's top-left corner. Name and
                // sex share the row at y 165, with sex pushed right to x 615.
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 235, 165);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 615, 165);
                // Company names longer than 14 characters are cut at a fixed character count, not
                // at a measured width. A 20-character name gives characters 0 to 13 at y 235 and
                // characters 14 to 19 at y 273. The tail is not wrapped again, and a null company
                // throws on Length.
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 235, 235);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 235, 273);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 235, 235);
                }
                if (currCardInfo.post.Length > 10)
                {
                    g.DrawString(currCardInfo.post.Substring(0, 10), ft_bold_20, sb, 300, 310);
                    g.DrawString(currCardInfo.post.Substring(10), ft_bold_20, sb, 300, 348);
                }
                else
                {
                    g.DrawString(currCardInfo.post, ft_bold_20, sb, 300, 310);
                }
                // firstDate and the validity range are strings drawn as given, so whatever date
                // format the record holds appears unchanged on the card.
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 235, 450);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 235, 530);

                // The reference is reassigned: from here img_1 is the new 8-bit grayscale bitmap,
                // while g still draws on the original 24-bit canvas.
                img_1 = transFrom24To8(img_1);
                
                // s_imgPath is concatenated directly, so it must end with a path separator. Every
                // front renderer writes the same IDNumber + _front.bmp name, so a later record
                // with the same IDNumber overwrites an earlier one.
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                // The message is logged with an [error] tag before being rethrown, so the log
                // keeps the record even if a caller swallows the exception.
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateKgFrontBmp 生成工程专监(7)素材
        /// <summary>
        /// Front for code 7: a single column at x 240 with ID number, name, sex, company, post,
        /// first date and validity, each on its own row. Unlike code 8, the post is never wrapped
        /// and always stays on one line.
        /// </summary>
        private void generateKgFrontBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);
                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 240, 60);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 240, 140);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 240, 215);
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 240, 295);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 240, 333);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 240, 295);
                }
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 240, 370);

                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 240, 445);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 240, 522);

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateBzzBmp 生成企业证件素材
        /// <summary>
        /// Front for codes 5 and 14. It prints ID number, name, sex, then post under the
        /// certificate-number heading, first date and validity, with the company placed last near
        /// the bottom.
        /// </summary>
        private void generateBzzBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);
                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 240, 45);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 240, 135);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 240, 215);
                
                // 证书编号
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 240, 300);
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 240, 380);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 240, 465);

                // The company block starts at y 545, so a wrapped second line lands at y 585, 57
                // pixels above the 642-pixel bottom edge.
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 240, 545);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 240, 585);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 240, 545);
                }
                
                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        #endregion
        #region generateLtagryBmp 生成临时从业人员素材
        /// <summary>
        /// Front for codes 10 and 11 when the customised layout is not chosen. Rows step about 65
        /// pixels down from y 45, and personType gets its own row under name and sex.
        /// </summary>
        private void generateLtagryBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);
                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 220, 45);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 220, 110);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 590, 110);
                g.DrawString(currCardInfo.personType, ft_bold_20, sb, 220, 175);
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 220, 245);
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 220, 310);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 220, 375);

                // Wrapped company lines are 45 pixels apart, at y 440 and y 485.
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 220, 440);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 220, 485);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 220, 440);
                }

                // onceDate and secondDate are optional. Each is drawn on the bottom row at y 575
                // only when it is non-null and non-empty, onceDate at x 50 and secondDate at x
                // 390, so either can appear without the other.
                if (currCardInfo.onceDate != null && currCardInfo.onceDate != "")
                {
                    g.DrawString(currCardInfo.onceDate, ft_bold_20, sb, 50, 575);
                }

                if (currCardInfo.secondDate != null && currCardInfo.secondDate != "")
                {
                    g.DrawString(currCardInfo.secondDate, ft_bold_20, sb, 390, 575);
                }

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateAqpxjsBmp 生成企业安全培训教师素材
        /// <summary>
        /// Front for code 9. Unlike the other fronts, it draws the sex label text itself, beside
        /// the value at x 455. Post and company both wrap at 13 characters rather than 14.
        /// </summary>
        private void generateAqpxjsBmp(cardInfo currCardInfo)
        {
            try
            {
                
                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" +"SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 250, 87);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 250, 167);
                g.DrawString("性     别：" + currCardInfo.sex, ft_bold_20, sb, 455, 167);
                // 证书编号
                if (currCardInfo.post != null && currCardInfo.post != String.Empty)
                {
                    if (currCardInfo.post.Length > 13)
                    {
                        g.DrawString(currCardInfo.post.Substring(0, 13), ft_bold_20, sb, 260, 244);
                        g.DrawString(currCardInfo.post.Substring(13), ft_bold_20, sb, 260, 294);
                    }
                    else
                    {
                        g.DrawString(currCardInfo.post, ft_bold_20, sb, 260, 244);
                    }
                }
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 260, 360);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 260, 435);

                // Company has no null check, unlike post, and wraps at 13 characters. A
                // 20-character name gives 13 characters at y 510 and 7 at y 560.
                if (currCardInfo.company.Length > 13)
                {
                    g.DrawString(currCardInfo.company.Substring(0,13), ft_bold_20, sb, 260, 510);
                    g.DrawString(currCardInfo.company.Substring(13), ft_bold_20, sb, 260, 560);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 260, 510);
                }

                img_1 = transFrom24To8(img_1);

                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateLttzBmp 生成两提两保素材
        /// <summary>
        /// Front for code 12. It adds operation at x 233 and a recheck row that appends 前 to
        /// recheckDate, so an empty recheckDate still prints 前 alone.
        /// </summary>
        private void generateLttzBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" +"SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 225, 45);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 225, 110);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 590, 110);
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 225, 170);
                g.DrawString(currCardInfo.operation, ft_bold_20, sb, 233, 235);
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 225, 300);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 225, 365);
                g.DrawString(currCardInfo.recheckDate + "前", ft_bold_20, sb, 262, 435);
                // Wrapped company lines are 65 pixels apart, at y 500 and y 565.
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 225, 500);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 225, 565);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 225, 500);
                }

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region  generateWzjsryBmp 生成物资建设人员素材
        /// <summary>
        /// Front for codes 6 and 17, laid out in a single column from x 210 with rows roughly 85
        /// pixels apart.
        /// </summary>
        private void generateWzjsryBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
               
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 210, 37);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 210, 127);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 210, 210);
                // Company wraps at 14 characters, with the second line at y 330, 36 pixels below
                // the first.
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 210, 294);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 210, 330);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 215, 294);
                }

                // Post is indented to x 280 and never wrapped.
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 280, 379);

                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 210, 462);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 210, 546);

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }

        #endregion
        #region generateAgryBmp 生成安管、特种从业人员素材
        /// <summary>
        /// Front for codes 1 and 2 when the customised layout is not chosen. The top block starts
        /// at x 485 and the lower rows pair a left column at x 260 with a right column at x 760.
        /// This keeps the text clear of the 235 by 295 photo box that generatePhotoAgry draws at
        /// (50, 50).
        /// </summary>
        private void generateAgryBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
               
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 485, 53);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 485, 130);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 915, 130);
                // Company wraps at 14 characters with a 45-pixel line step.
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 485, 205);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 485, 250);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 485, 205);
                }
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 485, 300);    
                g.DrawString(currCardInfo.personType, ft_bold_20, sb, 260, 355);
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 760, 355);
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 260, 425);  
                // Authority wraps much earlier, at 7 characters, since the right column has only
                // 254 pixels from x 760 to the edge. A 10-character authority gives 7 characters
                // at y 425 and 3 at y 455.
                if (currCardInfo.authority.Length > 7)
                {
                    g.DrawString(currCardInfo.authority.Substring(0, 7), ft_bold_20, sb, 760, 425);
                    g.DrawString(currCardInfo.authority.Substring(7), ft_bold_20, sb, 760, 455);
                }
                else
                {
                    g.DrawString(currCardInfo.authority, ft_bold_20, sb, 763, 425);
                }

                // The two optional dates follow the same rule as in generateLtagryBmp: each is
                // drawn on the row at y 500 only when present.
                if (currCardInfo.onceDate != null && currCardInfo.onceDate != String.Empty)
                {
                    g.DrawString(currCardInfo.onceDate, ft_bold_20, sb, 290, 500);    
                }

                if (currCardInfo.secondDate != null && currCardInfo.secondDate != String.Empty)
                {
                    g.DrawString(currCardInfo.secondDate, ft_bold_20, sb, 795, 500);
                }

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateQtcyryBmp 生成其他从业素材
        /// <summary>
        /// Front for codes 4 and 13. It prints no company: only ID number, name, sex, post, first
        /// date and validity, in one column at x 210 with rows about 100 pixels apart.
        /// </summary>
        private void generateQtcyryBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" +"SourceHanSansCN-Normal.ttf";
                
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 25, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 30, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.IDNumber, ft_bold_30, sb, 210, 46);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 210, 148);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 210, 248);

                // The test is Length > 13 but the cut is at 14, so the shortest post that takes
                // this branch has exactly 14 characters. Such a post fills the first line and
                // Substring(14) yields an empty second line; a 20-character post gives 14 and 6.
                if (currCardInfo.post.Length > 13)
                {
                    g.DrawString(currCardInfo.post.Substring(0, 14), ft_bold_20, sb, 210, 353);
                    g.DrawString(currCardInfo.post.Substring(14), ft_bold_20, sb, 210, 390);
                }
                else
                {
                    g.DrawString(currCardInfo.post, ft_bold_20, sb, 210, 353);
                }
                    
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb,210,453);
                // 有效期
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 210, 553);

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateTzzyBmp 生成特种作业素材
        /// <summary>
        /// Front for code 3, using smaller 23 and 29 point fonts. The top line shows CardNo rather
        /// than IDNumber, yet the file is still named by IDNumber, so the card and its file name
        /// can carry different numbers.
        /// </summary>
        private void generateTzzyBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" +"SourceHanSansCN-Normal.ttf";
                
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 23, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 29, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.CardNo, ft_bold_30, sb, 330, 90);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 330, 180);
                // Post shares the name row on the right at x 640, and field4 sits in the same
                // right column beside sex.
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 640,180);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 330, 290);
                if (currCardInfo.field4.Length > 11)
                {
                    g.DrawString(currCardInfo.field4.Substring(0, 11), ft_bold_20, sb, 640, 290);
                    g.DrawString(currCardInfo.field4.Substring(11), ft_bold_20, sb, 640, 335);
                }
                else
                {
                    g.DrawString(currCardInfo.field4, ft_bold_20, sb, 640, 290);
                }
                // 有效日期
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 60, 450);
                // firstDate and the validity range share the row at y 450, at x 60 and x 310.
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 310, 450);
                // recheckDate gets 前 appended, so an empty value prints 前 alone. The authority
                // sits beside it at x 310 and is not wrapped.
                g.DrawString(currCardInfo.recheckDate+"前", ft_bold_20, sb, 60, 535);

                g.DrawString(currCardInfo.authority, ft_bold_20, sb, 310, 535);

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }        
        }
        #endregion

        #region generateGjjAgryBmp 生成定制人员（建筑安全员）素材
        /// <summary>
        /// Customised front, used when s_cardType is 1 for codes 1, 2 and 10 with the tested field
        /// non-empty, and for code 11 always. Fonts drop to 22 and 28 point, CardNo heads the card,
        /// personType sits beside the name and field4 sits beside sex.
        /// </summary>
        private void generateGjjAgryBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" +"SourceHanSansCN-Normal.ttf";
                
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 22, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 28, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.CardNo, ft_bold_30, sb, 333, 107);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 333, 190);
                g.DrawString(currCardInfo.personType, ft_bold_20, sb, 630, 190);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 333, 300);
                // field4 wraps at 10 characters with a 40-pixel line step. A 14-character value
                // gives 10 characters at y 300 and 4 at y 340.
                if (currCardInfo.field4.Length > 10)
                {
                    g.DrawString(currCardInfo.field4.Substring(0, 10), ft_bold_20, sb, 630, 300);
                    g.DrawString(currCardInfo.field4.Substring(10), ft_bold_20, sb, 630, 340);
                }
                else
                {
                    g.DrawString(currCardInfo.field4, ft_bold_20, sb, 630, 300);
                }
                // 证书有效期
                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 67, 455);
                // The first date sits at the left margin at x 67, with the validity beside it at x
                // 333 on the same row. Authority takes the last row and is not wrapped.
                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 333, 455);
                g.DrawString(currCardInfo.authority, ft_bold_20, sb, 67, 540);
                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion

        #region generateDaglyBmp 生成档案管理员素材
        /// <summary>
        /// Front for code 19: CardNo, name and sex, company, personType and first date. No validity
        /// range and no post are drawn.
        /// </summary>
        private void generateDaglyBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
               
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 23, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 29, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.CardNo, ft_bold_30, sb, 245, 75);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 245, 170);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 630, 170);
                // Company wraps at 13 characters, with 40 pixels between the lines.
                if (currCardInfo.company.Length > 13)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 13), ft_bold_20, sb, 245, 262);
                    g.DrawString(currCardInfo.company.Substring(13), ft_bold_20, sb, 245, 302);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 245, 262);
                }
                g.DrawString(currCardInfo.personType, ft_bold_20, sb, 245, 440);

                g.DrawString(currCardInfo.firstDate, ft_bold_20, sb, 245, 528);
                
                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion

        #region generateZxpxBmp 生成安全员素材
        /// <summary>
        /// Front for codes 21 and 22: CardNo, name, sex, post, validity and company in one column
        /// at x 253, with rows about 90 pixels apart. firstDate is not printed.
        /// </summary>
        private void generateZxpxBmp(cardInfo currCardInfo)
        {
            try
            {

                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                
                pfc.AddFontFile(fontPath);

                Font ft_bold_20 = new Font(pfc.Families[0], 23, FontStyle.Bold);

                Font ft_bold_30 = new Font(pfc.Families[0], 29, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // 正面
                g.DrawString(currCardInfo.CardNo, ft_bold_30, sb, 253, 80);
                g.DrawString(currCardInfo.name, ft_bold_20, sb, 253, 173);
                g.DrawString(currCardInfo.sex, ft_bold_20, sb, 253, 263);
                g.DrawString(currCardInfo.post, ft_bold_20, sb, 253, 353);

                g.DrawString(currCardInfo.validTimeBegin + " 至 " + currCardInfo.validTimeEnd, ft_bold_20, sb, 253, 443);
                // Company wraps at 14 characters; the second line at y 577 is 44 pixels below the
                // first.
                if (currCardInfo.company.Length > 14)
                {
                    g.DrawString(currCardInfo.company.Substring(0, 14), ft_bold_20, sb, 253, 533);
                    g.DrawString(currCardInfo.company.Substring(14), ft_bold_20, sb, 253, 577);
                }
                else
                {
                    g.DrawString(currCardInfo.company, ft_bold_20, sb, 253, 533);
                }

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_front.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]制证信息素材生成失败：" + ex.Message);
            }
        }
        #endregion

        #region generatePhoto 生成照片素材
        /// <summary>
        /// Builds the standard photo layer, with the photo in the upper right and a generated QR
        /// code below it. The canvas is saved without transFrom24To8, so this file stays 24-bit
        /// colour.
        /// </summary>
        private void generatePhoto(cardInfo currCardInfo)
        {
            try
            {
                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // Nearest-neighbour sampling with a half-pixel offset scales the images without
                // blending neighbouring pixels, which keeps the QR modules hard-edged.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                // photoImgData must hold image bytes that GDI+ can decode. A null array makes the
                // MemoryStream constructor throw, and undecodable bytes make the Bitmap
                // constructor throw; both are reported as a photo failure.
                MemoryStream ms = new MemoryStream(currCardInfo.photoImgData);
                Bitmap img_photo = new Bitmap(ms);
                // The photo is stretched to exactly 235 by 295 pixels at (720, 40), whatever its
                // own size or aspect ratio.
                g.DrawImage(img_photo, 720, 40, 235, 295);
                // The decoded bitmap is disposed before its stream is closed. GDI+ needs this
                // order because a stream-backed Bitmap may read from its stream for its whole
                // life.
                img_photo.Dispose();
                img_photo = null;
                ms.Close();
                Bitmap qrCodeImg = null;
                qrCodeHelper gen = new qrCodeHelper();
                // The QR image returned by qrCodeHelper.CreateQRCode for the qrCode text is drawn
                // as a 180-pixel square at (745, 390).
                qrCodeImg = gen.CreateQRCode(currCardInfo.qrCode);

                g.DrawImage(qrCodeImg, 745, 390, 180, 180);
                qrCodeImg.Dispose();
                g.Dispose();


                // All four photo renderers write IDNumber + _photo.bmp, so whichever one runs for
                // a record produces that record's single photo file.
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_photo.bmp", ImageFormat.Bmp);
                img_1.Dispose();
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateGjjTzryPhoto 生成定制的人员照片素材
        /// <summary>
        /// Photo layer for code 3. The photo goes on the left at (70, 70) and a 210-pixel QR square
        /// at (750, 390).
        /// </summary>
        private void generateGjjTzryPhoto(cardInfo currCardInfo)
        {
            try
            {
                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                MemoryStream ms = new MemoryStream(currCardInfo.photoImgData);
                Bitmap img_photo = new Bitmap(ms);
                g.DrawImage(img_photo, 70, 70, 235, 295);
                img_photo.Dispose();
                img_photo = null;
                ms.Close();

                Bitmap qrCodeImg = null;
                MemoryStream ms2 = null;
                // With field1 empty, the QR code is generated from the qrCode text. Otherwise a
                // ready-made QR image is decoded from qrcodeImgData, which must then hold valid
                // image bytes.
                if (String.IsNullOrEmpty(currCardInfo.field1))
                {
                    qrCodeHelper gen = new qrCodeHelper();
                    qrCodeImg = gen.CreateQRCode(currCardInfo.qrCode);
                }
                else
                {
                    ms2 = new MemoryStream(currCardInfo.qrcodeImgData);
                    qrCodeImg = new Bitmap(ms2);
                }

                g.DrawImage(qrCodeImg, 750, 390, 210, 210);
                qrCodeImg.Dispose();
                qrCodeImg = null;
                // ms2 is closed only after the bitmap decoded from it has been disposed, which
                // keeps the stream alive as GDI+ requires. ms2 stays null when the code was
                // generated, hence the check.
                if (ms2 != null)
                        ms2.Close();

                g.Dispose();


                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_photo.bmp", ImageFormat.Bmp);
                img_1.Dispose();
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
            }
        }
        #endregion

        #region generateGjjAgryPhoto 生成定制的安全证人员照片素材
        /// <summary>
        /// Same steps as generateGjjTzryPhoto, with the photo at (70, 80) and the QR square at
        /// (740, 395). It pairs with generateGjjAgryBmp for codes 1, 2, 10 and 11.
        /// </summary>
        private void generateGjjAgryPhoto(cardInfo currCardInfo)
        {
            try
            {
                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                MemoryStream ms = new MemoryStream(currCardInfo.photoImgData);
                Bitmap img_photo = new Bitmap(ms);
                g.DrawImage(img_photo, 70, 80, 235, 295);
                img_photo.Dispose();
                img_photo = null;
                ms.Close();

                Bitmap qrCodeImg = null;
                MemoryStream ms2 = null;
                if (String.IsNullOrEmpty(currCardInfo.field1))
                {
                    qrCodeHelper gen = new qrCodeHelper();
                    qrCodeImg = gen.CreateQRCode(currCardInfo.qrCode);
                }
                else
                {
                    ms2 = new MemoryStream(currCardInfo.qrcodeImgData);
                    qrCodeImg = new Bitmap(ms2);
                }

                g.DrawImage(qrCodeImg, 740, 395, 210, 210);
                qrCodeImg.Dispose();
                qrCodeImg = null;
                if (ms2 != null)
                    ms2.Close();

                g.Dispose();


                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_photo.bmp", ImageFormat.Bmp);
                img_1.Dispose();
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
            }
        }
        #endregion

        #region generatePhotoAgry 生成特种从业人员照片素材
        /// <summary>
        /// Photo-only layer for codes 1 and 2 in the generic layout: the photo is stretched into
        /// the box from (50, 50) to (285, 345) and no QR code is drawn.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void generatePhotoAgry(cardInfo currCardInfo)
        {
            try
            {
                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                MemoryStream ms = new MemoryStream(currCardInfo.photoImgData);
                Bitmap img_photo = new Bitmap(ms);
                g.DrawImage(img_photo, 50, 50, 235, 295);              
                img_photo.Dispose();
                ms.Close();
                g.Dispose();
                img_1.Save(this.s_imgPath + currCardInfo.IDNumber + "_photo.bmp", ImageFormat.Bmp);
                img_1.Dispose();
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
                throw new Exception(currCardInfo.name + "[" + currCardInfo.IDNumber + "]照片素材生成失败：" + ex.Message);
            }
        }
        #endregion
        #region generateBackBmp 生成背面素材
        /// <summary>
        /// Back layer that prints only the authority text, centred horizontally by assuming 38
        /// pixels per character rather than measuring the text. idcard names the file and backInfo
        /// is the text. A null backInfo throws on Length and is reported as a back failure.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void generateBackBmp(String idcard, string backInfo)
        {
            try
            {
                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                pfc.AddFontFile(fontPath);

                // Only one bold 28-point font is created, since the back prints a single style.
                Font ft_bold_30 = new Font(pfc.Families[0], 28, FontStyle.Bold);

                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);

                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                // Up to 18 characters fit on one centred line at y 465: a 10-character text starts
                // at x (1014 - 380) / 2 = 317, and an 18-character one at 165. Longer text puts
                // its first 18 characters at that same x 165 and centres the rest on a second line
                // at y 510.
                if (backInfo.Length > 18)
                {
                    string back_1 = backInfo.Substring(0, 18);
                    int startX = 165;
                    g.DrawString(back_1, ft_bold_30, sb, startX, 465);
                    string back_2 = backInfo.Substring(18);
                    // This uses integer arithmetic. A 24-character text leaves 6 characters, so x
                    // = (1014 - 228) / 2 = 393. With 27 or more remaining characters the result
                    // goes negative and the line starts left of the canvas.
                    startX = (1014 - back_2.Length * 38) / 2;
                    g.DrawString(back_2, ft_bold_30, sb, startX, 510);
                }
                else
                {
                    int startX = (1014 - backInfo.Length * 38) / 2;
                    g.DrawString(backInfo, ft_bold_30, sb, startX, 465);
                }

                img_1 = transFrom24To8(img_1);

                // Both back renderers write idcard + _back.bmp in s_imgPath, so each record gets
                // at most one back file.
                img_1.Save(this.s_imgPath + idcard + "_back.bmp", ImageFormat.Bmp);

                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                // Back failures name only idcard, since the record's name is not passed to this
                // method.
                logHelper.info("[error]",idcard + "背面素材生成失败：" + ex.Message);
                throw new Exception(idcard + "背面素材生成失败：" + ex.Message);
            }
        }
        #endregion

        #region generateTitleBackBmp 生成背面素材
        /// <summary>
        /// Back layer for codes 6, 9 and 17. A bold label is drawn at x 165 and the authority in
        /// regular weight at x 350, on the row at y 465.
        /// </summary>
        private void generateTitleBackBmp(String idcard, string backInfo)
        {
            try
            {
                //创建一个笔刷
                SolidBrush sb = new SolidBrush(Color.Black);
                //创建字体
                System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
                string fontPath = this.s_fontPath + "/" + "SourceHanSansCN-Normal.ttf";
                
                pfc.AddFontFile(fontPath);

                Font ft_bold_30 = new Font(pfc.Families[0], 28, FontStyle.Bold);
                // Same 28-point size as the bold font but regular style, so only the label appears
                // bold.
                Font ft_thin_30 = new Font(pfc.Families[0], 28, FontStyle.Regular);
                Bitmap img_1 = new Bitmap(1014, 642, PixelFormat.Format24bppRgb);

                Graphics g = Graphics.FromImage(img_1);
                g.Clear(Color.White);
                string revokeTitle = "发证机构：";
                // Authority wraps at 13 characters, with the second line at y 510 aligned under
                // the first at x 350 and no repeated label. A 20-character authority gives 13
                // characters beside the label and 7 below it.
                if (backInfo.Length > 13)
                {
                    g.DrawString(revokeTitle, ft_bold_30, sb, 165, 465);
                    string back_1 = backInfo.Substring(0, 13);
                    g.DrawString(back_1, ft_thin_30, sb, 350, 465);
                    
                    string back_2 = backInfo.Substring(13);
                    g.DrawString(back_2, ft_thin_30, sb, 350, 510);
                }
                else
                {
                    g.DrawString(revokeTitle, ft_bold_30, sb, 165, 465); ;
                    g.DrawString(backInfo, ft_thin_30, sb, 350, 465);
                }

                img_1 = transFrom24To8(img_1);
                
                img_1.Save(this.s_imgPath + idcard + "_back.bmp", ImageFormat.Bmp);
                g.Dispose();
                img_1.Dispose();
                g = null;
                img_1 = null;
            }
            catch (Exception ex)
            {
                logHelper.info("[error]", idcard + "背面素材生成失败：" + ex.Message);
                throw new Exception(idcard + "背面素材生成失败：" + ex.Message);
            }
        }
        #endregion

        #region 转换图片格式
        /// <summary>
        /// 把24位真彩图转为256色的
        /// </summary>
        /// <param name="bmp">待转换的真彩图</param>
        /// <returns>256色索引彩图</returns>
        private Bitmap transFrom24To8(Bitmap bmp)
        {
            //锁定真彩图的数据区
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // Converts a 24-bit bitmap to an 8-bit indexed bitmap with a grey-ramp palette by
            // working on raw bytes. Both bitmaps are locked, the source bytes are copied into a
            // managed array, and each pixel is reduced to one byte, which is then copied into the
            // new bitmap's buffer. The input must be Format24bppRgb, because the loop assumes
            // three bytes per pixel. The input is unlocked but not disposed here, and a new bitmap
            // is returned.
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadWrite,
            bmp.PixelFormat);
            //一个指向图象数据的指针
            IntPtr pointer = data.Scan0;
            //复制数据
            int length = data.Stride * data.Height;
            // Stride is the padded row length in bytes. For width 1014, a 24-bit row holds 3042
            // pixel bytes padded to 3044, so offsets must use Stride rather than Width times 3.
            byte[] bs = new byte[length];
            // Copies the whole locked source buffer, padding included, into managed memory so it
            // can be indexed as an array.
            Marshal.Copy(pointer, bs, 0, length);
            //创建一个索引图，分配内存，锁定数据区
            Rectangle newrect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            Bitmap newbmp = new Bitmap(bmp.Width, bmp.Height,
            PixelFormat.Format8bppIndexed);
            // 8-bit rows are padded too: 1014 pixel bytes give a stride of 1016.
            BitmapData newdata = newbmp.LockBits(newrect, ImageLockMode.ReadWrite,
            newbmp.PixelFormat);
            //一个指向索引图象数据的指针
            IntPtr newpointer = newdata.Scan0; //索引像素位图数据行的地址数组。
            //复制数据
            int newlength = newdata.Stride * newdata.Height;
            byte[] newbs = new byte[newlength];
            // The new buffer is read first, so the padding bytes at the end of each row are
            // written back as they were. Only pixel bytes are replaced below.
            Marshal.Copy(newpointer, newbs, 0, newlength);
            //进行转换
            double grayvalue = 0;
            // Both bitmaps have the same width and height, so one pair of loops over the source
            // dimensions indexes both buffers.
            for (int j = 0; j < data.Height; j++) //扫描行处理
            {
                // i steps over the three bytes of each source pixel, and i / 3 is that pixel's
                // column in the 8-bit row; for example, i = 30 maps to column 10.
                for (int i = 0; i < data.Width * 3; i = i + 3) //扫描列处理
                {
                    //转换为灰度值
                    grayvalue = bs[j * data.Stride + i + 2] * 0.299 + bs[j *
                    data.Stride + i + 1] * 0.578 + bs[j * data.Stride + i] * 0.114;

                    // Format24bppRgb stores blue, green, red in memory, so offset + 2 is red and
                    // offset + 0 is blue. The weights sum to less than 1, so the value stays below
                    // 256 and the byte cast only truncates the fraction; black stays 0.
                    newbs[j * newdata.Stride + i / 3] = (byte)grayvalue;

                }
            }
            // Writes all grey bytes into the locked 8-bit buffer. The source is unlocked right
            // after, since it is no longer read.
            Marshal.Copy(newbs, 0, newpointer, newlength); //把数据复制到新分配的内存中
            //解锁真彩图数据区
            bmp.UnlockBits(data);
            //生成一个灰度的调色板
            ColorPalette palette;
            // ColorPalette has no public constructor and an indexed bitmap's Palette property
            // returns a copy. A throwaway 1 by 1 indexed bitmap therefore supplies a 256-entry
            // palette to fill.
            using (Bitmap bmp1 = new Bitmap(1, 1, PixelFormat.Format8bppIndexed))
            {
                palette = bmp1.Palette;
            }
            // Entry i becomes the grey (i, i, i), so each stored byte is its own grey level. The
            // palette takes effect only once it is assigned back to newbmp.
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            //将这个调色板设置给生成的图像
            newbmp.Palette = palette;
            //解锁索引图象数据区
            newbmp.UnlockBits(newdata);
            // The returned bitmap is independent of the input. The renderers keep only this one
            // and save it as a BMP carrying the grey palette.
            return newbmp; //返回一个256色的灰度彩图
        }
        #endregion
    }
}
