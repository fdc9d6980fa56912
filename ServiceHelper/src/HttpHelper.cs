/*
 * Sends HTTP requests to Domain followed by the url given to a public Send overload, in three
 * forms: a blocking text request, the same request run on a thread-pool thread with its result
 * passed to a callback, and a blocking multipart upload of form fields and files. Each private
 * PostData builds an HttpWebRequest in the same way, sends a UTF-8 body and reads the reply as
 * UTF-8. Outcomes are reported as 1 with the response text, or -1 with text of the form
 * "-1,<message>,". Calls share the Instance singleton, the Domain prefix and the cookie container
 * used by requests that pass newCookie as false.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

/// <summary>
/// HTTP请求类
/// </summary>
public class HttpHelper
{
    private static HttpHelper _instance;

    internal string Domain = "";
    public static HttpHelper Instance
    {
        get {
            // Created on first read; assigning null through the setter makes the next read build a
            // fresh instance.
            if(_instance == null) _instance = new HttpHelper();
            return _instance;
        }
        set { _instance = value; }
    }

    /// <summary>
    /// Used only by requests that pass newCookie as false, so cookies set by one such response are
    /// sent with the next; with the default true a request carries no cookie container.
    /// </summary>
    CookieContainer cc = new CookieContainer();
    /// <summary>
    /// Internal, so code outside this assembly reaches an instance only through Instance.
    /// </summary>
    internal HttpHelper() { }

    #region 同步请求
    /// <summary>
    /// 取回的字符，-1为请求错误时
    /// </summary>
    /// <param name="url">网页地址</param>
    /// <param name="postDataStr">数据字符</param>
    /// <param name="cType">数据格式 text/html、application/json、application/x-www-form-urlencoded</param>
    /// <param name="httpVerb">"GET"、"POST"、"PUT"、"DELETE"、"HEAD"</param>
    /// <param name="author">握手字符串</param>
    /// <param name="newCookie">是否cookie</param>
    /// <param name="keepAlive">是否维持链接</param>
    /// <returns></returns>
    private int PostData(string url, string postDataStr, string cType, string httpVerb, string author, out string result, bool newCookie = true, bool keepAlive = false)
    {
        HttpWebRequest request = null;
        if (url.StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
        {
            request = WebRequest.Create(url) as HttpWebRequest;
            // These ServicePointManager assignments are static and process-wide: once any https
            // request runs, the validation callback, TLS 1.2, revocation checking, the limit of
            // 100 connections and sending bodies without waiting for "100 Continue" stay in force
            // for later requests in the process, not only this one.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            request.ProtocolVersion = HttpVersion.Version11;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.CheckCertificateRevocationList = true;
            ServicePointManager.DefaultConnectionLimit = 100;
            ServicePointManager.Expect100Continue =false;
        }
        else
        {
            request = (HttpWebRequest)WebRequest.Create(url);
        }
        //内存
        if (!newCookie)
            request.CookieContainer = cc;
        //保持连接
        request.KeepAlive = keepAlive;
        //默认认证
        request.Credentials = CredentialCache.DefaultCredentials;
        // The value goes into the Authorization header exactly as given; an empty or null value
        // sends no header.
        if (!string.IsNullOrEmpty(author))
        {
            //握手
            request.Headers.Add("Authorization", author);
        }
        if (!string.IsNullOrEmpty(cType))
        {
            //数据格式 text/xml text/json
            request.ContentType = cType;
        }
        // With no verb given, the request keeps HttpWebRequest's default method, GET.
        if (!string.IsNullOrEmpty(httpVerb))
        {
            //请求方式
            request.Method = httpVerb;
        }

        Encoding encoding = Encoding.UTF8;
        result = string.Empty;
        try
        {
            //写入
            if (!string.IsNullOrEmpty(postDataStr))
            {
                // ContentLength counts UTF-8 bytes, not characters: "é" is one character but two
                // bytes.
                byte[] data = encoding.GetBytes(postDataStr);
                request.ContentLength = data.Length;
                using (Stream requestStream = request.GetRequestStream()) requestStream.Write(data, 0, data.Length);
            }
            //得到响应
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                //读取返回
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Only a 200 reply is read; another success status such as 204 leaves result
                    // empty, and the method still returns 1.
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(responseStream, encoding))
                        {
                            result = sr.ReadToEnd();
                            sr.Close();
                        }
                        responseStream.Close();
                    }
                }
                response.Close();
            }
        }
        catch (WebException ex)
        {
            // HttpWebRequest throws WebException for 4xx and 5xx replies as well as for network
            // failures; closing the error response releases its connection.
            if (ex.Response != null) ex.Response.Close();
            // Callers can test either the -1 return or the "-1," prefix of result.
            result = "-1," + ex.Message + "," + result;
            return -1;
        }
        finally
        {
            // Runs on both outcomes, including before the success return below, so every request
            // is aborted once its reply has been read or has failed.
            request.Abort();
        }
        return 1;
    }

    private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        // Accepts a certificate only when no chain, name or availability error was reported, so a
        // bad certificate surfaces as a WebException in the catch blocks.
        return sslPolicyErrors == SslPolicyErrors.None;
    }
    #endregion

    #region 线程请求
    /// <summary>
    /// The request is set up on the calling thread, but writing the body, reading the reply and
    /// running the callback all happen on a thread-pool thread, so a UI caller must marshal back
    /// before touching controls.
    /// </summary>
    private void PostData<T>(string url, string postDataStr, string cType, string httpVerb, string author, CallBackEventHandler<T> callback = null, bool newCookie = true, bool keepAlive = false)
    {
        HttpWebRequest request = null;
        if (url.StartsWith("https",StringComparison.InvariantCultureIgnoreCase))
        {
            request = WebRequest.Create(url) as HttpWebRequest;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            request.ProtocolVersion = HttpVersion.Version11;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.CheckCertificateRevocationList = true;
            ServicePointManager.DefaultConnectionLimit = 100;
            ServicePointManager.Expect100Continue = false;
        }
        else
        {
            request = (HttpWebRequest)WebRequest.Create(url);
        }
        //内存
        if (!newCookie)
            request.CookieContainer = cc;
        //保持连接
        request.KeepAlive = keepAlive;
        //默认认证
        request.Credentials = CredentialCache.DefaultCredentials;

        if (!string.IsNullOrEmpty(author))
        {
            //握手
            request.Headers.Add("Authorization", author);
        }
        if (!string.IsNullOrEmpty(cType))
        {
            //数据格式 text/xml text/json
            request.ContentType = cType;
        }
        if (!string.IsNullOrEmpty(httpVerb))
        {
            //请求方式
            request.Method = httpVerb;
        }

        Encoding encoding = Encoding.UTF8;
        // The work item captures request, url, postDataStr and callback; this method returns as
        // soon as the item is queued, before any network traffic.
        ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(object state)
        {
            string result = string.Empty;
            try
            {
                //写入
                if (!string.IsNullOrEmpty(postDataStr))
                {
                    byte[] data = encoding.GetBytes(postDataStr);
                    request.ContentLength = data.Length;
                    using (Stream requestStream = request.GetRequestStream()) requestStream.Write(data, 0, data.Length);
                }
                //得到响应
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    //读取返回
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream responseStream = response.GetResponseStream())
                        {
                            using (StreamReader sr = new StreamReader(responseStream, encoding))
                            {
                                result = sr.ReadToEnd();
                                sr.Close();
                            }
                            responseStream.Close();
                        }
                    }
                    response.Close();
                }
                // Aborted before the callback runs, so the connection is released before control
                // passes to the caller's code.
                request.Abort();
                // ResultI 1 marks success, and ResultS repeats the text passed as the first
                // argument; as in the blocking path, a non-200 success status gives empty text.
                if (callback != null)
                    callback(result, new CallBackEventArgs() { ResultI = 1, ResultS = result, Url = url, Content = postDataStr });
            }
            catch (Exception ex)
            {
                // Any failure on this thread reaches the callback, in the same "-1,<message>,"
                // format as the synchronous request; an error response and the request are released.
                if (ex is WebException webException && webException.Response != null) webException.Response.Close();
                request.Abort();
                result = "-1," + ex.Message + "," + result;
                // With no callback both outcomes are discarded; the public asynchronous Send
                // always passes one, its wrapper.
                if (callback != null) 
                    callback(result, new CallBackEventArgs() { ResultI = -1, ResultS = result, Url = url, Content = postDataStr });
            }
        }));
    }
    #endregion

    //创建分段数据体
    private int PostData(out string result, string url, string author, string fileKeyName, string[] files, NameValueCollection formFields = null, int? timeOut = null)
    {
        // The boundary is six dashes plus the current tick count in hex, so it changes with every
        // call; the same value must appear in ContentType and in every delimiter.
        string boundary = "------" + DateTime.Now.Ticks.ToString("x");
        // Starts with CRLF so each file part begins on a fresh line after whatever came before,
        // and ends with CRLF so the part header follows directly.
        byte[] beginBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
        // The closing delimiter adds "--" after the boundary, which ends the body.
        byte[] endBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--");
        // Form fields carry their own delimiter in this template, so only file parts write
        // beginBoundary.
        string stringHeaderTemplate = "\r\n--" + boundary +
            "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
        string fileHeaderTemplate =
        "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type:application/octet-stream\r\n\r\n";
        HttpWebRequest request = null;
        if (url.StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
        {
            request = WebRequest.Create(url) as HttpWebRequest;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            request.ProtocolVersion = HttpVersion.Version11;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.CheckCertificateRevocationList = true;
            ServicePointManager.DefaultConnectionLimit = 100;
            ServicePointManager.Expect100Continue = false;
        }
        else
        {
            request = (HttpWebRequest)WebRequest.Create(url);
        }
        if (!string.IsNullOrEmpty(author))
        {
            //握手
            request.Headers.Add("Authorization", author);
        }
        request.ContentType = "multipart/form-data; boundary=" + boundary;
        request.Method = "POST";
        request.KeepAlive = true;
        // Without timeOut the request keeps HttpWebRequest's default timeout; the public Send
        // never passes one.
        if (timeOut.HasValue) request.Timeout = timeOut.Value;
        // The whole body, files included, is built in memory first so that ContentLength is known
        // before sending.
        Stream memStream = new System.IO.MemoryStream();
        if (formFields != null)
        {
            //写入字符串
            string[] formitem = formFields.Keys.Cast<string>().Select(key => string.Format(stringHeaderTemplate, key, formFields[key])).ToArray();
            foreach (byte[] formitembytes in formitem.Select(item => Encoding.UTF8.GetBytes(item)))
            {
                memStream.Write(formitembytes, 0, formitembytes.Length);
            }
        }
        //写入文件
        if (files != null && files.Length > 0)
        {
            for (int i = 0; i < files.Length; i++)
            {
                // Null entries and paths that do not exist are skipped without notice, and every
                // file part uses the same field name, fileKeyName. Files are read before the try
                // below, so exceptions from reading them reach the caller of Send.
                if(files[i] != null && File.Exists(files[i]))
                { 
                    memStream.Write(beginBoundary, 0, beginBoundary.Length);
                    // filename carries the path exactly as passed, directory included, e.g.
                    // "C:\data\a.txt" rather than "a.txt".
                    string header = string.Format(fileHeaderTemplate, fileKeyName, files[i]);
                    byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                    memStream.Write(headerbytes, 0, headerbytes.Length);
                    //文件流
                    using (FileStream fileStream = new FileStream(files[i], FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[1024];
                        int bytesRead = 0;
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            memStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }
        }
        //写入包尾
        memStream.Write(endBoundary, 0, endBoundary.Length);
        // Total bytes written, including fields, files and the closing delimiter.
        request.ContentLength = memStream.Length;
        //返回结果
        result = string.Empty;
        try
        {
            //写入请求体
            using (Stream requestStream = request.GetRequestStream())
            {
                // The rewind is needed because writing left the position at the end; without it,
                // Read would copy nothing.
                memStream.Position = 0;
                byte[] tempBuffer = new byte[memStream.Length];
                memStream.Read(tempBuffer, 0, tempBuffer.Length);
                memStream.Close();
                requestStream.Write(tempBuffer, 0, tempBuffer.Length);
            }
            //返回解析
            using (WebResponse response = request.GetResponse())
            {
                // Unlike the other paths, the status code is not checked here; any reply that did
                // not throw is read.
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                    {
                        result = reader.ReadToEnd();
                        reader.Close();
                    }
                    responseStream.Close();
                }
                response.Close();
            }
            request.Abort();
            return 1;
        }
        catch (WebException ex)
        {
            if (ex.Response != null) ex.Response.Close();
            request.Abort();
            // Same "-1,<message>," form as the other paths.
            result = "-1," + ex.Message + "," + result;
            return -1;
        }                    
    }

    /// <summary>
    /// 发送同步请求
    /// </summary>
    /// <param name="url">请求地址</param>
    /// <param name="data">请求值</param>
    /// <param name="cType">数据格式</param>
    /// <param name="httpVerb">"GET"、"POST"、"PUT"、"DELETE"、"HEAD"</param>
    /// <param name="author">秘钥</param>
    /// <param name="response">返回值</param>
    /// <returns></returns>
    public int Send<T>(string url, string data, string cType, string httpVerb, string author, out object response) 
    {
        string result = string.Empty;
        // Uses the defaults newCookie true and keepAlive false, so no cookies are kept and the
        // connection is not reused.
        int ret = PostData(Domain + url, data, cType, httpVerb, author, out result);
        // Both branches hand back the same string: the reply body on 1, the "-1,<message>," text
        // on -1.
        if(ret > 0)
        {
            response = result;
            return ret;
        }
        response = result;
        return ret;
    }

    /// <summary>
    /// 发送同步请求
    /// </summary>
    /// <param name="response">返回值</param>
    /// <param name="url">请求地址</param>
    /// <param name="author">秘钥</param>
    /// <param name="fileKey">文件字符窜值</param>
    /// <param name="files">文件路径</param>
    /// <param name="formFields">请求字典参数</param>
    /// <returns></returns>
    public int Send(out object response, string url, string author, string fileKey, string[] files,NameValueCollection formFields = null)
    {
        string result = string.Empty;
        int ret = PostData(out result, Domain + url, author, fileKey, files, formFields);
        response = result;
        return ret;       
    }

    /// <summary>
    /// 发送异步请求
    /// </summary>
    /// <param name="url">请求地址</param>
    /// <param name="data">请求值</param>
    /// <param name="cType">数据格式</param>
    /// <param name="httpVerb">"GET"、"POST"、"PUT"、"DELETE"、"HEAD"</param>
    /// <param name="author">秘钥</param>
    /// <param name="callback">返回函数</param>
    public void Send<T>(string url, string data, string cType, string httpVerb, string author, CallBackEventHandler<T> callback = null)
    {
        // Each request hands its own callback on, so overlapping requests reach their own handlers.
        PostData<T>(Domain + url, data, cType, httpVerb, author, new CallBackEventHandler<T>((sender, e) => httpCallback<T>(callback, sender, e)));
    }
    
    /// <summary>
    /// 异步回调
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void httpCallback<T>(CallBackEventHandler<T> callback, object sender, CallBackEventArgs e)
    {
        // A null args object reaches no callback.
        if (e != null)
        {
            // Copies the four result fields into a new args object; Entity is not carried over, so
            // the caller always sees it as null.
            CallBackEventArgs result = new CallBackEventArgs { ResultI = e.ResultI, ResultS = e.ResultS, Url = e.Url, Content = e.Content };
            if (e.ResultI > 0)
            {
                result.Entity = null;
            }
            // The first argument is ResultS; with a null callback the result is dropped.
            if (callback != null)
                callback(e.ResultS, result);
        }     
    }
} 
