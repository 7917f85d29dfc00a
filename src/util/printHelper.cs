/*
 * Wraps the PavoApi card-printer SDK to list USB-connected card printers, query one printer's
 * status and turn that status into a readable message. checkPrintstatus calls the SDK, formats the
 * returned status word as an eight-digit uppercase hex string and hands it to printerStatusInfo.
 * printerStatusInfo looks that string up in a fixed code-to-text table. getUsbPrinter uses the
 * SDK's size-then-fill call pattern to read the printer names. All methods are static and keep no
 * state between calls.
 */
using PavoCardSDK;
using System;
using System.Text;

namespace examPrint.util
{
    public class printHelper
    {
        /// <summary>
        /// 检查打印机状态
        /// </summary>
        /// <param name="printer"></param>
        /// <returns></returns>
        public static bool checkPrintstatus(string printer, ref string msg)
        {
            // The return value only reflects whether the SDK query itself succeeded (code 0); the
            // printer's condition is reported through msg.
            bool flag = false;
            UInt32 status = 0;
            UInt32 check = PavoApi.PAVO_CheckPrinterStatus(printer, ref status);
            if (check == 0)
            {
                //相关错误/状态代码查看官方开发文档
                flag = true;
            }
            // msg is filled from status even when the SDK call returned non-zero. X8 pads to eight
            // uppercase hex digits, e.g. status 0x80 becomes 0x00000080, which is the form the
            // lookup table's keys use.
            msg = printerStatusInfo(string.Format("0x{0:X8}", status));
            return flag;
        }
        /// <summary>
        /// 获取usb连接的打印机
        /// </summary>
        /// <returns>打印机名，多台打印机名以“|”分隔</returns>
        public static string getUsbPrinter()
        {
            string printers = string.Empty;
            UInt32 pSize = 0;//需获取的字节数
            // This first call passes a null buffer and only asks the SDK for the needed byte count
            // in pSize.
            UInt32 rs = PavoApi.PAVO_EnumUSBCardPrinters(null, ref pSize);
            //有打印机
            if (rs == 0 && pSize != 0)
            {
                // A buffer of exactly that size is filled by the second call and decoded as UTF-8;
                // when the first call fails or reports zero bytes, an empty string is returned.
                byte[] printerBytes = new byte[pSize];
                PavoApi.PAVO_EnumUSBCardPrinters(printerBytes, ref pSize);
                printers = System.Text.Encoding.UTF8.GetString(printerBytes);
            }
            return printers;
        }
        /// <summary>
        /// 打印机状态提示
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string printerStatusInfo(string msg)
        {
            // Each test is a separate if, not else-if. Once msg has been replaced by Chinese text,
            // no later hex key can equal it, so the first matching key wins and later checks fall
            // through harmlessly.
            if (msg.Equals("0x00080000")) msg = "设备处于繁忙状态";
            if (msg.Equals("0x00000300")) msg = "查找色带失败";
            if (msg.Equals("0x00000080")) msg = "设备已断开连接或断电";
            if (msg.Equals("0x00000002")) msg = "打印机正在打印";
            if (msg.Equals("0x00000005")) msg = "驱动程序正在处理打印数据";
            if (msg.Equals("0x00000006")) msg = "驱动程序正在向打印机发送数据";
            if (msg.Equals("0x000100FE")) msg = "卡不匹配";
            if (msg.Equals("0x000301FE")) msg = "命令序列错误";
            if (msg.Equals("0x00030001")) msg = "SRAM错误";
            if (msg.Equals("0x00030101")) msg = "SDRAM错误";
            if (msg.Equals("0x00030201")) msg = "ADC错误";
            if (msg.Equals("0x00030301")) msg = "NVRAM R/W 错误";
            if (msg.Equals("0x00030302")) msg = "校验和错误 -  SDRAM";
            if (msg.Equals("0x00030701")) msg = "固件写入错误";
            if (msg.Equals("0x00050001")) msg = "盖子打开或半开";
            if (msg.Equals("0x00050201")) msg = "盖子打开或从打印机中某些硬件打开或半开无法打印";
            if (msg.Equals("0x00050301")) msg = "废弃盒丢失";
            if (msg.Equals("0x00050401")) msg = "废弃盒已满";
            if (msg.Equals("0x00050401")) msg = "废弃盒已满";
            if (msg.Equals("0x00008000")) msg = "卡片卡住或送纸错误";
            if (msg.Equals("0x00008001")) msg = "Card low(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00080004")) msg = "功能区丢失(找客服)";
            if (msg.Equals("0x00080103")) msg = "Out of ribbon(找客服)";
            if (msg.Equals("0x000804FE")) msg = "芯片 R / W错误";
            if (msg.Equals("0x000806FE")) msg = "不支持的功能区";
            if (msg.Equals("0x000808FE")) msg = "未知的功能区";
            if (msg.Equals("0x00080204")) msg = "打印机中缺少功能区";
            if (msg.Equals("0x00080303")) msg = "Out of ribbon in slave printer(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x000805FE")) msg = "Ribbon IC R/ W error in slave printer(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x000807FE")) msg = "Unsupported ribbon in slave printer(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x000809FE")) msg = "Unknown ribbon in slave printer(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00030000")) msg = "卡片在去打印的路上时出现问题";
            if (msg.Equals("0x00040000")) msg = "在卡片翻转过程中出现问题";
            if (msg.Equals("0x00050000")) msg = "在卡片弹出打印机时出现问题";
            if (msg.Equals("0x00030100")) msg = "卡片在去附属打印机打印的路上时出现问题";
            if (msg.Equals("0x00040100")) msg = "在附属打印机上卡片翻转过程中出现问题";
            if (msg.Equals("0x00050100")) msg = "在卡片弹出附属打印机时出现问题";
            if (msg.Equals("0x00060100")) msg = "卡片在主打印机和附属打印机直接阻塞了";
            if (msg.Equals("0x00070100")) msg = "卡片结束时卡在主打印机中";
            if (msg.Equals("0x0000001F")) msg = "发送命令到打印机失败";
            if (msg.Equals("0x0000002F")) msg = "接收命令到打印机失败";
            if (msg.Equals("0x00008010")) msg = "卡片厚度选择器未放置在正确的位置";
            if (msg.Equals("0x1100000D")) msg = "没有连接到翻转模块";
            if (msg.Equals("0x8010000C")) msg = "该操作需要智能卡，但没有智能卡目前在该设备中";
            if (msg.Equals("0x00007540")) msg = "打印机已锁定";
            // These decimal keys have no 0x prefix, so they never match a string built by
            // checkPrintstatus and apply only when a caller passes such a string directly.
            if (msg.Equals("1850")) msg = "无法连接磁性模块的COM端口";
            if (msg.Equals("1851")) msg = "读取跟踪数据失败";
            if (msg.Equals("1852")) msg = "写入轨道数据失败";
            if (msg.Equals("1853")) msg = "没有指定要读/写的轨道";
            if (msg.Equals("1855")) msg = "其中一个跟踪数据为空";
            if (msg.Equals("1856")) msg = "磁条编码器模块未连接";

            if (msg.Equals("0x00000100")) msg = "盖子打开";
            if (msg.Equals("0x00000101")) msg = "翻盖打开";

            if (msg.Equals("0x00000200")) msg = "IC芯片缺失";
            if (msg.Equals("0x00000201")) msg = "色带丢失";
            if (msg.Equals("0x00000202")) msg = "色带不匹配";
            if (msg.Equals("0x00000203")) msg = "色带类型错误";
            if (msg.Equals("0x00000301")) msg = "未检测到色带信息";
            if (msg.Equals("0x00000302")) msg = "打印失败";
            if (msg.Equals("0x00000303")) msg = "打印失败";
            if (msg.Equals("0x00000304")) msg = "未检测到色带信息";
            if (msg.Equals("0x00000400")) msg = "未检测到卡片";
            if (msg.Equals("0x00000500")) msg = "卡片堵塞";
            // Eight consecutive codes share one message here; the flip-error and firmware lines
            // below group codes the same way.
            if (msg.Equals("0x00000501") || msg.Equals("0x00000502") || msg.Equals("0x00000503") || msg.Equals("0x00000504") ||
                msg.Equals("0x00000505") || msg.Equals("0x00000506") || msg.Equals("0x00000507") || msg.Equals("0x00000508"))
                msg = "卡片需要排除";
            if (msg.Equals("0x00000600")) msg = "卡不匹配";
            if (msg.Equals("0x00000700")) msg = "Cam error(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00000800") || msg.Equals("0x00000801") || msg.Equals("0x00000802") || msg.Equals("0x00000803")) msg = "翻转错误";
            if (msg.Equals("0x00000900")) msg = "NVRAM错误(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00001000")) msg = "色带错误(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00001100")) msg = "RBN取校准失败(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00001101")) msg = "RBN电源校准失败(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00001200")) msg = "ADC 错误(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00001300") || msg.Equals("0x00001301")) msg = "FW  错误(先看打印机上显示什么错误若不能解决再找客服)";
            if (msg.Equals("0x00001400")) msg = "电源错误(先看打印机上显示什么错误若不能解决再找客服)";
            // The ready code is tested last. A string matching no key, including a well-formed hex
            // code absent from the table, is returned unchanged, so the caller still sees the raw
            // code.
            if (msg.Equals("0x00000000")) msg = "打印机就绪";
            return msg;


        }
    }
}
