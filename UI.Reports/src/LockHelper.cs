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
        /// <param name="lockObject">锁对象</param>
        /// <param name="wait">是否等待解锁</param>
        /// <param name="action">必须执行的代码</param>
        public static T Lock<T>(LockObject lockObject, bool wait, ActionEx<T> action)
        {
            // A null lockObject or action returns default(T) without running anything.
            if (lockObject == null || action == null)
            {
                return default(T);
            }
            // With wait false the call is skipped while another call holds the lock and returns
            // default(T); taking the lock at once is the test, so two such calls never both run.
            // The caller cannot tell this from a real default result.
            if(!wait){
                if(lockObject.Locked || !Monitor.TryEnter(lockObject.ObjLock)){
                    return default(T);
                }
            }
            lock (lockObject.ObjLock)
            {
                lockObject.Locked = true;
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
                    lockObject.Locked = false;
                    if (!wait) Monitor.Exit(lockObject.ObjLock);
                }
            }
        }
        /// <summary>
        /// 加锁并执行delegate委托函数
        /// </summary>
        /// <param name="lockObject">锁对象</param>
        /// <param name="wait">是否等待解锁</param>
        /// <param name="action">必须执行的代码</param>
        public static void Lock(LockObject lockObject, bool wait, Action action)
        {
            // Same rules as the generic overload, but without a result.
            if (lockObject == null || action == null)
            {
                return;
            }
            if (!wait)
            {
                if (lockObject.Locked || !Monitor.TryEnter(lockObject.ObjLock))
                {
                    return;
                }
            }
            lock (lockObject.ObjLock)
            {
                lockObject.Locked = true;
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
                    lockObject.Locked = false;
                    if (!wait) Monitor.Exit(lockObject.ObjLock);
                }
            }
        }
        public delegate T ActionEx<out T>();
    }
    
}
