/*
 * Downloads a file from a URL to a local path, either blocking through WebClient or asynchronously
 * through ClassWebClient, whose progress, completion and time-over events are forwarded through
 * this class's own events with the original sender. The parameterless overloads use the paths
 * given to the constructor; the shared Instance is built with empty paths, so those overloads
 * return -1 on it. Codes are -1 for an empty URL, -2 for a URL without '/', -3 or -4 when the
 * optional probe of the asynchronous path fails, and 1 otherwise. An empty local path becomes
 * temp/ plus the last URL segment.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.IO;


namespace ServiceHelper
{
    /// <summary>
    /// 文件下载
    /// </summary>
    public class ClassDownload
    {
        #region 事件
        public event DownloadProgressChangedEventHandler ProgressChanged;
        public event AsyncCompletedEventHandler FileCompleted;
        public event AsyncCompletedEventHandler TimeOver;
        #endregion 
        #region 属性
        private static ClassDownload instance;
        /// <summary>
        /// web 路径
        /// </summary>
        private string webPath = "";
        /// <summary>
        /// WEB路径
        /// </summary>
        public string WebPath
        {
            get { return webPath; }
        }
        /// <summary>
        /// 本地保存文件路径
        /// </summary>
        private string locPath = "";
        /// <summary>
        /// 本地保存文件路径
        /// </summary>
        public string LocPath
        {
            get { return locPath; }
        }
        #endregion 
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fwpath">路径</param>
        /// <param name="flpath">保存路径</param>
        public ClassDownload(string fwpath, string flpath)
        {
            webPath = fwpath;
            locPath = flpath;
        }
        public static ClassDownload Instance
        {
            get
            {
                if (instance == null) instance = new ClassDownload("", "");
                return instance;            
            }
        }
        #endregion 
        #region 核心函数
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <returns></returns>
        public int GetFile()
        {
            return   GetFile(webPath,locPath);
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="fpath">路径</param>
        /// <param name="fname">保存路径</param>
        /// <returns></returns>
        public int GetFile(string fpath, string fname)
        {
            //保存路径
            if (String.IsNullOrWhiteSpace(fpath)) return -1;
            string[] segments = fpath.Split('/');
            if (segments.Length < 2) return -2;
            //下载
            long length;
            // A full GET sent only to read Content-Length and then closed; a failure here, such as
            // an unreachable host or a 404, throws to the caller instead of giving a return code.
            using (WebResponse probe = HttpWebRequest.Create(fpath).GetResponse()) length = probe.ContentLength;
            // A reply without Content-Length reports -1, so nothing is downloaded and the method
            // still returns 1.
            if (length > 0)
            {
                if (String.IsNullOrWhiteSpace(fname)) {
                    // E.g. "temp/a.zip", with the temp folder created under the current directory
                    // if it is missing.
                    fname = "temp/" + segments[segments.Length - 1];
                    if (!Directory.Exists("temp/")) { Directory.CreateDirectory("temp/"); }
                }
                WebClient wClient = new WebClient();
                wClient.DownloadFile(fpath, fname);
            }
            return 1;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="downTimeout"></param>
        /// <returns></returns>
        public int GetFileAsync(out ClassWebClient webclient,int downTimeout = 24 * 60 * 60 * 1000)
        {
            // The default timeout is 24*60*60*1000 = 86,400,000 ms, one day; the probe is skipped
            // because withoutTest defaults to true.
            return GetFileAsync(webPath, locPath, out webclient, downTimeout);
        }

        public int GetFileAsync(string fpath, string fname, out ClassWebClient webclient, int downTimeout = 24 * 60 * 60 * 1000, bool withoutTest = true)
        {
            // Stays null unless a download is started, including when the method returns 1 because
            // the probe showed no content.
            webclient = null;
            //保存路径
            if (String.IsNullOrWhiteSpace(fpath)) { return -1; }
            string[] segments = fpath.Split('/');
            if (segments.Length < 2) { return -2; }
            WebRequest request = null;
            WebResponse response = null;
            //下载
            if (!withoutTest)
            {
                try
                {
                    request = HttpWebRequest.Create(fpath);
                }
                catch
                {
                    // Create throws for a malformed URL or an unsupported scheme.
                    return -3;
                }
                try
                {
                    request.Timeout = 10000;
                    // The probe waits at most 10,000 ms; a timeout, a network error or an HTTP
                    // error status all give -4.
                    response = request.GetResponse();
                }
                catch 
                {
                    return -4;
                }
            }
            // With a probe, the download starts only if the probe reported a positive
            // Content-Length; otherwise the probe reply is closed and 1 is still returned, with
            // webclient null.
            if (withoutTest || (response != null && response.ContentLength > 0))
            {
                if (!withoutTest)
                {
                    // The probe is closed before the download so that its connection is not held
                    // while the file transfers.
                    response.Close();
                    response = null;
                    request.Abort();
                    request = null;
                }
                if (String.IsNullOrWhiteSpace(fname))
                {
                    fname = "temp/" + segments[segments.Length - 1];
                    if (!Directory.Exists("temp/"))
                    {
                        Directory.CreateDirectory("temp/");
                    }
                }
                ClassWebClient wClient = new ClassWebClient();
                webclient = wClient;
                wClient.Timeout = downTimeout;
                //用事件来控制下载
                wClient.SetEvent();
                // Handlers are added to each new client, so overlapping downloads all raise this
                // instance's events; sender tells them apart.
                wClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wClient_DownloadProgressChanged);
                wClient.DownloadFileCompleted += new AsyncCompletedEventHandler(wClient_DownloadFileCompleted);
                wClient.TimeOver += new AsyncCompletedEventHandler(wClient_TimeOver);
                wClient.DownloadFileAsyncWithTimeout(new Uri(fpath), fname, fpath);
            }
            else if (response != null)
            {
                response.Close();
            }
            // Returns as soon as the download is started; finishing is reported through
            // FileCompleted or TimeOver.
            return 1;
        }

        /// <summary>
        /// Forwards with the same sender and args; with no subscriber the notice is dropped, as in
        /// the two handlers below.
        /// </summary>
        private void wClient_TimeOver(object sender, AsyncCompletedEventArgs e)
        {
            if (this.TimeOver != null)
            {
                TimeOver(sender, e);
            }
        }

        private void CancelAsync()
        {

        }

        private void wClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            //通知文件已经下载完毕

            if (this.FileCompleted != null)
            {
                FileCompleted(sender, e);
            }
        }

        private void wClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            //通知下载进度改变
            if (this.ProgressChanged != null)
            {
                ProgressChanged(sender, e);
            }

        }
        #endregion
    }
}
