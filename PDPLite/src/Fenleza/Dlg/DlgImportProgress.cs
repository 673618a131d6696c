/*
 * Shows import progress and lets the caller feed harvest points into a live yield map. The
 * importer sets Season, Client, Farm, Paddock, Time, Total and Current, then calls Show to start a
 * fresh point cloud and histogram. It then passes each point to Update(Pt3), which adds the point
 * and redraws only every so many calls. Pressing Abort hides the window and sets a flag that the
 * importer polls through Aborted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenleza.Map;
using Fenleza.Common;

namespace Fenleza.Dlg
{
  internal class DlgImportProgress : Form
  {
    #region Windows Form Designer generated code
    private IContainer components;
    private ProgressBar pbPdk;
    private Label lbPaddocks;
    private PictureBox pMap;
    private Button btAbort;
    private Panel pnInfo;
    private Label lbPaddock;
    private Label lbAvgYield;
    private Label lbTime;
    private Label lbClient;
    private Label lbSeason;
    private Label lbFarm;

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager( typeof( DlgImportProgress ) );
      this.pbPdk = new System.Windows.Forms.ProgressBar();
      this.lbPaddocks = new System.Windows.Forms.Label();
      this.pMap = new System.Windows.Forms.PictureBox();
      this.btAbort = new System.Windows.Forms.Button();
      this.pnInfo = new System.Windows.Forms.Panel();
      this.lbAvgYield = new System.Windows.Forms.Label();
      this.lbTime = new System.Windows.Forms.Label();
      this.lbClient = new System.Windows.Forms.Label();
      this.lbSeason = new System.Windows.Forms.Label();
      this.lbFarm = new System.Windows.Forms.Label();
      this.lbPaddock = new System.Windows.Forms.Label();
      ( (System.ComponentModel.ISupportInitialize)( this.pMap ) ).BeginInit();
      this.pnInfo.SuspendLayout();
      this.SuspendLayout();
      // 
      // pbPdk
      // 
      resources.ApplyResources( this.pbPdk, "pbPdk" );
      this.pbPdk.Name = "pbPdk";
      // 
      // lbPaddocks
      // 
      resources.ApplyResources( this.lbPaddocks, "lbPaddocks" );
      this.lbPaddocks.Name = "lbPaddocks";
      // 
      // pMap
      // 
      this.pMap.BackColor = System.Drawing.Color.Black;
      this.pMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources( this.pMap, "pMap" );
      this.pMap.Name = "pMap";
      this.pMap.TabStop = false;
      // 
      // btAbort
      // 
      resources.ApplyResources( this.btAbort, "btAbort" );
      this.btAbort.Name = "btAbort";
      this.btAbort.UseVisualStyleBackColor = true;
      this.btAbort.Click += new System.EventHandler( this.btAbort_Click );
      // 
      // pnInfo
      // 
      this.pnInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnInfo.Controls.Add( this.lbAvgYield );
      this.pnInfo.Controls.Add( this.lbTime );
      this.pnInfo.Controls.Add( this.lbClient );
      this.pnInfo.Controls.Add( this.lbSeason );
      this.pnInfo.Controls.Add( this.lbFarm );
      this.pnInfo.Controls.Add( this.lbPaddock );
      resources.ApplyResources( this.pnInfo, "pnInfo" );
      this.pnInfo.Name = "pnInfo";
      // 
      // lbAvgYield
      // 
      resources.ApplyResources( this.lbAvgYield, "lbAvgYield" );
      this.lbAvgYield.Name = "lbAvgYield";
      // 
      // lbTime
      // 
      resources.ApplyResources( this.lbTime, "lbTime" );
      this.lbTime.Name = "lbTime";
      // 
      // lbClient
      // 
      resources.ApplyResources( this.lbClient, "lbClient" );
      this.lbClient.Name = "lbClient";
      // 
      // lbSeason
      // 
      resources.ApplyResources( this.lbSeason, "lbSeason" );
      this.lbSeason.Name = "lbSeason";
      // 
      // lbFarm
      // 
      resources.ApplyResources( this.lbFarm, "lbFarm" );
      this.lbFarm.Name = "lbFarm";
      // 
      // lbPaddock
      // 
      resources.ApplyResources( this.lbPaddock, "lbPaddock" );
      this.lbPaddock.Name = "lbPaddock";
      // 
      // DlgImportProgress
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add( this.btAbort );
      this.Controls.Add( this.pMap );
      this.Controls.Add( this.lbPaddocks );
      this.Controls.Add( this.pbPdk );
      this.Controls.Add( this.pnInfo );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "DlgImportProgress";
      this.TopMost = true;
      this.Load += new System.EventHandler( this.DlgImportProgress_Load );
      ( (System.ComponentModel.ISupportInitialize)( this.pMap ) ).EndInit();
      this.pnInfo.ResumeLayout( false );
      this.pnInfo.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();

    }
    #endregion

    #region member variables
    #endregion
    #region Attributes
    public int Season
    {
      set
      {
        lbSeason.Text = "Season:  " + value.ToString();
      }
    }

    public string Client
    {
      set
      {
        lbClient.Text = "Client:  " + value;
      }
    }

    public string Farm
    {
      set
      {
        lbFarm.Text = "Farm:    " + value;
      }
    }

    public string Paddock
    {
      set
      {
        lbPaddock.Text = "Paddock: " + value;
        // Forces the next Update to redraw right away for the new paddock.
        UpdateCount = 0;
      }
    }

    public int Total
    {
      get
      {
        return( pbPdk.Maximum );
      }
      set
      {
        pbPdk.Maximum = value;
      }
    }

    public int Current
    {
      get
      {
        return( pbPdk.Value );
      }
      set
      {
        // Values above Maximum are dropped rather than passed on, since the progress bar rejects
        // them.
        if( value <= pbPdk.Maximum )
        {
          pbPdk.Value = value;
        }
      }
    }

    public DateTime Time
    {
      set
      {
        lbTime.Text = "Time:    " + value.ToString();
      }
    }

    bool _Aborted = false;
    /// <summary>
    /// Reading clears the flag, so one abort is seen by only the first read.
    /// </summary>
    public bool Aborted
    {
      get
      {
        if( _Aborted )
        {
          _Aborted = false;
          return( true );
        }
        return false;
      }
    }
    #endregion

    int UpdateCount;

    #region Constructors

    public PtCloud Map;
    Histogramm Hist;

    public DlgImportProgress()
    {
      InitializeComponent();
      Common.RegMan.ApplayColorScheme( this );
    }
    #endregion

    #region Methods
    /// <summary>
    /// Must run before either Update, since both use Map and Hist.
    /// </summary>
    public new void Show()
    {
      UpdateCount = 0;
      Map = new PtCloud();
      Hist = new Histogramm();
      base.Show();
      Application.DoEvents();
    }

    public new void Update()
    {
      if( UpdateCount > 0 )
      {
        UpdateCount--;
        return;
      }
      // Skips grow with the point count so redraws stay rare on big clouds: 3000 points give 100 +
      // 10 = 110 skipped calls.
      UpdateCount = 100 + ( Map.Count / 300 );
      lbPaddocks.Text = "Processing paddock " + Current.ToString() + " of " + Total.ToString();
      if( Map.Count > 0 )
      {
        MBR im = new MBR( 295.0, 295.0 );
        MBR om = new MBR( 285.0, 285.0 );
        om.Move( 5.0, 5.0 );
        Map.UpdateHistogramm( ref Hist );
        Transform transform = ReferenceEllipsoid.GetTransform( Map.Mbr.Min );
        Image oldImage = pMap.Image;
        pMap.Image = Map.ToImage( im, om, Hist, transform );
        if( oldImage != null )
        {
          oldImage.Dispose();
        }
        String As = Hist.Avg.ToString();
        // Cuts the average's text to five characters, so 12.3456 shows as 12.34.
        if( As.Length > 5 )
        {
          As = As.Substring( 0, 5 );
        }
        lbAvgYield.Text = "Average Yield: " + As + " T/Ha";
      }
      base.Update();
      Application.DoEvents();
    }

    public void Update( Pt3 p )
    {
      Map.Add( p );
      Hist.Add( p.z );
      Update();
    }

    public new void Hide()
    {
      // Only the points are cleared; Hist stays, so GetAvgYield still answers after hiding.
      ClearMap();
      base.Hide();
    }

    public void ClearMap()
    {
      if( Map != null )
      {
        Map.Clear();
      }
    }

    public double GetAvgYield()
    {
      return( Hist.Avg );
    }
    #endregion

    #region local functions
    private void DlgImportProgress_Load( object sender, EventArgs e )
    {
    }

    private void btAbort_Click( object sender, EventArgs e )
    {
      // Hiding first clears the map points, and then the flag is set for the importer to poll.
      this.Hide();
      _Aborted = true;
    }
    #endregion
  }
}
