/*
 * Wraps WebClient for the launcher's REST calls. Each HttpClient gets a form-encoded content type,
 * UTF-8 text and the static user-id and user-token headers as they stand at construction. All
 * clients share one process-wide cookie container, and a client can install a certificate check
 * that accepts only chains with no policy errors. Http offers synchronous GET, POST, PUT, PATCH
 * and DELETE helpers that log failures and return null, and asynchronous variants that pass
 * (result, null) or (null, error) to a callback. GetCookie finds a stored cookie by reading the
 * container's private fields through reflection.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Collections.Specialized;
using WPFLauncher.Util;

namespace WPFLauncher.Network
{
    public class HttpClient : WebClient
    {
        #region 属性
        /// <summary>
        /// Empty until assigned; read only when a client is constructed.
        /// </summary>
        public static string userID = "";
        public static string userToken = "";
        /// <summary>
        /// Static and shared by every client, so cookies set by one response are sent on later
        /// requests from any instance; GetWebRequest attaches it.
        /// </summary>
        protected static CookieContainer m_container = new CookieContainer();
        #endregion
         
        #region 基础方法
        // 校验服务器证书
        protected static bool ValidateServerCertificate(
        object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
        {
            // A certificate passes only when the platform reports no policy errors, so a name
            // mismatch, an untrusted chain or a missing certificate each fails the connection.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        #region 构造函数
        public HttpClient(bool enableSSL = true)
        {
            //HTTPS
            if (enableSSL)
            {
                // The callback is set on ServicePointManager and so applies to every HTTPS
                // connection in the process; passing false leaves any earlier callback in place.
                ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            }

            // Default for form posts; the JSON helpers overwrite it on their own instance.
            Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            Encoding = Encoding.UTF8;
            // Copied once here, so changing userID or userToken later does not affect a client
            // that already exists.
            Headers["user-id"] = userID;
            Headers["user-token"] = userToken;
        }
        #endregion

        #region 请求头
        /// <summary>
        /// WebClient does not keep cookies by itself; attaching the shared container here is what
        /// carries cookies between requests.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request is HttpWebRequest)
            {
                (request as HttpWebRequest).CookieContainer = m_container;
            }
            return request;
        }
        #endregion

        #region Cookies
        /// <summary>
        /// Returns the first cookie whose name matches exactly and case-sensitively, from any
        /// domain or path, or null when there is none.
        /// </summary>
        public static Cookie GetCookie(string name)
        {
            Cookie c = null;
            var cookies = GetAllCookies();
            foreach (Cookie item in cookies)
            {
                if (item.Name == name)
                {
                    c = item;
                    break;
                }
            }

            return c;
        }
        #endregion
        #region 反射获取cookie
        /// <summary>
        /// Reads the CookieContainer's private m_domainTable hashtable, then each entry's private
        /// m_list, whose values are CookieCollection objects, and flattens every cookie into one
        /// list. Where either field is absent, InvokeMember throws MissingFieldException.
        /// </summary>
        private static System.Collections.Generic.List<Cookie> GetAllCookies()
        {
            System.Collections.Generic.List<Cookie> lstCookies = new System.Collections.Generic.List<Cookie>();
            object objDomainTable = m_container.GetType().InvokeMember("m_domainTable",
            System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.GetField |
            System.Reflection.BindingFlags.Instance,
            null,
            m_container, new object[] { });
            foreach (object objValue in ((System.Collections.Hashtable)objDomainTable).Values)
            {
                foreach (object objValue2 in ((System.Collections.SortedList)objValue.GetType().InvokeMember("m_list",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField |
                    System.Reflection.BindingFlags.Instance,
                null,
                objValue, new object[] { })).Values)
                {
                    foreach (Cookie c in (CookieCollection)objValue2)
                    {
                        lstCookies.Add(c);
                    }
                }
            }
            return lstCookies;
        }
        #endregion
        #endregion
    }
    #region 业务接口

    #region Data接口
    public class Http
    { 
        /// <summary>
        /// Errors reach the callback as (null, error). An exception thrown while starting is only
        /// logged and the callback is never called. The body is decoded as UTF-8, as in Patch.
        /// </summary>
        public void PatchAsync(string uri, NameValueCollection collection, Action<string, Exception> callback = null)
        {
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    hc.UploadValuesCompleted += ((object sender, UploadValuesCompletedEventArgs e) =>
                    {
                        if (e.Error != null)
                        {
                            // WebClient reports both transport failures and non-success HTTP
                            // statuses through Error, so the callback gets null in both cases and
                            // must inspect the exception to tell them apart.
                            callback?.Invoke(null, e.Error);
                            return;
                        }
                        var encoder = Encoding.UTF8;
                        string result = encoder.GetString(e.Result);
                        callback?.Invoke(result, null);
                    });
                    hc.UploadValuesAsync(new Uri(uri), "PATCH", collection);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                }
            }
        }

        // PATCH 请求
        public string Patch(string uri, NameValueCollection collection)
        {
            string result = null;
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    // The collection is form-encoded into the body and sent with method PATCH; any
                    // exception, including an HTTP error status, gives null.
                    byte[] byRemoteInfo = hc.UploadValues(uri, "PATCH", collection);
                    result = Encoding.UTF8.GetString(byRemoteInfo);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                    return null;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends an empty body with method DELETE. Unlike most helpers there is no try block, so an
        /// invalid uri makes new Uri throw straight to the caller.
        /// </summary>
        public void DeleteAsync(string uri, Action<string, Exception> callback = null)
        {
            HttpClient hc = new HttpClient();
            hc.UploadStringCompleted += ((object sender, UploadStringCompletedEventArgs e) =>
            {
                if (e.Error != null)
                {
                    callback?.Invoke(null, e.Error);
                    return;
                }
                string result = e.Result;
                callback?.Invoke(result, null);
            });
            hc.UploadStringAsync(new Uri(uri), "DELETE", "");
        }

        // DELETE 请求
        public string Delete(string uri)
        {
            // Holds the response text, or null when the request throws, which includes HTTP error
            // statuses raised as WebException.
            string result;
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    result = hc.UploadString(uri, "DELETE", "");
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                    result = null;
                }
            }
            return result;
        }

        // GET 请求
        public string Get(string uri)
        {
            // Any exception, including a non-success status, is logged at debug level and gives
            // null.
            string result = null;
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    result = hc.DownloadString(uri);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                    result = null;
                }
            }
            return result;
        }

        // Post请求
        public void PostAsync(string uri, NameValueCollection collection, Action<string, Exception> callback = null)
        {
            // An exception while starting, such as an invalid uri, is only logged, and the
            // callback is then never called.
            try
            {
                HttpClient hc = new HttpClient();
                hc.UploadValuesCompleted += ((object sender, UploadValuesCompletedEventArgs e) =>
                {
                    if (e.Error != null)
                    {
                        callback?.Invoke(null, e.Error);
                        return;
                    }
                    var encoder = Encoding.UTF8;
                    string result = encoder.GetString(e.Result);
                    callback?.Invoke(result, null);
                });
                // Without a method argument this sends POST with the form-encoded collection.
                hc.UploadValuesAsync(new Uri(uri), collection);
            }
            catch (Exception ex)
            {
                Logger.Default.Debug(ex.Message);
            }
        }

        // Post请求
        public string Post(string uri, NameValueCollection collection)
        {
            string result = null;
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    byte[] byRemoteInfo = hc.UploadValues(uri, collection);
                    result = Encoding.UTF8.GetString(byRemoteInfo);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                    return null;
                }
            }
            return result;
        }

        // Post请求
        public string Post(string uri, string parameter = "")
        {
            string result = null;
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    // The string is sent as the body under the form content type from the
                    // constructor, so parameter must already be in form encoding.
                    result = hc.UploadString(uri, parameter);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                    return null;
                }
            }

            return result;
        }
        /// <summary>
        /// Same as the string Post but sent as application/json; the header change applies only to
        /// this client instance.
        /// </summary>
        public string PostJson(string uri, string parameter)
        {
            string result = null;
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    hc.Encoding = System.Text.Encoding.UTF8;
                    hc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    result = hc.UploadString(uri, parameter);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                    return null;
                }
            }
            return result;
        }

        // PUT请求
        public string Put(string uri, NameValueCollection data)
        {
            // Form-encodes data and sends it with method PUT, returning the UTF-8 decoded reply or
            // null on any failure.
            string result;
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    byte[] byRemoteInfo = hc.UploadValues(uri, "PUT", data);
                    result = Encoding.UTF8.GetString(byRemoteInfo);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                    result = null;
                }
            }
            return result;
        }
        #endregion

        #region Ext接口
        // Post请求
        public static void PostAsync(string uri, string parameter, Action<string, Exception> callback = null)
        {
            // Sends parameter as a JSON body with method POST. The result reaches callback in the
            // same (result, error) form as the instance async helpers.
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    hc.Encoding = System.Text.Encoding.UTF8;
                    hc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    hc.UploadStringCompleted += ((object sender, UploadStringCompletedEventArgs e) =>
                    {
                        if (e.Error != null)
                        {
                            callback?.Invoke(null, e.Error);
                            return;
                        }
                        callback?.Invoke(e.Result, null);
                    });
                    hc.UploadStringAsync(new Uri(uri), "POST", parameter);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                }
            }
        }

        /// <summary>
        /// Startup exceptions here are logged at fatal level, unlike the other helpers, and the
        /// callback is then not called.
        /// </summary>
        public static void GetAsync(string uri, Action<string, Exception> callback)
        {
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    hc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    hc.DownloadStringCompleted += ((object sender, DownloadStringCompletedEventArgs e) =>
                    {
                        if (e.Error != null)
                        {
                            callback?.Invoke(null, e.Error);
                            return;
                        }
                        callback?.Invoke(e.Result, null);
                    });
                    hc.DownloadStringAsync(new Uri(uri));
                }
                catch (Exception ex)
                {
                    Logger.Default.Fatal(ex, "GetAsync Fatal");
                }
            }
        }

        /// <summary>
        /// JSON-body counterpart of the form-based instance PatchAsync; the encoding stays the
        /// UTF-8 set by the constructor.
        /// </summary>
        public static void PatchAsync(string uri, string parameter, Action<string, Exception> callback)
        {
            using (HttpClient hc = new HttpClient())
            {
                try
                {
                    hc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    hc.UploadStringCompleted += ((object sender, UploadStringCompletedEventArgs e) =>
                    {
                        if (e.Error != null)
                        {
                            callback?.Invoke(null, e.Error);
                            return;
                        }
                        callback?.Invoke(e.Result, null);
                    });
                    hc.UploadStringAsync(new Uri(uri), "PATCH", parameter);
                }
                catch (Exception ex)
                {
                    Logger.Default.Debug(ex.Message);
                }
            }
        }
        #endregion

    }
    #endregion

}
