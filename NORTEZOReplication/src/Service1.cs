/*
 * Hosts a Windows service that, when the Helper permission flag is set, runs one replication pass
 * on a background worker and then closes the business layer. Main creates two custom event logs,
 * ignoring any failure, sets a license value and runs the service. A startup exception goes to the
 * Application log and the business-layer log. The constructor empties both custom logs if they
 * exist, prepares the SQL constants and license, and starts a thread that only queues the worker.
 * Replication starts from the constructor, not from OnStart, and the lifecycle overrides only
 * write log lines.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using Helper;
using RALTEVIO.NORTEZO.BLL;

namespace NORTEZO_Replication
{
    public class Service1 : ServiceBase
    {
        /// <summary>
        /// Short-lived thread whose only job is to call RunWorkerAsync; it ends as soon as the
        /// worker is queued.
        /// </summary>
        private static Thread NORTEZO_REP = null; 
        /// <summary>
        /// Static worker assigned in the constructor before the thread starts, because BW_Refresh
        /// uses it without a null check.
        /// </summary>
        private static BackgroundWorker BWReplicate;

        public Service1()
        {
            InitializeComponent();
            this.ServiceName = "TRNREPLICATION";
            // Setting the inherited EventLog's Source and Log here reroutes the automatic
            // start/stop entries that ServiceBase writes into NORTEZOServiceLog rather than the
            // Application log.
            EventLog.Source = "NORTEZOServiceSourse";
            EventLog.Log = "NORTEZOServiceLog";
            this.CanHandlePowerEvent = true;
            this.CanHandleSessionChangeEvent = true;
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.CanStop = true;

            // Each construction empties both custom logs if present, so entries from earlier runs
            // are lost before anything new is written.
            if (EventLog.Exists("NORTEZOServiceLog"))
            {
                EventLog eventLog = new EventLog();
                eventLog.Log = "NORTEZOServiceLog";
                eventLog.Clear();
                eventLog.Close();
                eventLog.Dispose();
            }
            if (EventLog.Exists("DORLATIAServiceLog"))
            {
                EventLog eventLog = new EventLog();
                eventLog.Log = "DORLATIAServiceLog";
                eventLog.Clear();
                eventLog.Close();
                eventLog.Dispose();
            }

            // When Permit is false, no worker or thread is created and APPEXIT is called instead.
            if (Helper.Helper.Permit)
            {
                RALTEVIO.NORTEZO.DAL.SQLCONSTANT.SQLCONSTANT.SQLINIT();
                BLL.MessageShow("سرویس بارنامه آنلاین اجرا گردید");
                Helper.Helper._COMPANYCODE = "0";
                BLL.ReadLicense();
                // Both handlers are attached before the thread starts, so DoWork is already wired
                // when RunWorkerAsync is called.
                BWReplicate = new BackgroundWorker();
                BWReplicate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BW_RunWorkerCompleted);
                BWReplicate.DoWork += new DoWorkEventHandler(BW_DoWork);
                NORTEZO_REP = new Thread(BW_Refresh);
                NORTEZO_REP.Start();  
            }
            else
            {
                BLL.APPEXIT();
            }
        }
        /// <summary>
        /// Makes a single Replicate call on a worker thread and logs any exception's message, so
        /// RunWorkerCompleted always sees a normal finish.
        /// </summary>
        private static void BW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                    RALTEVIO.NORTEZO.DAL.DAL.Replicate();
            }
            catch (Exception ex)
            {
                BLL.WriteLOG("اشکال سیستمی  " + ex.Message);
            }
        }

        /// <summary>
        /// Queues the worker once; nothing queues it again, so each service instance runs exactly
        /// one replication pass.
        /// </summary>
        private static void BW_Refresh()
        {
            BWReplicate.RunWorkerAsync();
        }

        /// <summary>
        /// Passes null arguments, which OnStart never reads; it only writes the two start log
        /// lines.
        /// </summary>
        internal void DebugStart()
        {
            OnStart(null);
        }

        /// <summary>
        /// Runs after BW_DoWork returns, whether Replicate succeeded or its exception was logged.
        /// </summary>
        private static void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BLL._Close();
        }
        /// <summary>
        /// Log creation errors are swallowed so the service can still be registered and run.
        /// </summary>
        static void Main()
        {
            try
            {
                BLL.CreateLog("NORTEZOServiceLog", "NORTEZOServiceSourse");
                BLL.CreateLog("DORLATIAServiceLog", "DORLATIAServiceSourse");
            }
            catch 
            {
            }

            BLL.SET_LICENSE("LICENSE_KEY_PLACEHOLDER");

            try
            {
                ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[] 
                { 
                   new Service1() 
                };
                ServiceBase.Run(ServicesToRun);
            }
            catch (Exception exc)
            {
                // Writes to the Application log directly, because creating the custom logs above
                // may have failed silently.
                System.Diagnostics.EventLog.WriteEntry("Application", exc.Message, EventLogEntryType.Error);
                BLL.WriteLOG("Service Error  " + exc.Message + DateTime.Now.ToString());
                BLL.MessageShow("اشکال در ایجاد سرویس");
            }
        }
        private void InitializeComponent()
        {
            this.ServiceName = "TRNREPLICATION";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Writes one line to each of the two logs.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            BLL.WriteLOG("NORTEZO Service started");
            BLL.WriteCyvelinLOG("DORLATIA Service started");
        }

        protected override void OnStop()
        {
            BLL.WriteLOG("NORTEZO Service stoped");
            BLL.WriteCyvelinLOG("DORLATIA Service stoped");
        }
        protected override void OnPause()
        {
            BLL.WriteLOG("NORTEZO Service Paused");
            BLL.WriteCyvelinLOG("DORLATIA Service Paused");
        }
        protected override void OnContinue()
        {
            BLL.WriteLOG("NORTEZO Service is Continuing in Working");
            BLL.WriteCyvelinLOG("DORLATIA Service is Continuing in Working");
        }
    }
}
