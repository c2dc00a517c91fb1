/*
 * Base for background loops. StartThread creates a fresh cancellation source and runs the
 * subclass's ThreadContinousLoop on a long-running task. StopThread cancels the current source,
 * and Reset calls both in that order.
 */
using System.Threading;
using System.Threading.Tasks;

namespace BelveLia.Threading
{
    public abstract class BaseThread
    {
        protected Task CurrentTask { get; set; }
        // A loop reads the source it was started with, so after Reset the old loop still sees its
        // own cancellation instead of the new, uncancelled source.
        private readonly ThreadLocal<CancellationTokenSource> _loopTokenSource = new ThreadLocal<CancellationTokenSource>();
        private CancellationTokenSource _threadCancellationTokenSource;
        /// <summary>
        /// Inside a loop's thread this returns the source that loop was started with. On any other
        /// thread it returns the field set by the last StartThread.
        /// </summary>
        protected CancellationTokenSource ThreadCancellationTokenSource { get => _loopTokenSource.Value ?? _threadCancellationTokenSource; set => _threadCancellationTokenSource = value; }

        public void StartThread()
        {
            CancellationTokenSource source = ThreadCancellationTokenSource = new CancellationTokenSource();
            CurrentTask = new Task(() => { _loopTokenSource.Value = source; ThreadContinousLoop(); }, source.Token, TaskCreationOptions.LongRunning);
            CurrentTask.Start();
            Common.Logger.Instance.Warn($"A thread of type \"{this.GetType().Name}\" has been started!");

        }

        public void StopThread()
        {
            // This only signals the source. The loop notices at its next check, so the method
            // returns before the loop has ended.
            ThreadCancellationTokenSource.Cancel();
            Common.Logger.Instance.Warn($"A thread of type \"{this.GetType().Name}\" has been stopped!");
        }

        public void Reset()
        {
            StopThread();
            StartThread();
        }

        protected abstract void ThreadContinousLoop();

    }
}
