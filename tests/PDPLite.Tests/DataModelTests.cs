/*
 * Checks the in-memory data model: clients, farms, paddocks, logs, crops and consumables are built
 * on one GenericData, and each test asserts what the store hands back. After Save, an object is
 * looked up by UID, by type table, or through its owner, and saving again under the same UID
 * replaces the stored object. Standard operation and consumable types come from Std and are shared
 * instances. The remaining tests cover paddock signatures, copies that keep their signature,
 * harvest and application log rows, and the FP types' machine Erid reuse and Teleport remapping.
 */
using System;
using Fenleza.Map;
using MelviDex;
using Xunit;

namespace PDPLite.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void FarmAndPaddockAreFoundByUIDAndTypeTable()
        {
            GenericData gd = new GenericData();
            SMClient client = new SMClient(gd, "Client");
            client.Save();
            // The farm is made from the saved client's UID, and the paddock from the farm, so each
            // link asserted below points at an object already saved.
            SMFarm farm = new SMFarm(gd, client.UID) { Name = "North" };
            farm.Save();
            SMPaddock pdk = new SMPaddock(farm) { Name = "Creek" };
            pdk.Save();

            Assert.Same(farm, gd[farm.UID]);
            Assert.Same(pdk, gd[pdk.UID]);
            Assert.Same(farm, gd["Farm"][farm.UID]);
            // The only paddock saved, so the type table holds it at position 0.
            Assert.Same(pdk, gd["Paddock"][0]);
            Assert.Same(farm, (gd[pdk.UID] as SMPaddock).Farm);
            Assert.Same(client, farm.Client);
        }

        [Fact]
        public void StdHarvestingIsTheSameObjectTwice()
        {
            GenericData gd = new GenericData();
            // Two separate calls, so the Same check below shows that Std returns one shared object
            // rather than a new one per call.
            SMOperationType a = gd.Std(StdOperType.Harvesting);
            SMOperationType b = gd.Std(StdOperType.Harvesting);
            Assert.NotNull(a);
            Assert.Same(a, b);
            Assert.Equal("Harvesting", a.Name);
            Assert.True(gd.Contains(a.UID));
        }

        [Fact]
        public void HarvestLogRecordsReadBackTheirPosition()
        {
            GenericData gd = new GenericData();
            // Neither farm nor paddock is saved here; the log and its record are asserted without
            // saving either.
            SMFarm farm = new SMFarm(gd, Guid.NewGuid()) { Name = "North" };
            SMPaddock pdk = new SMPaddock(farm) { Name = "Creek" };
            SMLog log = new SMLog(pdk, StdOperType.Harvesting);

            HarvestRecord h = log.NewHarvestRecord();
            h.Coords = new Pt3(149.25, -35.5, 600);
            h.Time = new DateTime(2009, 11, 20);
            h.Save();

            Assert.Equal(1, log.Count);
            Assert.Equal(StdOperType.Harvesting, log.StdOperationType);
            // A fresh HarvestRecord over the first row reads the stored values back, not the
            // fields of h: Coords x 149.25 is the longitude and y -35.5 the latitude.
            HarvestRecord r = new HarvestRecord(log.Records.Rows[0]);
            Assert.Equal(149.25, r.Longitude);
            Assert.Equal(-35.5, r.Latitude);
            Assert.Equal(149.25, log.StdVal(0, StdLogColumn.Longitude));
        }

        [Fact]
        public void PaddockSignatureTellsFarmsApart()
        {
            // The import bridge files one paddock per signature: same name in two farms is two paddocks.
            GenericData gd = new GenericData();
            SMFarm f1 = new SMFarm(gd, Guid.NewGuid()) { Name = "North" };
            SMFarm f2 = new SMFarm(gd, Guid.NewGuid()) { Name = "South" };
            f1.Save();
            f2.Save();
            Assert.NotEqual(new SMPaddock(f1) { Name = "Creek" }.Signature, new SMPaddock(f2) { Name = "Creek" }.Signature);
            // Only the case of the name differs, and the signatures are equal, so the name's case
            // does not change the signature.
            Assert.Equal(new SMPaddock(f1) { Name = "Creek" }.Signature, new SMPaddock(f1) { Name = "creek" }.Signature);
        }

        [Fact]
        public void SavingAgainReplacesAndRemoveDrops()
        {
            GenericData gd = new GenericData();
            SMFarm farm = new SMFarm(gd, Guid.NewGuid()) { Name = "North" };
            farm.Save();
            // This copy shares the first farm's UID, so its Save replaces that farm: the count
            // stays 1 and the name becomes "North 2".
            new SMFarm(gd, farm) { Name = "North 2" }.Save();
            Assert.Equal(1, gd.CountOf("Farm"));
            Assert.Equal("North 2", gd[farm.UID].Name);

            // Removal drops the farm from UID lookup and from the Farm type count alike.
            gd.Remove(farm.UID);
            Assert.False(gd.Contains(farm.UID));
            Assert.Equal(0, gd.CountOf("Farm"));
        }

        [Fact]
        public void AddingAnEqualMachineGivesItTheStoredErid()
        {
            FPGeneric fpg = new FPGeneric();
            FPMachine stored = new FPMachine(7, "Header");
            fpg.AddMachine(stored);
            // Same 7 and "Header" as the stored machine, so AddMachine gives it the stored Erid
            // and Machines keeps one entry.
            FPMachine again = new FPMachine(7, "Header");
            fpg.AddMachine(again);
            Assert.Equal(stored.Erid, again.Erid);
            Assert.Equal(1, fpg.Machines.Count);
        }

        [Fact]
        public void HarvestDataTeleportsEachMemberItHas()
        {
            // The client is remapped first; the farm after it must be too, and the members left null are passed over.
            FPHarvestData d = new FPHarvestData();
            d.Client = new FPClient(Guid.NewGuid(), "Bob");
            d.Farm = new FPFarm(Guid.NewGuid(), "North");
            Guid farmTo = Guid.NewGuid();
            // Maps each member's old Erid to its new Guid; Teleport should return true only when
            // both are found.
            System.Collections.Hashtable ap = new System.Collections.Hashtable();
            ap.Add(d.Client.Erid, Guid.NewGuid());
            ap.Add(d.Farm.Erid, farmTo);
            Assert.True(d.Teleport(ap));
            Assert.Equal(farmTo, d.Farm.Erid);
        }

        [Fact]
        public void CopyOfAVarietyOrALogKeepsItsOwner()
        {
            GenericData gd = new GenericData();
            SMCrop crop = new SMCrop(gd, Guid.NewGuid(), "Wheat");
            crop.Save();
            SMVariety v = new SMVariety(crop) { Name = "Mace" };
            // A copy into the same GenericData keeps its crop's signature.
            Assert.Equal(v.Signature, new SMVariety(gd, v).Signature);
            SMFarm farm = new SMFarm(gd, Guid.NewGuid()) { Name = "North" };
            farm.Save();
            SMPaddock pdk = new SMPaddock(farm) { Name = "Creek" };
            pdk.Save();
            SMLog log = new SMLog(pdk, StdOperType.Harvesting);
            Assert.Equal(log.Signature, new SMLog(gd, log).Signature);
        }

        [Fact]
        public void ExtraColumnsFollowTheStandardOnes()
        {
            GenericData gd = new GenericData();
            SMPaddock pdk = new SMPaddock(new SMFarm(gd, Guid.NewGuid()));
            SMLog log = new SMLog(pdk, StdOperType.Application);
            // Added after the standard columns, so extra index 0 below names BinRate1.
            log.AddColumn("BinRate1", typeof(double));
            AppRecord a = log.NewAppRecord();
            a.SetExtra(0, 42.0);
            a.Save();
            Assert.Equal(42.0, (double)log.Records.Rows[0]["BinRate1"]);
        }

        [Fact]
        public void ConsumableTakesItsStandardType()
        {
            GenericData gd = new GenericData();
            SMConsumable c = new SMConsumable(gd, StdConType.Herbicide, Guid.NewGuid());
            Assert.Equal(StdConType.Herbicide, c.ConType.ConType);
            // The consumable's type is the shared standard Herbicide object, not a copy.
            Assert.Same(gd.Std(StdConType.Herbicide), c.ConType);
            Assert.NotEqual(gd.Std(StdConType.Fertilizer).UID, c.ConTypeRef);
        }
    }
}
