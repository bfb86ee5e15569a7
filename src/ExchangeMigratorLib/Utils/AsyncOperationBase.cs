using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace Zaltavex.ExchangeMigratorLib.Utils
{
  /// <summary>
  /// Runs DoWork off the thread that began it and raises AsyncOperationCompleted back on that
  /// thread. An exception thrown by DoWork becomes an error message.
  /// </summary>
  public abstract class AsyncOperationBase
  {
    /// <summary>
    /// Posts to the thread that began the operation; set by BeginAsyncOperation.
    /// </summary>
    protected AsyncOperation m_asyncOperation;

    public event EventHandler<AsyncOperationCompletedEventArgs> AsyncOperationCompleted;

    public void BeginAsyncOperation()
    {
      m_asyncOperation = AsyncOperationManager.CreateOperation(null);
      ThreadPool.QueueUserWorkItem(RunOperation);
    }

    /// <summary>
    /// Runs on a pool thread; errors that do not end the work are added to errorMessages.
    /// </summary>
    protected abstract void DoWork(List<string> errorMessages);

    private void RunOperation(object state)
    {
      var args = new AsyncOperationCompletedEventArgs();
      try
      {
        DoWork(args.ErrorMessages);
      }
      catch (Exception e)
      {
        args.ErrorMessages.Add(e.Message);
      }

      m_asyncOperation.PostOperationCompleted(delegate
      {
        EventHandler<AsyncOperationCompletedEventArgs> handler = AsyncOperationCompleted;
        if (handler != null)
        {
          handler(this, args);
        }
      }, null);
    }

    public class AsyncOperationCompletedEventArgs : EventArgs
    {
      private readonly List<string> m_errorMessages = new List<string>();

      public List<string> ErrorMessages
      {
        get { return m_errorMessages; }
      }

      public bool ErrorOccured
      {
        get { return m_errorMessages.Count != 0; }
      }

      public string ErrorsString
      {
        get { return string.Join(Environment.NewLine, m_errorMessages.ToArray()); }
      }
    }
  }
}
