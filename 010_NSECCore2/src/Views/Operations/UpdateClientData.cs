/*
 * Uploads a client update file on a background thread and records whether it worked. Start sets
 * the source and name and launches the thread. Update calls NSTP.TSUploadFile and then clears its
 * inputs. GetUpdateSuccess reads the stored outcome at any time.
 */
using System.Threading;
using NSEC.Util;

namespace NSEC.Core2.Views.Operations
{
    /// <summary>
    /// 升级数据文件处理类
    /// </summary>
    public class UpdateClientData
    {
        private string _dst = "";
        private string _dstName = "";
        private Thread _thread;

        public void Start(string dst, string dstName)
        {
            _dst = dst;
            _dstName = dstName;
            // A thread is created only when none exists. Update sets _thread back to null when it
            // ends, so a later Start gets a new thread; Start should therefore be called only
            // after the previous upload has finished.
            if (_thread == null)
            {
                _thread = new Thread(Update) { IsBackground = true };
            }
            _thread.Start();
        }


        public UpdateState GetUpdateSuccess()
        {
            return state;
        }

        private void Update()
        {
            if (!string.IsNullOrEmpty(_dst) &&
                !string.IsNullOrEmpty(_dstName))
            {
                state =
                    NSTP.TSUploadFile(_dst, string.Format(@"\app\update\update{0}", _dstName), null)
                        ? UpdateState.success
                        : UpdateState.fail;
            }
            // Clearing the inputs means a second run without a new Start skips the upload and
            // leaves state unchanged.
            _dst = "";
            _dstName = "";
            _thread = null;
        }
        /// <summary>
        /// Until the first upload finishes, this holds the default value of UpdateState.
        /// </summary>
        UpdateState state;
    }
}
