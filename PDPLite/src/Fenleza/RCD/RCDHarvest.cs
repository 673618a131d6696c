/*
 * Imports John Deere RCD harvest logs into an FPGeneric model one log block at a time.
 * ConnectStream must be called first: it imports the stream and stores the root and a block cursor
 * in static fields shared by later calls. Each LoadNextBlock call then converts one block into an
 * FPHarvestData. It loads setup entities, the machine and width, and finds the wet-mass meter,
 * then walks every point shape to build harvest records. ProcessHarvestOperation turns one shape
 * into one record, and LoadSetup registers clients, farms, paddocks and the like with the model.
 */
using System;
using System.Collections.Specialized;
using JohnDeere.EquipmentInterface;
using JohnDeere.EquipmentInterface.RCD.ImportData;
using JohnDeere.EquipmentInterface.Domain;
using JohnDeere.EquipmentInterface.RCD.ExportData;
using JohnDeere.RCDImportData;
using JohnDeere.EquipmentInterface.SpatialLibrary;
using JohnDeere.GISGeneral.Interfaces;
using JohnDeere.RepresentationSystem;
using JohnDeere.UnitSystem;
using MelviDex;
using Fenleza.JohnDeere;
using JohnDeere.Exceptions;

namespace Fenleza.RCD
{
    static class RCDHarvest
    {
        /// <summary>
        /// Imported root shared between ConnectStream and LoadNextBlock; it is null until an import
        /// succeeds.
        /// </summary>
        static private EicDataModelRoot EICRoot;
        /// <summary>
        /// Index of the next block to load. A value of -1 means not connected, and LoadNextBlock
        /// then returns 1.
        /// </summary>
        static private int BlockIdx;

        public static int ConnectStream(FPGeneric fpg, TargetStream stream, NameValueCollection provider_props)
        {
            // State is reset before importing, so a failed or empty import leaves the reader
            // disconnected.
            BlockIdx = -1; EICRoot = null;
            try
            {                
                EICRoot = stream.Import(provider_props);
                // Return codes: 2 means the stream held no data, 1 means a wrong root type or an
                // exception, and 0 means ready to read blocks.
                if (EICRoot == null) return (2);//no data in the stream
                if (!(EICRoot is RcdImportModelRoot)) return (1);//stream is corrupt
                BlockIdx = 0;
            }
            catch( Exception e )
            {
                ExceptionManager.Show(e);
                return (1);
            }
            return (0);
        }

        public static int LoadNextBlock(FPGeneric FPG, out string filename)
        {
            filename = "";

            if (BlockIdx < 0)
                return (1);
           
            RcdImportModelRoot EICRoot1 = EICRoot as RcdImportModelRoot;
            // Code 2 signals that every block has been consumed.
            if (BlockIdx >= EICRoot1.RCDLogFile.LogBlocks.Count)
                return (2);

            try
            {
                // The cursor advances before the block is processed. A block that fails or has no
                // wet-mass meter is therefore skipped on the next call rather than retried.
                RCDLogBlock block = EICRoot1.RCDLogFile.LogBlocks[BlockIdx++];
                FPHarvestData hd = new FPHarvestData();

                LogTaskRegion taskRegion = block.ConfigBlock.LogTaskRegion;
                Setup setup = block.ConfigBlock.Setup;
                // LoadSetup sets Client, Farm and Paddock on hd, and the Name built below depends
                // on these.
                LoadSetup(FPG, ref hd, setup);

                hd.Erid = taskRegion.TaskRegionId;
                // The task region's machine replaces any machine LoadSetup assigned, and is
                // matched against the model through FindAndUpdate.
                hd.Machine = new FPMachine(taskRegion.Machine.Erid, taskRegion.Machine.Name);
                hd.Machine.MachineType = new FPMachineType(taskRegion.Machine.MachineType.Erid, taskRegion.Machine.MachineType.Name);
                FPG.FindAndUpdate(hd.Machine.MachineType);
                FPG.FindAndUpdate(hd.Machine);

                hd.Season = taskRegion.TimeStamp.Year;
                // Job is replaced with a new FPJob, discarding any job set by LoadSetup.
                hd.Job = new FPJob();
                // The name joins client, farm, paddock, season and task region id with
                // underscores.
                hd.Name = hd.Client.Name + "_" + hd.Farm.Name + "_" + hd.Paddock.Name + "_" + hd.Season.ToString()+"_"+hd.Erid.ToString();

                VariableNumber vn = block.ConfigBlock.GetWidth();
                // Width is converted to metres, and every record copies it as HWWidth for its area
                // calculation.
                vn.TargetUnitOfMeasure = JDUnits.uomMeter;
                hd.Machine.Width = vn.TargetValue;

                hd.StartTime = taskRegion.TimeStamp;
                // idx serves only as a found flag: it stays below zero unless a harvest operation
                // has a wet-yield-mass meter.
                int idx = -1;
                foreach (LogOperation lop in taskRegion.LogOperations)
                {
                    if (lop.OperationClass.ToString() == "dtiHarvest")
                    {
                        foreach (Meter m in lop.Meters)
                        {
                            if (m.MeasuredElement.Representation.DomainID == "vrYieldWetMass")
                                idx = m.Id;
                        }
                    }
                }
                if (idx < 0)
                    return (2); //no records in the stream


                IStatefulTimeFilter stateFilter = StatefulTimeFilterFactory.CreateFilter(false);
                UnitOfMeasure UOM_ms = UnitSystemManager.Instance.UnitOfMeasures["ms"];

                INumber number = taskRegion.LogInterval;
                
                // The log interval is applied to the filter only when present, converted to
                // milliseconds.
                if (!JDMath.IsNull(number))
                {
                    number.TargetUnitOfMeasure = UOM_ms;
                    stateFilter.LogInterval = (int)number.TargetValue;
                }


                // The shape cursor is rewound so the walk starts at the first point of this
                // region.
                taskRegion.SpatialLayer.ResetShapeCursor();
                int i = 0;
                while (taskRegion.SpatialLayer.MoveToNextShape())
                {
                    FPHarvestRecord hr = new FPHarvestRecord();
                    hr.HWWidth = hd.Machine.Width;
                    ProcessHarvestOperation(taskRegion, hr);
                    // The first record keeps a rate of zero, because a rate needs the time gap to
                    // the previous record.
                    hr.HarvestRate = 0.0; //harvest rate will be calculated after the time is read
                    if (i > 0)
                    {
                        // i counts records already added, so Records[i-1] is the previous shape's
                        // record.
                        TimeSpan tl = hr.Time - (hd.Records[i-1] as FPHarvestRecord).Time;
                        if (tl.TotalMilliseconds > 0)
                        {
                            // The rate is kg per millisecond times 3600, which gives tonnes per
                            // hour. For example, 2 kg over a 1000 ms gap gives 3600*2/1000 = 7.2.
                            // A zero or negative gap leaves the rate at zero.
                            hr.HarvestRate = (3600.0 * hr.WetMass) / tl.TotalMilliseconds; // harvest rate in ton/hr
                        }
                    }
                    i++;
                    hd.Add(hr);
                }

                FPG.AddHarvestData(hd);
                filename = hd.Name;
            }
            catch (Exception e)
            {
                // Failures are logged and shown but not rethrown. The method still returns 0 with
                // an empty filename so the caller can move on to the next block.
                string s = "RCD HarvestReader failed to load the stream. Possible the data is damaged.\r\nSystem message: " + e +"\r\n\r\nThe System will try to continue the importing";
                Fenleza.Common.Log.Msg(s);
                ExceptionManager.Show(e);
            }
            finally
            {
                EICRoot1 = null;
                // Only the local reference is cleared before the forced collection; the static
                // EICRoot still holds the imported model.
                GC.Collect();
            }

            return (0);
        }

        /// <summary>
        /// Each setup entity is added to the model, and the matching property of fph is overwritten
        /// on every pass. When a collection has several entries, the last one is kept on fph. Crops
        /// are keyed by Id rather than Erid and matched through FindAndUpdate before being added.
        /// </summary>
        static private void LoadSetup(FPGeneric fpg, ref FPHarvestData fph, Setup setup)
        {
            foreach (Client cln in setup.Clients)
            {
                FPClient client;
                client = new FPClient(cln.Erid, cln.Name);
                fpg.AddClient(client);
                fph.Client = client;
            }
            foreach (Farm frm in setup.Farms)
            {
                FPFarm farm;
                farm = new FPFarm(frm.Erid, frm.Name);
                farm.ClientErid = frm.Client.Erid;
                fpg.AddFarm(farm);
                fph.Farm = farm;
            }
            foreach (Field fld in setup.Fields)
            {
                FPPaddock pad;
                pad = new FPPaddock(fld.Erid, fld.Name);
                pad.FarmErid = fld.Farm.Erid;
                fpg.AddPaddock(pad);
                fph.Paddock = pad;
            }
            foreach (Operator opr in setup.Operators)
            {
                FPOperator oper;
                oper = new FPOperator(opr.Erid, opr.Name);
                fpg.AddOperator(oper);
                fph.Operator = oper;
            }
            foreach (Crop crp in setup.Crops)
            {
                FPCrop crop;
                crop = new FPCrop(crp.Id, crp.Name);
                fpg.FindAndUpdate(crop);
                fpg.AddCrop(crop);
                fph.Crop = crop;
            }
            foreach (Job jb in setup.Jobs)
            {
                FPJob job;
                job = new FPJob(jb.Erid, jb.Name);
                fpg.AddJob(job);
                fph.Job = job;
            }
            foreach (Machine mch in setup.Machines)
            {
                FPMachine mcn;
                mcn = new FPMachine(mch.Erid, mch.Name);
                fpg.AddMachine(mcn);
                fph.Machine = mcn;
            }
        }

        /// <summary>
        /// Fills one record from the layer's current shape. Coordinates are in source units,
        /// elevation and distance in metres, time is an absolute instant, and wet mass is in kg.
        /// Yield is derived from wet mass and area.
        /// </summary>
        static private void ProcessHarvestOperation(LogTaskRegion taskRegion, FPHarvestRecord h)
        {
            #region Reading Shape Values
            IPointShape shape = (IPointShape)taskRegion.SpatialLayer.CurrentShape;
            h.Coords.x = shape.X.SourceValue;
            h.Coords.y = shape.Y.SourceValue;

            // Elevation is read only when the layer has an elevation column and the current value
            // exists; otherwise z keeps its prior value.
            if (taskRegion.SpatialLayer.Elevation != null && taskRegion.SpatialLayer.SpatialValueElevation.Value != null)
            {
                taskRegion.SpatialLayer.SpatialValueElevation.Value.TargetUnitOfMeasure = JDUnits.uomMeter;
                h.Coords.z = taskRegion.SpatialLayer.SpatialValueElevation.Value.TargetValue;
            }

            double distance = 0.0;
            if (taskRegion.SpatialLayer.SpatialValueDistance.Value != null)
            {
                taskRegion.SpatialLayer.SpatialValueDistance.Value.TargetUnitOfMeasure = JDUnits.uomMeter;
                distance = taskRegion.SpatialLayer.SpatialValueDistance.Value.TargetValue;
            }
            // Area in square metres is width times distance travelled; a missing distance gives
            // zero area.
            h.Area = h.HWWidth * distance;

            if (taskRegion.SpatialLayer.SpatialValueTime.Value != null)
            {
                // The time value is a millisecond offset added to the layer start. Without it,
                // Time keeps its default, which affects the rate computed by the caller.
                TimeSpan TS = new TimeSpan(0, 0, 0, 0, (int)taskRegion.SpatialLayer.SpatialValueTime.Value.SourceValue);
                DateTime dtm = taskRegion.SpatialLayer.StartTime + TS;
                h.Time = dtm;
            }
            foreach (LogOperation lop in taskRegion.LogOperations)
            {
                if (lop.OperationClass.ToString() == "dtiHarvest")
                {
                    foreach (Meter m in lop.Meters)
                    {
                        // Only meters that carry rates are read. Moisture keeps the source unit,
                        // while wet mass is converted to kg.
                        if( m.HasRates() )
                        {
                            switch (m.MeasuredElement.Representation.DomainID)
                            {
                                case "vrHarvestMoisture":
                                    if ((m.MeasuredElement.VRColumn.SpatialValue as ISpatialValueRepresentationNumber).Value != null)
                                        h.Moisture = (m.MeasuredElement.VRColumn.SpatialValue as ISpatialValueRepresentationNumber).Value.SourceValue;
                                    else
                                        h.Moisture = 0.0;
                                    break;

                                case "vrYieldWetMass":
                                    if ((m.MeasuredElement.VRColumn.SpatialValue as ISpatialValueRepresentationNumber).Value != null)
                                    {
                                        (m.MeasuredElement.VRColumn.SpatialValue as ISpatialValueRepresentationNumber).Value.TargetUnitOfMeasure = JDUnits.uomKg;
                                        h.WetMass = (m.MeasuredElement.VRColumn.SpatialValue as ISpatialValueRepresentationNumber).Value.TargetValue;
                                    }
                                    else
                                        h.WetMass = 0.0;
                                    break;
                            }
                        }
                    }
                }
            }

            if (h.Area > 0)
                h.WetYield = 10.0 * h.WetMass / h.Area;
            
            #endregion Reading Shape Values
        }
    }
}
