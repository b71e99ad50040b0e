/*
 * Splash form that loads its title, icon and background, and once shown runs the static
 * OnDuringSplash handlers on the UI thread. It then waits two seconds, or for a Ctrl key press,
 * before hiding itself and raising the static OnSplash. Because both events live in static fields,
 * every frmSplash instance raises the same handlers until they are removed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MicroIO.Resources;

namespace DBManager
{
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            FormInit();
            // Subscribing to Shown makes the OnDuringSplash work start only after the form is
            // first displayed.
            Shown += new EventHandler(frmSplash_Shown);
        }

        private void frmSplash_Shown(object sender, EventArgs e)
        {
            RaiseDuringSplash();
            // The timer starts only after every OnDuringSplash handler has returned, so the
            // two-second wait counts from then.
            InitTimer();
        }

        private void FormInit()
        {
            // Clears the designer placeholder so the label shows only progress text.
            lLicense.Text = "";
            this.FormBorderStyle = FormBorderStyle.None;
            Text = GetAppName();
            Icon = GetAppIcon();
            this.BackgroundImage =GetBGImage();
        }

        private string GetAppName()
        {
            return "DB Manager";
        }

        private Icon GetAppIcon()
        {
            return MicroIO.Resources.Resources.GetIcon("DBMANAGER");
        }

        private Bitmap GetBGImage()
        {
            return MicroIO.Resources.Resources.GetBitmap("SPLASHDBMANAGER");
        }

        private void OnCloseApplication()
        {
            Close();
        }

        private delegate void OnShowMsg(string msg);
        /// <summary>
        /// Called off the UI thread, it re-invokes itself through Invoke so the message box always
        /// opens on the form's thread.
        /// </summary>
        private void ShowMsg(string msg)
        {
            if (!this.InvokeRequired)
                Msg.ShowError(msg);
            else
                this.Invoke(new OnShowMsg(ShowMsg), msg);
        }

        private void OnProgress(string msg)
        {
            // Sets the label directly without Invoke, so it must run on the UI thread.
            lLicense.Text = msg;
        }

        private void OnServerUpdating(bool showDialog)
        {
        }


        public delegate void DOnDuringSplash();
        /// <summary>
        /// Static, so handlers added through OnDuringSplash are shared by all instances and stay
        /// attached after the form is gone.
        /// </summary>
        private static DOnDuringSplash _onDuringSplash;

        public delegate void DOnSplash();
        private static DOnSplash _onSplash;

        public static event DOnDuringSplash OnDuringSplash
        {
            add
            {
                _onDuringSplash += value;
            }
            remove
            {
                _onDuringSplash -= value;
            }
        }

        private void RaiseDuringSplash()
        {
            if (_onDuringSplash != null)
                _onDuringSplash();
        }

        public static event DOnSplash OnSplash
        {
            add
            {
                _onSplash += value;
            }
            remove
            {
                _onSplash -= value;
            }
        }

        private void RaiseOnSplash()
        {
            if (_onSplash != null)
                _onSplash();
        }

        #region Atributos

        private static string _title;
        public static string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private bool _timerFadeOut;
        public bool TimerFadeOut
        {
            get { return _timerFadeOut; }
            set { _timerFadeOut = value; }
        }

        private Timer _timer;
        public Timer Timer
        {
            get { return _timer; }
            set { _timer = value; }
        }

        #endregion

        private void InitTimer()
        {
            Timer = new Timer();
            Timer.Tick += new EventHandler(Timer_Tick);
            // 2000 ms, so the app continues two seconds after the form is shown and its handlers
            // finish.
            Timer.Interval = 2000;
            Timer.Enabled = true;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick fires once; RunApp's visibility check also ignores a
            // later Ctrl press.
            Timer.Enabled = false;
            RunApp();
        }

        private void frmSplash_KeyDown(object sender, KeyEventArgs e)
        {
            // The Ctrl key skips the rest of the wait.
            if (e.KeyCode == Keys.ControlKey)
                RunApp();
        }

        private void RunApp()
        {
            // The form is hidden, not closed; OnSplash handlers carry on. Only the first of the
            // Ctrl presses and the timer's tick does this.
            if (!Visible)
                return;
            Visible = false;
            RaiseOnSplash();
        }
    }
}
