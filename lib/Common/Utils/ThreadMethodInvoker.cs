using System;
using System.Reflection;
using System.Threading;

namespace Raltanex.MyRepository.Utils
{
    /// <summary>
    /// Runs a method on its own thread, so that the caller can keep its window responsive while it
    /// waits for IsDone.
    /// </summary>
    public class ThreadMethodInvoker<T>
    {
        private Thread thread;

        public bool IsDone { get; private set; }
        public Exception LastError { get; private set; }

        public ThreadMethodInvoker(Delegate method, bool isBackground, params object[] args)
        {
            thread = new Thread(() =>
            {
                try
                {
                    method.DynamicInvoke(args);
                }
                catch (TargetInvocationException ex)
                {
                    LastError = ex.InnerException;
                }
                catch (Exception ex)
                {
                    LastError = ex;
                }
                IsDone = true;
            });
            thread.IsBackground = isBackground;
            thread.Start();
        }

        public void Abort()
        {
            thread.Abort();
        }
    }
}
