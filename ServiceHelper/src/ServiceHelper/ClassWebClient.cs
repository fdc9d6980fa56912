/*
 * Adds a stall timeout to asynchronous file downloads. DownloadFileAsyncWithTimeout starts a
 * TimeOverTimer and then the download. Progress events reset that timer and completion stops it.
 * If the timer raises TimeOver, the download is cancelled and this class raises its own TimeOver
 * with a "Time Over" error. Call SetEvent first so the progress and completion handlers are
 * attached.
 */
using System;
using System.Net;
using System.Threading;
using System.ComponentModel;

namespace ServiceHelper
{
    //WebClient添加一个 超时的方法DownloadFileWithTimeout 并解决UI界面卡死的问题
    /// <summary>
    /// 下载类
    /// </summary>
    public class ClassWebClient : WebClient
    {
        /// <summary>
        /// Saved so the TimeOver event reports the same token passed to the download.
        /// </summary>
        object _userToken = null;

        /// <summary>
        /// 超时事件
        /// </summary>
        public event AsyncCompletedEventHandler TimeOver;

        /// <summary>
        /// Stays null until DownloadFileAsyncWithTimeout runs, and each call to it creates a new
        /// one.
        /// </summary>
        TimeOverTimer timer;

        int timeOut = 3000;//设置超时时间 默认 3秒
        /// <summary>
        /// 下载超时时间   单位毫秒
        /// </summary>
        public int Timeout
        {
            get
            {
                if (timer == null)
                {
                    return timeOut;
                }
                else
                {
                    return timer.Timeout;
                }
            }

            set
            {
                if (timer != null)
                {
                    //毫秒
                    timer.Timeout = value<=0?1000:value;
                }
                // Non-positive values become 1000 ms, so setting 0 or -5 stores 1000; the field is
                // also what a new timer starts with.
                timeOut = value <= 0 ? 1000 : value;
            }
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest w = base.GetWebRequest(address);
            //超时时间  毫秒
            w.Timeout = this.Timeout;
            return w;
        }


        public void SetEvent()
        {
            this.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ClassWebClient_DownloadProgressChanged);
            this.DownloadFileCompleted += new AsyncCompletedEventHandler(ClassWebClient_DownloadFileCompleted);
        }

        /// <summary>
        /// 超时下载方法
        /// </summary>
        public void DownloadFileAsyncWithTimeout(Uri address, string fileName, object userToken)
        {
            _userToken = userToken;
            timer = new TimeOverTimer();
            timer.TimeOver += new EventHandler(timer_TimeOver);
            timer.Interval = 100;
            timer.Timeout = timeOut;
            timer.AutoReset = true;
            timer.Start();
            DownloadFileAsync(address, fileName, userToken);
        }

        void timer_TimeOver(object sender, EventArgs e)
        {
            this.CancelAsync();
            if (TimeOver != null)
            {
                // The event args mark the download as cancelled and carry the saved user token.
                TimeOver(this, new AsyncCompletedEventArgs(new Exception("Time Over"), true, _userToken));
            }
        }

        void ClassWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            timer.Stop();
        }

        void ClassWebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            timer.Reset();//设置定时器Reset 定时器不会执行TimeOver事件
        }
    }
}
