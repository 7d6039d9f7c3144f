/*
 * Runs one device operation, chosen by the activity passed to the constructor, on a
 * BackgroundWorker while showing its progress and status text. When the form is shown, Do calls
 * initialisation to build a fresh worker and LogicClass with their handlers. It then puts the
 * matching LogicClass method into methodAction or methodActionWithParam and starts the worker;
 * bgr_DoWork runs it and bgr_RunWorkerCompleted closes the form. The progress and text handlers
 * check InvokeRequired, so LogicClass can raise them from the worker or the UI thread. The stop
 * button only sets the shared data.stop flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;

namespace SOLLEVO._2RCS_Cfg
{
    public partial class readWriteMemory : Form
    {

        /// <summary>
        /// Replaced by initialisation on each run.
        /// </summary>
        private BackgroundWorker bgr;
        /// <summary>
        /// bgr_DoWork prefers this delegate when both are set.
        /// </summary>
        private Action methodAction;
        private Action<whereRead> methodActionWithParam;

        private LogicClass logic;

        /// <summary>
        /// Read by Do, which resets it to none before starting the chosen operation.
        /// </summary>
        private activity act = activity.none;


        /// <summary>
        /// Only the activity and the window title are kept; Do reads the activity once the form is
        /// shown.
        /// </summary>
        public readWriteMemory(activity act, string description, byte[] conf = null)
        {
            InitializeComponent();

            this.act = act;
            this.Text = description;
        }




        /// <summary>
        /// The step is dropped when the bar is full or would pass Maximum, because ProgressBar
        /// rejects a Value above Maximum. With Maximum 100 and Value 95, a step of 10 is ignored
        /// and a step of 5 reaches 100. Exceptions from the marshalled update are swallowed.
        /// </summary>
        private void logic_progressChangeValue(int value)
        {
            if (progressBarLocal.Value >= progressBarLocal.Maximum || progressBarLocal.Value + value > progressBarLocal.Maximum)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    Action a = delegate
                    {
                        this.progressBarLocal.Value += value;
                    };
                    this.Invoke(a);
                }
                catch { }
            }
            else
            {
                this.progressBarLocal.Value += value;
            }
        }

        /// <summary>
        /// Resets the bar to zero, marshalled to the UI thread when called from another thread.
        /// </summary>
        private void logic_progressNull()
        {
            if (this.InvokeRequired)
            {
                Action a = delegate
                {
                    this.progressBarLocal.Value = 0;
                };
                this.Invoke(a);
            }
            else
            {
                this.progressBarLocal.Value = 0;
            }
        }

        /// <summary>
        /// Sets the bar's Maximum on the UI thread before steps are counted against it.
        /// </summary>
        private void logic_progressMax(int max)
        {
            if (this.InvokeRequired)
            {
                Action a = delegate
                {
                    this.progressBarLocal.Maximum = max;
                };
                this.Invoke(a);
            }
            else
            {
                this.progressBarLocal.Maximum = max;
            }
        }


        /// <summary>
        /// Runs on the worker thread; the parameterised delegate always receives whereRead.RCC.
        /// </summary>
        private void bgr_DoWork(object sender, DoWorkEventArgs e)
        {
            if (methodAction != null)
                methodAction();
            else if (methodActionWithParam != null)
                methodActionWithParam(whereRead.RCC);
        }

        /// <summary>
        /// The first stage of writeFullConfiguration detaches this handler, so that stage's
        /// completion leaves the form open for the write.
        /// </summary>
        private void bgr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each branch sets act to none before starting, so the three trailing plain if checks fail
        /// after any earlier match and at most one operation starts; an activity with no branch
        /// starts nothing.
        /// </summary>
        void Do()
        {
            initialisation();

            if (act == activity.readVersionFW)
            {
                act = activity.none;

                methodAction = logic.readVersionFW;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.techMode)
            {
                act = activity.none;

                methodAction = logic.switchToTechMode;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.workMode)
            {
                act = activity.none;

                methodAction = logic.switchToWorkMode;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.writeFullConfiguration)
            {
                act = activity.none;



                // Two stages: memory is read and compared first, so finishing the read must not
                // close the form.
                bgr.RunWorkerCompleted -= bgr_RunWorkerCompleted;
                methodAction = logic.autoReadMemory;
                bgr.RunWorkerAsync();
                // The worker's Invoke calls need the UI thread's message loop, so waiting without
                // DoEvents could block forever; the loop checks every 200 ms.
                while (bgr.IsBusy)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }

                // A failed read or a failed logic.compareMemory closes the form before anything is
                // written.
                if (data.codeError != 0)
                {
                    this.Close();
                    return;
                }

                if (!logic.compareMemory())
                {
                    Close();
                    return;
                }

                // Reattached so the write stage closes the form when it finishes.
                bgr.RunWorkerCompleted += bgr_RunWorkerCompleted;

                methodAction = logic.writeFullConfiguration_RCC;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.changePassword)
            {
                act = activity.none;


                methodAction = logic.changePassword;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.readFullConfiguration)
            {
                act = activity.none;

                // The only activity that uses the parameterised delegate.
                methodActionWithParam = logic.readFullConfiguration;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.debugBuffer)
            {
                act = activity.none;

                methodAction = logic.readDebugBuffer;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.readBanksMemory)
            {
                act = activity.none;

                methodAction = logic.autoReadMemory;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.writePartMemory)
            {
                act = activity.none;

                methodAction = logic.writePartMemory;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.openRoute)
            {
                act = activity.none;

                methodAction = logic.openRoute;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.closeRoute)
            {
                act = activity.none;

                methodAction = logic.closeRoute;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.getDrivers)
            {
                act = activity.none;

                methodAction = logic.getDrivers;

                bgr.RunWorkerAsync();
            }
            else if (act == activity.infoGSM)
            {
                act = activity.none;

                methodAction = logic.infoGSM;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.lookingForModem)
            {
                act = activity.none;

                methodAction = logic.lookingForModem;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.call)
            {
                act = activity.none;

                methodAction = logic.callToGSM;
                bgr.RunWorkerAsync();
            }
            else if (act == activity.endCall)
            {
                act = activity.none;

                methodAction = logic.endCall;
                bgr.RunWorkerAsync();
            }

            if (act == activity.ReadSN)
            {
                act = activity.none;

                methodAction = logic.ReadSN;
                bgr.RunWorkerAsync();
            }

            if (act == activity.ReadDBRecord)
            {
                act = activity.none;

                methodAction = logic.ReadDBRecord;
                bgr.RunWorkerAsync();
            }

            if (act == activity.ReadCurrentDriver)
            {
                act = activity.none;

                methodAction = logic.ReadCurrentDriver;
                bgr.RunWorkerAsync();
            }
        }

        /// <summary>
        /// A new worker and a new LogicClass are created for every run, so handlers from an earlier
        /// run are not attached to them.
        /// </summary>
        private void initialisation()
        {
            progressBarLocal.Value = 0;

            bgr = new BackgroundWorker();
            bgr.WorkerSupportsCancellation = true;
            bgr.DoWork += new DoWorkEventHandler(bgr_DoWork);
            bgr.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgr_RunWorkerCompleted);

            logic = new LogicClass();
            logic.progressMax += logic_progressMax;
            logic.progressNull += logic_progressNull;
            logic.progressChangeValue += logic_progressChangeValue;
            logic.textChanged += logic_textChanged;
        }



        /// <summary>
        /// Starting here means the form has a window handle before the worker's handlers call
        /// Invoke.
        /// </summary>
        private void readWriteMemory_Shown(object sender, EventArgs e)
        {
            Do();
        }

        /// <summary>
        /// The form does not cancel the worker itself; it only sets the shared flag.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            data.stop = true;
        }

        /// <summary>
        /// Shows the status text from LogicClass in label1, marshalled to the UI thread when
        /// needed.
        /// </summary>
        private void logic_textChanged(string text)
        {
            if (this.InvokeRequired)
            {
                Action a = delegate
                {
                    this.label1.Text = text;
                };
                this.Invoke(a);
            }
            else
            {
                this.label1.Text = text;
            }
        }
    }
}
