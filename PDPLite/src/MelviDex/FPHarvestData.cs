/*
 * Holds one harvest track as a list of FPHarvestRecord points, together with the client, farm,
 * paddock, season, crop, job, machine and operator it belongs to, and cleans and summarises those
 * points. Records enter through Add, which drops points failing coordinate or distance checks and
 * links each accepted point to the one before it. The other Add merges a second data set into this
 * one when its client, farm, paddock and season match. Rectify, RemoveDuplicates, FilterData and
 * RecalculateValues each rewrite or replace Records in place. Enumerating the object yields Pt3
 * points built from each record's coordinates and wet mass, which is how PtCloud reads it.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;

namespace MelviDex {
  using Fenleza.Map;
  using Fenleza.Common;

  internal class FPHarvestData: FPDataObject, IEnumerable {

    public double SpatialFilterValue;
    public double TimeFilterValue;
    public FPClient Client;
    public FPFarm Farm;
    public FPPaddock Paddock;
    public int Season;
    public FPCrop Crop;
    public FPJob Job;
    public FPMachine Machine;
    public FPOperator Operator;
    public DateTime StartTime;
    public ArrayList Records;

    private double _AvgYield;
    private double _AvgMoisture;
    private double _AvgHarvestRate;
    private double _ProcessedArea;

    public override string Type{get{return "HarvestData";}}
    public double AvgYield{get{return _AvgYield;}}
    public double AvgMoisture{get{return _AvgMoisture;}}
    public double AvgHarvestRate{get{return _AvgHarvestRate;}}
    public double ProcessedArea{get{return _ProcessedArea;}}
    public bool IsEmpty{get {return Records.Count==0;}}
    public double Area{get {return _ProcessedArea;}}

    /// <summary>
    /// FilterData divides this by 100 and multiplies it by the current average, so the default 10
    /// allows a change of 10% of the average yield or harvest rate per second.
    /// </summary>
    public double PeakFilterValue=10;  //--- in percents of aggregate value ---
    public FPHarvestData() : base() {Records = new ArrayList();}
    public FPHarvestData(string name) : base(name) {Records = new ArrayList();}
    public FPHarvestData(int id, string name) : base(id,name) {Records = new ArrayList();}

    //*** overrides from FPDataObject ***
    public override bool AddSelf(FPGeneric AModel) {
      // A data set already registered under the same Erid is kept, and false tells the caller this
      // one was not added.
      if(AModel.HarvestRecords.ContainsKey(Erid)) {return false;}
      AModel.HarvestRecords.Add(Erid, this); return true;
    }
    /// <summary>
    /// Negative mass and rate are clamped to zero, and a missing swath width is taken from Machine.
    /// The first record has no predecessor, so its undefined area, rate and yield become zero and
    /// its area is not added to _ProcessedArea. Each later record must pass ValidateDistance
    /// against the last stored record; a rejected record is silently dropped, while an accepted one
    /// adds its defined area and is updated from that predecessor.
    /// </summary>
    public void Add(FPHarvestRecord h) {
      if(!h.ValidateCoords()) {return;}
      if(h.WetMass<0) {h.WetMass = 0;}
      if(h.HarvestRate<0) {h.HarvestRate = 0;}
      if((!h.WidthDefined)&&(Machine != null)) {h.HWWidth = Machine.Width;}
      if(Records.Count == 0) {
        if(!h.AreaDefined) {h.Area = 0;}
        if(!h.HarvestRateDefined) {h.HarvestRate = 0;}
        if(!h.YieldDefined) {h.WetYield = 0;}
      } else {
        FPHarvestRecord p = Records[Records.Count-1] as FPHarvestRecord;
        if(!h.ValidateDistance(p.Coords)) {return;}
        if(h.AreaDefined) {_ProcessedArea += h.Area;}
        h.Update(p);
      }
      Records.Add(h);
    }

    /// <summary>
    /// When both objects are Uniq, only Erid decides the order. Otherwise the result is 0 only when
    /// name, ID and every context field listed match by ==, and Erid decides in all other cases.
    /// </summary>
    public int CompareTo(object o) {
      FPHarvestData A = o as FPHarvestData;
      if(this.Uniq&&A.Uniq) {return(this.Erid.CompareTo(A.Erid));}
      bool IsIdentical= this.Name==A.Name && this.ID==A.ID &&
        Client==A.Client && Farm==A.Farm && Paddock==A.Paddock &&
        Season==A.Season && Crop==A.Crop && Job==A.Job &&
        Machine==A.Machine && StartTime == A.StartTime;
      if(IsIdentical) {return 0;}
      return this.Erid.CompareTo(A.Erid);
    }
    /// <summary>
    /// Keeps points inside a box of mean plus or minus six standard deviations on each axis of the
    /// enumerated Pt3 values, and only those with non-negative wet mass. For example, a mean x of
    /// 100 with variance 4 gives a standard deviation of 2, so x must lie between 88 and 112.
    /// </summary>
    public void Rectify() {
      Pt3 avgPt = PtCloud.CalcSpatialAvg(this);
      Pt3 stdPt = PtCloud.CalcSpatialVariance(this, avgPt);
      stdPt.x = System.Math.Sqrt(stdPt.x);
      stdPt.y = System.Math.Sqrt(stdPt.y);
      stdPt.z = System.Math.Sqrt(stdPt.z);
      Pt3 min = avgPt - stdPt*6;
      Pt3 max = avgPt + stdPt*6;
      MBR mbr = new MBR(min, max);
      ArrayList AList = new ArrayList();
      foreach(FPHarvestRecord AHV in Records) {
        if(mbr.IsInside(AHV.Coords)&&(AHV.WetMass>=0)) {AList.Add(AHV);}
      }
      Log.Msg("(I) Statistical Rectifier had discarded "+(Records.Count-AList.Count).ToString()+" of "+Records.Count.ToString()+" points at "+(Farm!=null?Farm.Name:"")+"/"+(Paddock!=null?Paddock.Name:"")+".");
      Records = null;
      Records = AList;
    }
    /// <summary>
    /// Only adjacent records with equal timestamps count as duplicates, and the first of each run
    /// is kept, so times 1,1,2,1 become 1,2,1; records should be in time order first.
    /// </summary>
    public void RemoveDuplicates() {
      if(Records.Count==0) {return;}
      ArrayList RecV = new ArrayList();
      DateTime TimeStamp = (Records[0] as FPHarvestRecord).Time;

      RecV.Add(Records[0]);
      for(int i=1;i<Records.Count;i++) {
        if((Records[i] as FPHarvestRecord).Time!=TimeStamp) {
          TimeStamp = (Records[i] as FPHarvestRecord).Time;
          RecV.Add(Records[i]);
        }
      }
      Records = null;
      Records = RecV;
    }
    /// <summary>
    /// Each average counts only strictly positive values and keeps its own counter, so yields 0, 4
    /// and 6 average to 5, and a quantity with no positive values averages to 0.
    /// </summary>
    public void CalcAvg() {
      double yield    = 0;
      double moisture = 0;
      double ahr      = 0;
      int ycnt=0;
      int mcnt=0;
      int hrcnt=0;
      FPHarvestRecord r;
      foreach(object o in Records) {
        r = o as FPHarvestRecord;
        if(r.WetYield>0) {yield+=r.WetYield; ycnt++;}
        if(r.Moisture>0) {moisture+=r.Moisture; mcnt++;}
        if(r.HarvestRate>0) {ahr+=r.HarvestRate; hrcnt++;}
      }
      if(ycnt>0) {_AvgYield = yield/ycnt;} else {_AvgYield = 0;}
      if(mcnt>0) {_AvgMoisture = moisture/mcnt;} else {_AvgMoisture = 0;}
      if(hrcnt>0) {_AvgHarvestRate = ahr/hrcnt;} else {_AvgHarvestRate = 0;}
    }
    /// <summary>
    /// Values of zero or below are left alone, and a zero time step copies the previous value.
    /// Since dt is in milliseconds, rate is the change per second. For example, a previous value of
    /// 5, a current value of 7 and dt of 1000 give a rate of 2; with max 0.8 the value becomes 5.8.
    /// </summary>
    private void ProcessValue(double dt, double max, double y1, ref double y2) {
      if(y2<=0){return;}
      if(dt==0) {y2=y1;return;}
      double avg=y2;
      //--- calculate impulse: y2[i]-y2[i-1]/dt>max or y2[i]-y2[i-1]/dt<-max ---
      double rate = (y2-y1)*1000/dt;
      if(rate>max) {avg=y1+max;}
      if(-rate>max) {avg=y1-max;}
      y2=avg;
    }
    /// <summary>
    /// The averages are taken from the unfiltered values before the loop. Each record is compared
    /// with its predecessor after that predecessor has already been filtered, so corrections carry
    /// forward along the track.
    /// </summary>
    public void FilterData() {
      if(Records.Count<2) {return;}
      this.CalcAvg();
      FPHarvestRecord r,p; double dt;
      TimeSpan ts;
      double peakValue=PeakFilterValue/100;
      for(int ri=1;ri<Records.Count;ri++) {
        r=Records[ri-1] as FPHarvestRecord;
        p=Records[ri] as FPHarvestRecord;
        ts=p.Time-r.Time;
        dt=ts.TotalMilliseconds;

        double value=p.WetYield;
        ProcessValue(dt, _AvgYield*peakValue, r.WetYield, ref value);
        p.WetYield = value;

        value=p.HarvestRate;
        ProcessValue(dt, _AvgHarvestRate*peakValue, r.HarvestRate, ref value);
        p.HarvestRate = value;
      }
    }

    /// <summary>
    /// A data set with no client, farm, paddock, season or records accepts any other set; otherwise
    /// those four must match, or false is returned with nothing changed. Empty context fields are
    /// filled from h. StartTime is taken from h when this set was incomplete, and otherwise becomes
    /// the earlier of the two. Incoming records go through the single-record Add, so the same
    /// validation and linking apply.
    /// </summary>
    public bool Add(FPHarvestData h) {
      bool equality=false;
      bool dnull= ((Client==null)||(Farm==null)||(Paddock==null)||
                     (Season==0)||(Records.Count==0));
      if(!dnull) {
          equality= Client==h.Client&&Farm==h.Farm&&Paddock==h.Paddock&&Season==h.Season;
      }
      if(dnull||equality) {
        if(Client==null) {Client=h.Client;}
        if(Farm==null) {Farm=h.Farm;}
        if(Paddock==null) {Paddock=h.Paddock;}
        if(Season==0) {Season=h.Season;}
        if(Crop==null) {Crop=h.Crop;}
        if(Job==null) {Job=h.Job;}
        if(Machine==null) {Machine=h.Machine;}
        if(Operator==null) {Operator=h.Operator;}
        if(StartTime==DateTime.MinValue) {StartTime=h.StartTime;}

        if(dnull) {
          StartTime=h.StartTime;
        } else {
          if(h.StartTime<StartTime) {StartTime=h.StartTime;}
        }

        if(Records==null) {Records=h.Records;} else {
          foreach(FPHarvestRecord HR in h.Records) {Add(HR);}
        }

        return true;
      }
      return false;
    }
    public void SortByTime() {
      Records.Sort() ;
    }
    /// <summary>
    /// Returns null for an empty list; otherwise starts from the first point and grows to cover
    /// every record.
    /// </summary>
    public MBR GetMBR() {
      if(Records.Count<1) {return null;}
      MBR mbr = new MBR((Records[0] as FPHarvestRecord).Coords);
      foreach(FPHarvestRecord rec in Records) {mbr.Update(rec.Coords);}
      return mbr;
    }

    /// <summary>
    /// Fewer than 10 records give 0. The bounding box and every point with positive yield are
    /// converted to meters relative to the box's minimum corner. Each non-empty grid cell then
    /// counts as MachineWidth squared, so with a width of 20 and 15 occupied cells the result is
    /// 6000.
    /// </summary>
    public double CalcArableArea(double MachineWidth) {
      if(Records.Count<10) {return 0;}
      MBR mbr = this.GetMBR();
      Pt oldPt=mbr.Min;
      {
        // SetLocalScale must run before ToMetersFast, which relies on the scale set here.
        ReferenceEllipsoid.SetLocalScale(mbr.Center);
        mbr=ReferenceEllipsoid.ToMetersFast(mbr, oldPt);
      }

      Grid grid = new Grid(mbr, MachineWidth);
      foreach(FPHarvestRecord rec in Records) {
        if(rec.WetYield>0) {
          //--- Add point to the grid as coordinates and weight ---
          grid.Add(new Pt3(ReferenceEllipsoid.ToMetersFast(rec.Coords, oldPt), rec.WetYield));
        }
      }

      double processedArea=0;
      for(int y=0;y<grid.ColumnCount;y++) {
        for(int x=0;x<grid.RowCount;x++) {
          if(!grid.IsEmpty(x,y)) {
            processedArea+=MachineWidth*MachineWidth;
          }
        }
      }
      return processedArea;
    }

    /// <summary>
    /// The first loop sums the distances of steps shorter than 50 that end on a record with
    /// positive yield. The swath width is the grid area divided by that sum: for example, an area
    /// of 6000 over 1500 gives a width of 4. A 5 unit step then gets an area of 20, and a yield of
    /// 8 gives a wet mass of 8*20/10 = 16.
    /// </summary>
    public void RecalculateValues() {
      if(Records.Count<10) {return;}
      double meanDist=0;

      MBR mbr = this.GetMBR();
      ReferenceEllipsoid.SetLocalScale(mbr.Center);

      double td;
      int count=0;
      for(int i=0;i<Records.Count;i++) {
        FPHarvestRecord p = Records[i] as FPHarvestRecord;
        if(i>0 && p.WetYield>0) {
          //--- calc width and distance ---
          td=ReferenceEllipsoid.DistanceFast(p.Coords, (Records[i-1] as FPHarvestRecord).Coords);
          if(td<50) {meanDist+=td;count++;}
        }
      }

      double processedArea=this.CalcArableArea(20);

      double width=processedArea/meanDist;

      for(int i=0;i<Records.Count;i++) {
        FPHarvestRecord p = Records[i] as FPHarvestRecord;
        p.HWWidth=width;
        if(i>0 && p.WetYield>=0) {
          //--- calc width and distance ---
          td=ReferenceEllipsoid.DistanceFast(p.Coords, (Records[i-1] as FPHarvestRecord).Coords);
          p.HWDistance=td;
          p.Area=td*width;
          //--- finally, calculate/update wet mass ---
          p.WetMass = p.WetYield*p.Area/10;
          p.Update(Records[i-1] as FPHarvestRecord);
        }
      }
    }
    public override string ToString() {
      string text="";
      if(Client!=null){text+=Client.Name;}
      if(Farm!=null){text+=", ";text+=Farm.Name;}
      if(Paddock!=null){text+=", ";text+=Paddock.Name;}
      text+=", ";text+=StartTime.ToString();
      if(Crop!=null){text+=", ";text+=Crop.Name;}
      if(Records!=null){text+=", ";text+=Records.Count.ToString();text+="recs";}
      if(text.Length==0){return "(Empty)";}
      return text;
    }
    public override bool FromXML(XmlNode xn) {throw new Exception("The method or operation is not implemented.");}
    /// <summary>
    /// The non-short-circuit | makes every non-null linked object teleport, and the result is true
    /// if any of them reports true.
    /// </summary>
    public override bool Teleport(Hashtable AnAstralProjection) {
      bool res=base.Teleport(AnAstralProjection);
      if(Client!=null){res=res|Client.Teleport(AnAstralProjection);}
      if(Farm!=null){res=res|Farm.Teleport(AnAstralProjection);}
      if(Paddock!=null){res=res|Paddock.Teleport(AnAstralProjection);}
      if(Crop!=null){res=res|Crop.Teleport(AnAstralProjection);}
      if(Job!=null){res=res|Job.Teleport(AnAstralProjection);}
      if(Machine!=null){res=res|Machine.Teleport(AnAstralProjection);}
      if(Operator!=null){res=res|Operator.Teleport(AnAstralProjection);}
      return res;
    }
    /// <summary>
    /// Returns 1 when there are no records, 2 after logging a failed write, and 0 on success. The
    /// header comes from the first record.
    /// </summary>
    public int SaveToCSVFile(string AFileName) {
      if((Records==null)||(Records.Count==0)){return 1;}
      try {
        if(File.Exists(AFileName)) {
          File.Delete(AFileName);
        }
        using(StreamWriter SW = new StreamWriter(AFileName)) {
        SW.WriteLine((Records[0] as FPHarvestRecord).CSVHeader);
        for(int i=0;i<Records.Count;i++) {
          SW.WriteLine((Records[i] as FPHarvestRecord).CSVString);
        }
        SW.Close();
        }
      }
      catch(Exception ex) {
        Log.Err("Unable to save Harvest Data into CSV File "+AFileName, ex); return 2;
      }
      return 0;
    }

    /// <summary>
    /// Reads the live Records list by index and builds a new Pt3 from coordinates and wet mass on
    /// each access to Current.
    /// </summary>
    public class PtEnum : IEnumerator , IDisposable {
      private int idx;
      private FPHarvestData data;
      public PtEnum(FPHarvestData AData) {data = AData; idx = -1;}
      public bool MoveNext() {idx++; return idx < data.Records.Count;}
      public object Current {get { 
        return new Pt3((data.Records[idx] as FPHarvestRecord).Coords,(data.Records[idx] as FPHarvestRecord).WetMass);
      }}
      public void Reset() {idx = -1;}
      public void Dispose() {data = null;}
    }
    public IEnumerator GetEnumerator() {return new PtEnum(this);}
  }
}
