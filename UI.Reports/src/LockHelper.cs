using System;
using System.Data.SqlClient;
using System.Threading;

namespace UI.Reports
{
    /// <summary>
    /// Each instance has its own private ObjLock, so only callers sharing the same LockObject
    /// exclude one another.
    /// </summary>
    public class LockObject
    {
        private object objLock;
        public LockObject()
        {
            this.objLock = new object();
        }
        public object ObjLock
        {
            get
            {
                return objLock;
            }
        }
        public bool Locked { get; set; }
    }
    /// <summary>
    /// 锁助手
    /// </summary>
    public class LockHelper
    {
        /// <summary>
        /// 加锁并执行delegate委托函数
        /// </summary>
        /// <param name="obj">锁对象</param>
        /// <param name="wait">是否等待解锁</param>
        /// <param name="action">必须执行的代码</param>
        public static T Lock<T>(LockObject obj, bool wait, ActionEx<T> action)
        {
            // A null obj or action returns default(T) without running anything.
            if (obj == null || action == null)
            {
                return default(T);
            }
            // With wait false the call is skipped while another call holds the lock and returns
            // default(T); taking the lock at once is the test, so two such calls never both run.
            // The caller cannot tell this from a real default result.
            if(!wait){
                if(obj.Locked || !Monitor.TryEnter(obj.ObjLock)){
                    return default(T);
                }
            }
            lock (obj.ObjLock)
            {
                obj.Locked = true;
                try
                {
                    return action();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Locked is cleared in finally, so it is false again after action throws, and
                    // the exception still reaches the caller.
                    obj.Locked = false;
                    if (!wait) Monitor.Exit(obj.ObjLock);
                }
            }
        }
        /// <summary>
        /// 加锁并执行delegate委托函数
        /// </summary>
        /// <param name="obj">锁对象</param>
        /// <param name="wait">是否等待解锁</param>
        /// <param name="action">必须执行的代码</param>
        public static void Lock(LockObject obj, bool wait, Action action)
        {
            // Same rules as the generic overload, but without a result.
            if (obj == null || action == null)
            {
                return;
            }
            if (!wait)
            {
                if (obj.Locked || !Monitor.TryEnter(obj.ObjLock))
                {
                    return;
                }
            }
            lock (obj.ObjLock)
            {
                obj.Locked = true;
                try
                {
                    action();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    obj.Locked = false;
                    if (!wait) Monitor.Exit(obj.ObjLock);
                }
            }
        }
        public delegate T ActionEx<out T>();
    }
    
}
