/*
 * A modeless progress window that a processing loop drives by calling Update again and again. The
 * first call shows the window. After the first drawn update, calls that come within 333 ms of the
 * last drawn one return at once. Drawn updates pump the message queue with Application.DoEvents,
 * so an Abort click is handled between steps and reported back as RequestAbort. When built from an
 * IProgressive source, the dialog puts its own Update into the source's UpdateFunc and re-reads
 * the source's Description on each estimate. Clicking Abort swaps a dummy function back into the
 * source and drops it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenleza.Common
{
    /// <summary>
    /// General appearence of the progress indicator.
    /// </summary>
    public class DlgSimpleProgress : System.Windows.Forms.Form
    {
    	/// <summary>
    	/// Required designer variable.
    	/// </summary>
    	private System.ComponentModel.IContainer components = null;
    	/// <summary>
    	/// btAbort has DialogResult Cancel and is the form's CancelButton, so pressing Escape
    	/// clicks it the same way a mouse click does.
    	/// </summary>
    	private Button btAbort;
    	private ProgressBar pbProgress;
    	private Label lbDescription;
    	private Label lbComment;
    	private Label label1;
    	private Label lbTimeLeft;

    	/// <summary>
    	/// Grant us a standard Dispose method.
    	/// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call, not from the finalizer, and only
            // then are the designer components released.
            if( disposing )
            {
	            if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSimpleProgress));
            this.btAbort = new System.Windows.Forms.Button();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lbDescription = new System.Windows.Forms.Label();
            this.lbComment = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbTimeLeft = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btAbort
            // 
            this.btAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btAbort, "btAbort");
            this.btAbort.Name = "btAbort";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            // 
            // pbProgress
            // 
            resources.ApplyResources(this.pbProgress, "pbProgress");
            this.pbProgress.Name = "pbProgress";
            // 
            // lbDescription
            // 
            resources.ApplyResources(this.lbDescription, "lbDescription");
            this.lbDescription.Name = "lbDescription";
            // 
            // lbComment
            // 
            resources.ApplyResources(this.lbComment, "lbComment");
            this.lbComment.Name = "lbComment";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbTimeLeft
            // 
            resources.ApplyResources(this.lbTimeLeft, "lbTimeLeft");
            this.lbTimeLeft.Name = "lbTimeLeft";
            // 
            // DlgSimpleProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbort;
            this.ControlBox = false;
            this.Controls.Add(this.lbTimeLeft);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btAbort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DlgSimpleProgress";
            this.Shown += new System.EventHandler(this.DlgSimpleProgress_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Make dialog title accessible to the user.
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// Make Description accessible to the user.
        /// </summary>
        public string Description
        {
            get
            {
                return this.lbDescription.Text;
            }
            set
            {
                this.lbDescription.Text = value;
            }
        }    

        /// <summary>
        /// Make Comment accessible to the user.
        /// </summary>
        public string Comment
        {
            get
            {
                return this.lbComment.Text;
            }
            set
            {
                this.lbComment.Text = value;
            }
        }

        /// <summary>
        /// Showing the button resets the bar to a fixed 386 px width; hiding it stretches the bar
        /// to the form width less 30 px.
        /// </summary>
        public bool AbortButtonVisible
        {
            get
            {
                return this.btAbort.Visible;
            }
            set
            {
                if( value ) {
                    this.btAbort.Visible = true;
                    this.pbProgress.Width = 386;
                } else {
                    this.btAbort.Visible = false;
                    this.pbProgress.Width = this.Width - 30;
                }
            }
        }

		/// <summary>
		/// Abort indicator.
		/// 
		/// Will be set to TRUE when user clicked abort button.
		/// </summary>
		private bool bAbort;

		/// <summary>
		/// Start time.
		/// </summary>
		private DateTime tStart;

        /// <summary>
        /// Last refresh time.
        /// </summary>
        private DateTime tLastUpdate;

        /// <summary>
        /// Total Processed items.
        /// </summary>
        private int _TotalProcessed;

        /// <summary>
        /// Source of progress notifications.
        /// </summary>
        private IProgressive Src;

        /// <summary>
        /// Set to TRUE after the first update.
        /// </summary>
        private bool bStarted;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DlgSimpleProgress()
        {
            // The colour scheme is applied after InitializeComponent so that ApplayColorScheme
            // finds the controls already created.
            InitializeComponent();
        	RegMan.ApplayColorScheme(this);
            IsShown = false;
        }

        public DlgSimpleProgress(IProgressive src)
        {
            InitializeComponent();
            RegMan.ApplayColorScheme(this);
            // Title and Description are copied from the source once here; afterwards only
            // Description is refreshed, each time a time estimate is drawn.
            Title = src.Title;
            Description = src.Description;

            // Once this is set, every progress call the source makes goes to Update(current,
            // total, comment) on this dialog, so it must happen before processing starts.
            src.UpdateFunc = new ProgressFunc(Update);
            Src = src;

            IsShown = false;
        }

		/// <summary>
		/// Update overloading.
		/// </summary>
		public UserAction Update(int current, int total)
		{
			// An empty comment leaves the current comment label unchanged, because Update only
			// overwrites it for non-empty text.
			return Update(current, total, "");
		}

        /// <summary>
        /// Progressbar Update wrapper.
        /// </summary>
        public UserAction Update(int current, int total, string comment)
        {
			// We can only abort in next processing journey.
			if ( bAbort ) {
				// Once Abort has been clicked, every later call closes the form again and reports
				// RequestAbort without touching the bar.
				Close();
                Application.DoEvents();
				return UserAction.RequestAbort;
			}

			// IsShown turns true only when the Shown event fires, so Show is repeated until that
			// event has been handled.
			if ( !IsShown ) {
                // Show dialog form without locking processing loop.
				Show();
                Application.DoEvents();
            }

            // Keeps the highest current value seen, so a smaller later value never lowers it.
            if ( current > _TotalProcessed ) {
                _TotalProcessed = current;
            }

            // This is the throttle. For example, with calls at 0, 100, 200 and 400 ms, the first
            // is drawn, the next two return Calm at once with no repaint and no message pumping,
            // and the 400 ms call is drawn.
            if ( bStarted ) {
                if ( (System.DateTime.Now - tLastUpdate).TotalMilliseconds < 333 ) {
                    if ( bAbort ) {
                        return UserAction.RequestAbort;
                    } else {
                        return UserAction.Calm;
                    }
                }
            }
            tLastUpdate = System.DateTime.Now;
            // Maximum is set before Value, and a current value above total is clamped to total so
            // the bar never exceeds its maximum.
            pbProgress.Maximum = total;
            if ( current > total ) {
                pbProgress.Value = total;
            } else {
                pbProgress.Value = current;
            }
			if ( comment.Length > 0 ) {
				this.Comment = comment;
			}
			// The first drawn update only records the start time; estimates begin from the second
			// one.
			if ( ! bStarted ) {
				tStart = DateTime.Now;
				bStarted = true ;
			} else {
				// Calculate time left.
				TimeSpan tsLog = System.DateTime.Now - tStart;
				if ( tsLog.TotalMilliseconds > 0 ) {
					// Speed is the average number of items per millisecond since the start. For
					// example, 200 items after 10,000 ms gives 0.02; with a total of 1000, (1000 -
					// 200) / 0.02 = 40,000 ms, which shows as 00:00:40.
					double Speed = current / tsLog.TotalMilliseconds;
					double tMSecLeft;
					if ( Speed > 0 ) {
						tMSecLeft = (total - current) / Speed;
					} else {
						// 3 hours
						tMSecLeft = 10800000 ;
					}
					// The milliseconds are truncated to whole seconds and split into hours,
					// minutes and seconds. For example, 4000 s becomes 66 min 40 s, then 1 h 6 min
					// 40 s, which shows as 01:06:40.
					int tSecLeft = (int)(tMSecLeft / 1000);
					int tMinLeft = 0;
					int tHrsLeft = 0 ;
					if ( tSecLeft > 59 ) {
						tMinLeft = (int) Math.Floor( (double) tSecLeft / 60);
						tSecLeft = tSecLeft - tMinLeft * 60;
					}
					if ( tMinLeft > 59 ) {
						tHrsLeft = (int) Math.Floor( (double) tMinLeft / 60);
						tMinLeft = tMinLeft - tHrsLeft * 60;
					}
					TimeSpan tRem = new TimeSpan(tHrsLeft, tMinLeft, tSecLeft);
					lbTimeLeft.Text = tRem.ToString();
                    if ( this.Src != null ) {
                        this.Description = Src.Description;
                    }
				}
			}

			// Refresh repaints right away. DoEvents then handles pending input, so an Abort click
			// can set bAbort during this call, and the check below catches it.
			Refresh();
            Application.DoEvents();
			if ( bAbort ) {
				return UserAction.RequestAbort;
			}
            return UserAction.Calm;
        }

        /// <summary>
        /// Sets the abort flag first, then logs the title, description and comment. It then points
        /// the source at a dummy update function, so the source's later progress calls no longer
        /// reach this closed form, and finally closes the window.
        /// </summary>
        private void btAbort_Click(object sender, EventArgs e)
        {
            bAbort = true;
            Log.Msg(@"Processing is aborted by user: Title = " + this.Title + ", Description = " + this.Description + ", Comment = " + this.Comment);

            if ( this.Src != null ) {
                this.Src.UpdateFunc = new ProgressFunc(DummyProgress.DummyUpdate);
                this.Src = null;
            }

            this.Close();
            Application.DoEvents();
        }

        /// <summary>
        /// Stays false until the Shown event handler below sets it.
        /// </summary>
        private bool IsShown;
        private void DlgSimpleProgress_Shown(object sender, EventArgs e)
        {
            IsShown = true;
        }
    }
}
