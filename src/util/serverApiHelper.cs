/*
 * Calls the training server's HTTP endpoints and turns their JSON replies into the model objects.
 * Every method reads its endpoint URL from appSettings, posts a form dictionary through
 * httpHelper.doHttpPost, parses the reply as a JObject and reports the outcome as a bool, with
 * failure text in the ref msg argument. List-filling methods append into a caller-supplied list
 * rather than creating one, so the list must be non-null and its earlier contents stay.
 * LoginServer stores the user code and numeric user id in common. Most of the other methods take
 * userCode as an explicit argument.
 */
using examPrint.model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using examPrint.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using System.Drawing;

namespace examPrint.util
{
    public class serverApiHelper
    {
        #region

        /// <summary>
        /// 登录系统
        /// </summary>
        /// <param name="userCode">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="msg">回传的错误信息</param>
        /// <returns>true 成功   false 失败</returns>
        public static bool LoginServer(string userCode, string password, ref string msg)
        {
            bool isSuccess = false;
            Dictionary<string, string> parameter = new Dictionary<string, string>();
            string loginUrl = ConfigurationManager.AppSettings["loginUrl"];
            parameter.Add("userCode", userCode);
            parameter.Add("password", password);
            // The reply is cast to JObject and indexed directly; nothing in this method catches,
            // so a malformed reply or a missing key surfaces as an exception to the caller.
            JObject jo = JsonConvert.DeserializeObject(httpHelper.doHttpPost(loginUrl, parameter)) as JObject;
            // Login uses its own status key: only the string 00 counts as success, unlike the flag
            // field the other endpoints return.
            if (jo["key"].ToString() == "00")
            {
                isSuccess = true;
                common.userCode = userCode;
                // data is turned back into text and parsed again, which works whether the server
                // sends it as a nested object or as a JSON string. Its id must parse as a long, or
                // the call throws after common.userCode has already been set.
                JObject job = JsonConvert.DeserializeObject(jo["data"].ToString()) as JObject;
                common.userId = long.Parse(job["id"].ToString());
            }
            else
            {
                isSuccess = false;
                // Brace-and-quote wrappers are stripped, so a msg such as {"text"} reaches the
                // caller as text.
                msg = jo["msg"].ToString().Replace("{\"", "").Replace("\"}", "");
            }
            return isSuccess;
        }
        /// <summary>
        /// 获取登录用户的培训中心信息
        /// </summary>
        /// <param name="userCode">登录用户ID</param>
        /// <param name="msg">回传的错误信息</param>
        /// <param name="orgInfos">机构信息</param>
        /// <returns>true 成功   false 失败</returns>
        public static bool getOrgInfo(string userCode, ref string msg, ref List<orgInfo> orgInfos)
        {
            bool isSuccess = false;
            Dictionary<string, string> parameter = new Dictionary<string, string>();
            string orgInfoUrl = ConfigurationManager.AppSettings["OrgInfo"];
            parameter.Add("userCode", userCode);
            JObject jo = JsonConvert.DeserializeObject(httpHelper.doHttpPost(orgInfoUrl, parameter)) as JObject;
            // flag 1 means rows are in list and flag 0 means none. Here 0 counts as a failure with
            // a fixed message, because the user must belong to a center; any other flag forwards
            // the server's msg.
            string flag = jo["flag"].ToString();
            if (flag == "1")
            {
                foreach (var item in jo["list"] as JArray)
                {
                    orgInfo pn = new orgInfo();
                    // These keys are read without null checks, unlike in getCardInfo, so each row
                    // must carry ID, CODE and NAME.
                    pn.id = item["ID"].ToString();
                    pn.unitCode = item["CODE"].ToString();
                    pn.unitName = item["NAME"].ToString();
                    orgInfos.Add(pn);
                }
                isSuccess = true;
            }
            else if (flag == "0")
            {
                msg = "该用户所属中心不明，请确定用户数据是否正确！";
            }
            else
            {
                msg = "取得培训单位信息失败：" + jo["msg"].ToString();
            }
            return isSuccess;
        }
        /// <summary>
        /// 取班级
        /// </summary>
        /// <param name="year">年度</param>
        /// <param name="month">月份</param>
        /// <param name="userCode">用户code</param>
        /// <returns>true - 成功   false - 失败</returns>
        public static bool getClassInfo(string year, string month, string userCode, string orgId, string userTypeId, ref string msg, ref List<classInfo> classInfos)
        {
            bool isSuccess = false;
            Dictionary<string, string> parameter = new Dictionary<string, string>();
            string classInfoUrl = ConfigurationManager.AppSettings["classInfo"];
            parameter.Add("userCode", userCode);
            parameter.Add("trainYear", year);
            parameter.Add("trainMonth", month);
            parameter.Add("trainUnitId", orgId);
            parameter.Add("userTypeId", userTypeId);
            JObject jo = JsonConvert.DeserializeObject(httpHelper.doHttpPost(classInfoUrl, parameter)) as JObject;
            string flag = jo["flag"].ToString();
            if (flag == "1")
            {
                foreach (var item in jo["list"] as JArray)
                {
                    classInfo pn = new classInfo();
                    pn.id = item["ID"].ToString();
                    pn.classCode = item["TRAIN_CLASS_CODE"].ToString();
                    pn.className = item["TRAIN_CLASS_NAME"].ToString();
                    pn.classDate = item["TRAIN_MONTH"].ToString();
                    classInfos.Add(pn);
                }
                isSuccess = true;
            }
            else if (flag == "0")
            {
                // An empty result is a success with no rows added, so callers must check the list
                // and not just the return value.
                isSuccess = true;
            }
            else
            {
                msg = "取得培训班信息失败：" + jo["msg"].ToString();
            }
            return isSuccess;
        }
        /// <summary>
        /// 取学员卡信息
        /// </summary>
        /// <param name="userCode">用户id</param>
        /// <param name="classCode">班级code</param>
        /// <returns>true - 成功   false - 失败</returns>
        public static bool getCardInfo(string userCode, string classCode, string idCard, ref string msg, ref List<cardInfo> cardInfos)
        {
            bool isSuccess = false;
            // HTTP, parsing and image downloads all run inside this try. Any failure is rethrown
            // as a plain Exception carrying only the original message text.
            try
            {
                Dictionary<string, string> parameter = new Dictionary<string, string>();
                string getCardDataUrl = ConfigurationManager.AppSettings["cardInfo"];
                parameter.Add("userCode", userCode);
                parameter.Add("trainClassCode", classCode);
                parameter.Add("idCard", idCard);
                JObject jo = JsonConvert.DeserializeObject(httpHelper.doHttpPost(getCardDataUrl, parameter)) as JObject;
                string flag = jo["flag"].ToString();
                if (flag == "1")
                {
                    foreach (var item in jo["list"] as JArray)
                    {
                        cardInfo pn = new cardInfo();
                        // Each field falls back to an empty string when its key is absent from the
                        // row.
                        pn.classCode = item["TRAIN_CLASS_CODE"] == null ? "" : item["TRAIN_CLASS_CODE"].ToString();
                        pn.className = item["TRAIN_CLASS_NAME"] == null ? "" : item["TRAIN_CLASS_NAME"].ToString();
                        pn.testCode = item["TEST_CODE"] == null ? "" : item["TEST_CODE"].ToString();
                        pn.typeName = item["TRAIN_TYPE_NAME"] == null ? "" : item["TRAIN_TYPE_NAME"].ToString();
                        pn.IDNumber = item["ID_CARD"] == null ? "" : item["ID_CARD"].ToString();
                        pn.name = item["USER_NAME"] == null ? "" : item["USER_NAME"].ToString();
                        pn.sex = item["USER_SEX"] == null ? "" : item["USER_SEX"].ToString();
                        pn.personType = item["USER_TYPE_NAME"] == null ? "" : item["USER_TYPE_NAME"].ToString();
                        pn.personCode = item["USER_TYPE"] == null ? "" : item["USER_TYPE"].ToString();
                        pn.post = item["DUTY_NAME"] == null ? "" : item["DUTY_NAME"].ToString();
                        pn.trainUnit = item["TRAIN_UNIT"] == null ? "" : item["TRAIN_UNIT"].ToString();
                        pn.testTime = item["TEST_TIME"] == null ? "" : item["TEST_TIME"].ToString();
                        pn.score = item["SCORE"] == null ? "" : item["SCORE"].ToString();
                        // Certificate state is reduced to display texts: only the exact value 已发
                        // gives 已制证, any other present value gives 未制证, and an absent key gives an
                        // empty status.
                        if (item["CERT_STATE"] == null)
                            pn.status = "";
                        else
                        {
                            if (item["CERT_STATE"].ToString() == "已发")
                                pn.status = "已制证";
                            else
                                pn.status = "未制证";
                        }
                        pn.authority = item["ISSUE_DEPT"] == null ? "" : item["ISSUE_DEPT"].ToString();
                        pn.firstDate = item["GET_DATE"] == null ? "" : item["GET_DATE"].ToString();
                        pn.validTimeBegin = item["BEGIN_DATE"] == null ? "" : item["BEGIN_DATE"].ToString();
                        pn.validTimeEnd = item["END_DATE"] == null ? "" : item["END_DATE"].ToString();
                        pn.recheckDate = item["REVIEW_DATE"] == null ? "" : item["REVIEW_DATE"].ToString();
                        pn.onceDate = item["ONE_EDUCATE"] == null ? "" : item["ONE_EDUCATE"].ToString();
                        pn.secondDate = item["TWO_EDUCATE"] == null ? "" : item["TWO_EDUCATE"].ToString();
                        pn.company = item["WORK_UNIT"] == null ? "" : item["WORK_UNIT"].ToString();
                        pn.operation = item["OPERATE_ITEM"] == null ? "" : item["OPERATE_ITEM"].ToString();
                        // photo holds a path that is appended to the serverUrl setting; the
                        // downloaded bytes become photoImgData.
                        pn.photo = item["IMG_64"] == null ? "" : item["IMG_64"].ToString();
                        //取得学员照片数据
                        if (!string.IsNullOrEmpty(pn.photo))
                        {
                            try
                            {
                                using (WebClient wc = new WebClient())
                                {
                                    byte[] photoData = wc.DownloadData(ConfigurationManager.AppSettings["serverUrl"] + pn.photo);
                                    pn.photoImgData = photoData;
                                }
                            }
                            catch (Exception)
                            {
                                // A failed photo download aborts the whole call, and rows added
                                // before it stay in cardInfos.
                                throw new Exception("取得学员照片异常");
                            }
                        }
                        else
                        {
                            // Without a photo path, the bundled placeholder image is stored as BMP
                            // bytes, so every row ends up with photoImgData set.
                            Bitmap bmp = Resources.nopersonPhoto;
                            MemoryStream ms = new MemoryStream();
                            bmp.Save(ms, ImageFormat.Bmp);
                            pn.photoImgData = ms.ToArray();
                            ms.Close();
                            bmp.Dispose();
                        }
                        // qrCode keeps the CODE text; the QR image itself is downloaded separately
                        // below and doesn't use this value.
                        pn.qrCode = item["CODE"] == null ? "" : item["CODE"].ToString();
                        pn.field1 = item["field1"] == null ? "" : item["field1"].ToString();
                        //取二维码数据
                        if (!string.IsNullOrEmpty(pn.field1))
                        {
                            try
                            {
                                // The image URL is built from classCode, field1 and IDNumber:
                                // class C1, field1 F and ID N give serverUrl +
                                // /upload/gjjQrcode/ty/C1/F_N.jpg. When field1 is empty,
                                // qrcodeImgData stays null.
                                string qrCodeUrl = ConfigurationManager.AppSettings["serverUrl"] + "/upload/gjjQrcode/ty/" + pn.classCode + "/" + pn.field1 + "_" + pn.IDNumber + ".jpg";
                                using (WebClient wc = new WebClient())
                                {
                                    byte[] qrCode = wc.DownloadData(qrCodeUrl);
                                    pn.qrcodeImgData = qrCode;
                                }
                            }
                            catch (Exception)
                            {
                                throw new Exception("取得二维码图片异常");
                            }
                        }
                        pn.CardNo = item["NO"] == null ? "" : item["NO"].ToString();
                        pn.field4 = item["field4"] == null ? "" : item["field4"].ToString();
                        cardInfos.Add(pn);
                    }
                    isSuccess = true;
                }
                else if (flag == "0")
                {
                    // flag 0 is an empty but successful result, leaving cardInfos unchanged.
                    isSuccess = true;
                }
                else
                {
                    msg = "取得培训班制证人员信息失败：" + jo["msg"].ToString();
                }
                return isSuccess;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
        }
        /// <summary>
        /// 更新学员卡信息-已制卡
        /// </summary>
        /// <param name="userCode">用户Code</param>
        /// <param name="testCodes">选中的考试号</param>
        /// <param name="idCards">选中的身份证号</param>
        /// <param name="trainCode">班级code</param>
        /// <param name="msg">回传的错误信息</param>
        /// <returns>true - 成功   false - 失败</returns>
        public static bool saveCardInfo(string userCode, string testCodes, string idCards, string trainCode, ref string msg)
        {
            bool isSuccess = false;
            Dictionary<string, string> parameter = new Dictionary<string, string>();
            string saveCardUrl = ConfigurationManager.AppSettings["saveCard"];
            parameter.Add("userCode", userCode);
            parameter.Add("trainClassCode", trainCode);
            // Both strings are wrapped in single quotes before sending, e.g. testCodes T1 is sent
            // as 'T1'. Any joining of several values is left to the caller.
            parameter.Add("userCodeStrs", "'" + idCards + "'");
            parameter.Add("testCodeStrs", "'" + testCodes + "'");
            JObject jo = JsonConvert.DeserializeObject(httpHelper.doHttpPost(saveCardUrl, parameter)) as JObject;
            if (jo["flag"].ToString() == "1")
            {
                isSuccess = true;
            }
            // msg is overwritten with the server's text on success as well as on failure.
            msg = jo["msg"].ToString();
            return isSuccess;
        }
        /// <summary>
        /// 取人员类别
        /// </summary>
        /// <param name="msg">回传的错误信息</param>
        /// <param name="userTypes">人员类别信息</param>
        /// <returns>true 成功   false 失败</returns>
        public static bool getUserTypeList(ref string msg, ref List<userType> userTypes)
        {
            bool isSuccess = false;
            Dictionary<string, string> parameter = new Dictionary<string, string>();
            string userTypeUrl = ConfigurationManager.AppSettings["userType"];
            // This endpoint takes no parameters, but an empty dictionary is still posted.
            JObject jo = JsonConvert.DeserializeObject(httpHelper.doHttpPost(userTypeUrl, parameter)) as JObject;
            string flag = jo["flag"].ToString();
            if (flag == "1")
            {
                foreach (var item in jo["list"] as JArray)
                {
                    userType pn = new userType();
                    // id goes through Convert.ToInt64 on the token, so a non-numeric or missing id
                    // throws instead of yielding zero.
                    pn.id = Convert.ToInt64(item["id"]);
                    pn.name = item["userTypeName"].ToString();
                    userTypes.Add(pn);
                }
                isSuccess = true;
            }
            else if (flag == "0")
            {
                isSuccess = true;
            }
            else
            {
                msg = "取得人员类别信息失败：" + jo["msg"].ToString();
            }
            return isSuccess;
        }
    }
    #endregion
}
