using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace NORTEZO_Replication
{
    /// <summary>
    /// Shows the queued messages as Windows Forms messages on a background thread of its own, so
    /// the caller never waits and an open message does not keep the process alive. One message is
    /// open at a time: Mono's Windows Forms fails when several threads show messages at once.
    /// </summary>
    public class Show_FRMS
    {
        private static readonly object SHOWING = new object();

        public Queue<string> MSG = new Queue<string>();

        public void START()
        {
            Thread FRM = new Thread(SHOW);
            FRM.IsBackground = true;
            FRM.Start();
        }

        private void SHOW()
        {
            try
            {
                lock (SHOWING)
                {
                    while (MSG.Count > 0)
                        MessageBox.Show(MSG.Dequeue());
                }
            }
            catch
            {
                // A message that cannot be shown (no desktop) must not end the process.
            }
        }
    }
}
