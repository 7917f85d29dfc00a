/*
 * Sends the given key/value pairs as a form-encoded POST through WebClient and decodes the reply
 * bytes as UTF-8 text, which it returns to the caller.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace examPrint.util
{
    public class httpHelper
    {
        /// <summary>
        /// 以表单方式POST参数，返回应答文本(UTF-8)
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="parameters">参数</param>
        /// <returns>应答文本</returns>
        public static string doHttpPost(string url, Dictionary<string, string> parameters)
        {
            NameValueCollection values = new NameValueCollection();
            // Each dictionary entry becomes one form field, and a dictionary cannot hold duplicate
            // keys, so no field is sent twice.
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                values.Add(parameter.Key, parameter.Value);
            }
            using (WebClient wc = new WebClient())
            {
                // UploadValues URL-encodes the fields as the request body; a failed request throws
                // a WebException instead of returning text.
                return Encoding.UTF8.GetString(wc.UploadValues(url, "POST", values));
            }
        }
    }
}
