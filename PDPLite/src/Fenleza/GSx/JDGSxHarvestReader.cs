/*
 * Reads harvest yield points from John Deere GSx streams into one FPHarvestData and hands it to
 * FPG. Load walks each block of the stream's metadata and imports the block's stream. It then
 * descends through client, farm, field, season, crop, task and task region, following only the
 * branch whose client, farm and field names equal those hvData already holds.
 * ProcessHarvestOperation turns each point shape into an FPHarvestRecord. The records are then
 * sorted by time, consecutive repeats of a position are dropped, and the data is rectified and
 * averaged before FPG.AddHarvestData. ParseStreamName splits a stream name into client, farm and
 * field names in either of two textual forms.
 */
namespace Fenleza.GSx
{
  using System;
  using System.Collections;
  using System.Windows.Forms;

  using global::JohnDeere.EquipmentInterface.GSxImportModel;
  using OperType = global::JohnDeere.EquipmentInterface.GSxProviderCommon.OperType;

  using Fenleza;
  using global::JohnDeere.GISGeneral.Interfaces;
  using JDUnits = Fenleza.JohnDeere.JDUnits;

  using Fenleza.Common;
  using MelviDex;
  using Fenleza.Map;

  internal abstract class JDGSxHarvestReader : Fenleza.JohnDeere.EICHarvestReader
  {
    /// <summary>
    /// Returns 0 after adding the data to FPG, or 10 when UpdateProgress reports a cancel, in which
    /// case nothing is added. An import error on one stream skips only that block. Any other
    /// exception ends the walk, but the records read so far are still post-processed and added.
    /// </summary>
    public override int Load (FPGeneric FPG, string AStreamName)
    {
      Fenleza.Common.Log.Msg("JD GSx Harvest Reader is loading stream " + AStreamName);
      PdkMetadata pdkMeta = GetPdk(AStreamName);
      if (!UpdateProgress(pdkMeta))
        return 10;
      // hvData gathers every matching task region's harvest; its initial Client, Farm and Paddock
      // names act as the filter the nested loops compare against.
      FPHarvestData hvData = CreateHarvestData(pdkMeta);

      TimeSpan ts; // elapsed time

      try
      {
        // iterate through blocks
        foreach (BlockMetadata blockMeta in pdkMeta.Blocks)
        {
          // A new harvest per block; the region loop below fills its context fields and records.
          FPHarvestData harvest = CreateHarvestData(pdkMeta);
          int streamIdx = GetStreamIdx(blockMeta.StreamName);
          GsxImportModelRoot root = null;
          try
          {
            // A failing import leaves root null, so after the message the block is skipped and the
            // loop goes on.
            root = TgStreams[streamIdx].Import(ProviderProps) as GsxImportModelRoot;
          }
          catch (System.Exception e)
          {
            String msg = "GSx Harvest Reader error: Invalid stream " + TgStreams[streamIdx].DisplayName +
              ". The file is possible broken. The system will attempt to continue download the data.\r\n\r\n" +
              "System message:\r\n" + e;
            Common.Log.Msg(msg);
            MessageBox.Show(msg, "Harvest Data Error");
          }  
                    
          if(null != root)
          {
            foreach (global::JohnDeere.EquipmentInterface.GSxImportModel.Client jdclient in root.Client)
            {
              FPClient client = new FPClient(jdclient.Tag, jdclient.Name);
              // An empty client name falls back to the tag's text, so unnamed clients can still
              // match.
              if(client.Name.Length == 0)
                client.Name = jdclient.Tag.ToString();

              if(client.Name == hvData.Client.Name)
              {
                // The client replaces hvData.Client only when hvData's own has no ID, so an
                // identified client is kept.
                if(!hvData.Client.HaveID())
                  hvData.Client = client;

                harvest.Client = client;

                // iterate farms
                foreach (global::JohnDeere.EquipmentInterface.GSxImportModel.Farm jdfarm in jdclient.Farm)
                {
                  FPFarm farm = new FPFarm(jdfarm.Tag, jdfarm.Name);
                  if(farm.Name.Length == 0)
                    farm.Name = jdfarm.Tag.ToString();

                  if(farm.Name == hvData.Farm.Name)
                  {
                    if(farm.Name.Length == 0)
                      farm.Name = farm.ID.ToString();

                    // Links the farm to the client held in hvData rather than the one just read.
                    farm.ClientErid = hvData.Client.Erid;

                    if(!hvData.Farm.HaveID())
                      hvData.Farm = farm;

                    // iterate fields
                    foreach (global::JohnDeere.EquipmentInterface.GSxImportModel.Field jdfield in jdfarm.Field)
                    {
                      FPPaddock paddock = new FPPaddock(jdfield.Tag, jdfield.Name);
                      // Unnamed fields take their ID as name before the comparison.
                      if(paddock.Name.Length == 0)
                        paddock.Name = paddock.ID.ToString();
                      if(paddock.Name == hvData.Paddock.Name)
                      {
                        paddock.FarmErid = hvData.Farm.Erid;
                        // Unlike client and farm, the matched paddock always replaces
                        // hvData.Paddock, carrying the farm link set above.
                        hvData.Paddock = paddock;

                        foreach (ProcSeason season in jdfield.ProcSeason)
                        {
                          // Only the year of the season date is kept.
                          harvest.Season = season.Date.Year;
                          if (hvData.Records.Count == 0) // update season data if it is the first record
                          {
                            hvData.Season = harvest.Season;
                          }

                          foreach (global::JohnDeere.EquipmentInterface.GSxImportModel.Crop jdcrop in season.Crop)
                          {
                            FPCrop crop = new FPCrop(jdcrop.CropId, jdcrop.CropName);
                            if (null == hvData.Crop) // update crop data if it is the first record
                            {
                              hvData.Crop = crop;
                            }

                            foreach (global::JohnDeere.EquipmentInterface.GSxImportModel.Task jdtask in jdcrop.Task)
                            {
                              FPJob job = new FPJob(jdtask.TaskID, jdtask.Name);
                              if(null == hvData.Job) // update job data if it is the first record
                              {
                                hvData.Job = job;
                              }
                              foreach(TaskRegion taskRegion in jdtask.TaskRegion)
                              {
                                // Context is reassigned for each region because harvest is shared
                                // by every region of the block.
                                harvest.Client = client;
                                harvest.Farm = farm;
                                harvest.Paddock = paddock;
                                harvest.Crop = crop;
                                harvest.Job = job;

                                harvest.StartTime = taskRegion.StartTime;
                                // The machine and operator are each passed to FPG.FindAndUpdate;
                                // serial and model are written after that call, from the region's
                                // machine.
                                harvest.Machine = new FPMachine(taskRegion.Machine.Tag, taskRegion.Machine.Name);
                                FPG.FindAndUpdate(harvest.Machine);
                                harvest.Machine.Serial = taskRegion.Machine.UnitSerialNumber;
                                harvest.Machine.Model = taskRegion.Machine.Model;

                                if(null != taskRegion.Operator)
                                {
                                  harvest.Operator = new FPOperator(taskRegion.Operator.Tag, taskRegion.Operator.Name);
                                }
                                else
                                {
                                  // A region without an operator gets a blank FPOperator, so
                                  // harvest.Operator is never null here.
                                  harvest.Operator = new FPOperator();
                                }
                                FPG.FindAndUpdate(harvest.Operator);
                              
                                // Rewinds the layer's shape cursor so MoveToNextShape starts at
                                // the first shape.
                                taskRegion.SpatialLayer.ResetShapeCursor();
                                int recordCount = 0;

                                while (taskRegion.SpatialLayer.MoveToNextShape())
                                {
                                  FPHarvestRecord record = new FPHarvestRecord();
                                  // A shape is kept only when ProcessHarvestOperation finds a
                                  // wet-mass operation; others are discarded and do not count
                                  // toward recordCount.
                                  if (ProcessHarvestOperation(taskRegion, record))
                                  {
                                    record.HarvestRate = 0;
                                    // The first kept record of a region, and any record whose time
                                    // does not advance past the previous one, keep rate 0.
                                    // Otherwise the rate is tonnes per hour from kilograms over
                                    // milliseconds: 2 kg with a 1000 ms gap gives 3600 × 2 / 1000
                                    // = 7.2.
                                    if (recordCount > 0)
                                    {
                                      // recordCount > 0 guarantees the last record in harvest was
                                      // added in this region, so the gap is measured within one
                                      // region.
                                      FPHarvestRecord prevRecord = harvest.Records[harvest.Records.Count - 1] as FPHarvestRecord;
                                      ts = record.Time - prevRecord.Time;
                                      if(ts.TotalMilliseconds > 0)
                                      {
                                        // compute the harvest rate
                                        record.HarvestRate = 3600 * record.WetMass / ts.TotalMilliseconds;
                                      }
                                    }

                                    recordCount++;

                                    harvest.Add(record);

										// Cancelling returns 10 at once, skipping sorting and
										// leaving FPG without any of this stream's data.
										if(!UpdateProgress(record))
											return 10;
                                  }
                                }
                                // Runs once per task region, after all its shapes.
                                hvData.Add(harvest);
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        // Reached for errors outside a stream import; processing continues below with whatever was
        // gathered.
        String msg = "GSx Harvest Reader error.\r\n" +
          "System message:\r\n" + e;
        Common.Log.Msg(msg);
        MessageBox.Show(msg);
      }

      // make sure records are linear in time
      hvData.SortByTime();
      // remove records duplication
      if (hvData.Records.Count > 0)
      {
        // Each record is compared only with the last kept one, so only runs of repeats collapse:
        // positions A, A, B, A keep A, B, A. Because this follows the time sort, runs are adjacent
        // in time.
        ArrayList records = new ArrayList();
        records.Add(hvData.Records[0]);
        Pt3 pp = (hvData.Records[0] as FPHarvestRecord).Coords;
        for(int i=1; i<hvData.Records.Count; i++)
        {
          FPHarvestRecord r = hvData.Records[i] as FPHarvestRecord;
          if(r.Coords != pp)
          {
            records.Add(r);
            pp = r.Coords;
          }
        }
        // change the Record ArrayList
        hvData.Records = records;
      }

      // Rectify the harvest data
      hvData.Rectify();

      // calculate the average
      hvData.CalcAvg();

      FPG.AddHarvestData(hvData);
      return 0;
    }

    //return data in this format "Client Test, Farm Farm One, Field North East"
    //or "client, farm, field"

    /// <summary>
    /// Parses the stream name.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <returns></returns>
    protected override BlockMetadata ParseStreamName(string name)
    {
      // Style 1 is chosen only when the name contains all of "Client", "Farm" and "Field" with
      // that capitalisation; anything else goes to the comma-separated style.
      if ( (0 <= name.IndexOf("Client")) && (0 <= name.IndexOf("Farm")) && (0 <= name.IndexOf("Field")))
        return ParseStreamNameStyle1(name);
      return ParseStreamNameStyle2(name);
    }

    /// <summary>
    /// For "Client Test, Farm Farm One, Field North East", the client is the text between the first
    /// space and the first comma ("Test"). The farm runs from one character after the first "Farm"
    /// to the next comma ("Farm One"). The field is everything from one character after the first
    /// "Field" ("North East") and is stored as PdkName.
    /// </summary>
    private BlockMetadata ParseStreamNameStyle1(string name)
    {
      BlockMetadata meta = new BlockMetadata();
      int separator = name.IndexOf(',');
      int separator2 = name.IndexOf(' ');
      meta.ClientName = name.Substring(separator2 + 1, separator - separator2 - 1).Trim();
      separator2 = name.IndexOf("Farm") + "Farm".Length;
      separator = name.IndexOf(',', separator2);
      meta.FarmName = name.Substring(separator2 + 1, separator - separator2 - 1).Trim();
      separator2 = name.IndexOf("Field") + "Field".Length;
      meta.PdkName = name.Substring(separator2 + 1).Trim();
      return meta;
    }

    /// <summary>
    /// Splits on the first two commas and trims: "Smith, Hill, North" gives client "Smith", farm
    /// "Hill" and PdkName "North". Text after the second comma is kept whole, so "a, b, c, d" gives
    /// PdkName "c, d".
    /// </summary>
    private BlockMetadata ParseStreamNameStyle2(string name)
    {
      BlockMetadata meta = new BlockMetadata();
      int separator = name.IndexOf(',');
      meta.ClientName = name.Substring(0, separator).Trim();
      int startindex = separator + 1;
      separator = name.IndexOf(',', startindex);
      meta.FarmName = name.Substring(startindex, separator - startindex ).Trim();
      startindex = separator + 1;
      separator = name.IndexOf(',', startindex);
      meta.PdkName = name.Substring(startindex).Trim();
      return meta;
    }

    /// <summary>
    /// Fills h from the layer's current shape and the region's width. Returns true only when some
    /// operation of type 11 has at least one SectionRate, and Load keeps the record only then.
    /// </summary>
    private bool ProcessHarvestOperation(TaskRegion taskRegion, FPHarvestRecord h)
    {
      IPointShape point = (IPointShape)taskRegion.SpatialLayer.CurrentShape;
      // X and Y are taken as source values without unit conversion, while elevation, width and
      // distance are converted to metres first.
      h.Coords.x = point.X.SourceValue;
      h.Coords.y = point.Y.SourceValue;

      if(null != taskRegion.SpatialLayer.Elevation)
      {
        taskRegion.SpatialLayer.Elevation.TargetUnitOfMeasure = JDUnits.uomMeter;
        h.Coords.z = taskRegion.SpatialLayer.Elevation.TargetValue;
      }

      // Without a width, HWWidth keeps whatever the new record holds, and the area uses that.
      if (null != taskRegion.Width)
      {
        taskRegion.Width.TargetUnitOfMeasure = JDUnits.uomMeter;
        h.HWWidth = (double)taskRegion.Width.TargetValue;
      }

      double distance = 0;
      if (null != taskRegion.SpatialLayer.Distance)
      {
        taskRegion.SpatialLayer.Distance.TargetUnitOfMeasure = JDUnits.uomMeter;
        distance = taskRegion.SpatialLayer.Distance.TargetValue;
      }

      // With no distance the area is 0, which below leaves WetYield unset.
      h.Area = h.HWWidth * distance; //in sq. meter
      h.HWDistance = distance;

      if (null != taskRegion.SpatialLayer.DeltaTime)
      {
        // DeltaTime is an offset in milliseconds from the region start, and the cast to int drops
        // any fraction. When DeltaTime is absent, h.Time stays as the record holds it.
        TimeSpan ts = new TimeSpan(0, 0, 0, 0, (int)taskRegion.SpatialLayer.DeltaTime.SourceValue);
        DateTime shapeTime = taskRegion.StartTime + ts;
        h.Time = shapeTime;
      }

      bool ret = false;
      // With several section rates, the last one carrying a LogRate sets WetMass or Moisture.
      foreach (Operation op in taskRegion.Operation)
      {
        foreach (SectionRate sectionRate in op.SectionRate)
        {
          if (op.OperType == (OperType)11) //wet mass
          {
            ret = true;
            if (null != sectionRate.LogRate)
            {
              sectionRate.LogRate.TargetUnitOfMeasure = JDUnits.uomKg;
              h.WetMass = (double)sectionRate.LogRate.TargetValue;
            }
          }

          if (op.OperType == (OperType)12) //moisture
          {
            // A source value of 1500 (15.00%) gives 1500 / 10000 = 0.15, a fraction.
            if (null != sectionRate.LogRate)
            {
              // moisture is stored as 0.01%
              h.Moisture = (double)(sectionRate.LogRate.SourceValue) / 10000.0;
            }
          }
        }
      }
      // Wet mass in kg over area in m², times 10, gives tonnes per hectare: 2 kg over 20 m² gives
      // 10 × 2 / 20 = 1.
      if(h.Area > 0)
        h.WetYield = 10 * h.WetMass / h.Area;
      return ret;
    }
  }
}
