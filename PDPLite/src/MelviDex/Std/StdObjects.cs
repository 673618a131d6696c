/*
 * Static catalogue of standard objects, built once by the static constructor into a private
 * GenericData. NameRefs stores Guids for the unknown client and the operation types, but the
 * SMConType objects themselves for consumable types, and each Get overload reads only its own
 * kind. Get adds a standard entry to the destination container on first request and returns the
 * destination's instance afterwards, so every container sees the same fixed Guids.
 */
namespace MelviDex.Std
{
  using System;
  using Fenleza.Common;
  using System.Collections;


  internal static class StdObjects
  {
    static GenericData Std;
    static Hashtable NameRefs;
    public static GenericObject Get(GenericData Dst, string AName)
    {
      // Unknown names give null. Only entries stored as Guids work here; a consumable-type name
      // would fail the Guid cast with InvalidCastException.
      if (!NameRefs.ContainsKey(AName)) return null;
      Guid uid = (Guid)NameRefs[AName];
      GenericObject g = Std[(Guid)NameRefs[AName]] as GenericObject;
      // Returns the instance already held by Dst; otherwise the standard object is added to Dst
      // and returned.
      if (Dst.Contains(g.UID)) return Dst[g.UID] as GenericObject;
      Dst.Add(g);
      return g;
    }

    public static SMConType Get(GenericData Dst, StdConType AType)
    {
      // The enum name is the registered name, for example StdConType.GrowRegulator gives
      // "GrowRegulator". All nine enum values are registered below.
      string tpn = System.Enum.GetName(typeof(StdConType), AType);
      if (!NameRefs.ContainsKey(tpn)) return null;
      SMConType T = NameRefs[tpn] as SMConType;
      if (Dst.Contains(T.UID)) return Dst[T.UID] as SMConType;
      Dst.Add(T);
      return T;
    }

    /// <summary>
    /// A duplicate name here would make Hashtable.Add throw, and the whole class would then fail
    /// with TypeInitializationException.
    /// </summary>
    static StdObjects()
    {
      Std = new GenericData();
      NameRefs = new Hashtable();

      // Fixed Guids give these standard objects the same UID in every container.
      SMClient unknown_client = new SMClient(Std, new Guid("CCCE91A3-78BF-42B4-B106-A9EC1D327C1F"));
      unknown_client.Name = "Unknown";
      unknown_client.Save();
      NameRefs.Add("Unknown Client", unknown_client.UID);

      SMOperationType harv, oth, tra,app;
      // These names are the strings that SMLog.CreateColumns and StdOperationType look up.
      harv = new SMOperationType(Std, "Harvesting", "{DA840346-C4E8-4587-BD5A-137F35AB1B24}");
      harv.Save();
      NameRefs.Add(harv.Name, harv.UID);
      oth = new SMOperationType(Std, "Other Operations", "{779AA187-45A5-4d9d-97AE-25E8B154C7AE}");
      oth.Save();
      NameRefs.Add(oth.Name, oth.UID);
      tra = new SMOperationType(Std, "Transport", "{F5123955-8825-489C-BE90-C159E994DEC9}");
      tra.Save();
      NameRefs.Add(tra.Name, tra.UID);
      app = new SMOperationType(Std, "Product Application", "{1A130E01-FD3E-4687-8B9B-6CA7B9DF1CA6}");
      app.Save();
      NameRefs.Add(app.Name, app.UID);

      SMConType f, h, i, fi, gr, a, c, o, cc;
      f = new SMConType(Std, "Fertilizer", "{FD2BFE9D-51C6-46F4-98EF-D2A02D7859EA}");
      f.Save();
      NameRefs.Add(f.Name, f); ;
      h = new SMConType(Std, "Herbicide", "{CA0687E8-8C87-4bac-8F65-20B124B82A70}");
      h.Save();
      NameRefs.Add(h.Name, h); ;
      i = new SMConType(Std, "Insecticide", "{FB436E9C-2B11-43b4-8FE8-A5E69CD4BD44}");
      i.Save();
      NameRefs.Add(i.Name, i); ;
      fi = new SMConType(Std, "Fungicide", "{7C1D277E-C1B0-4a76-94E1-AC53A630F4B1}");
      fi.Save();
      NameRefs.Add(fi.Name, fi);
      gr = new SMConType(Std, "GrowRegulator", "{E443333A-E60B-4363-87F8-ACC7FCD4ECA5}");
      gr.Save();
      NameRefs.Add(gr.Name, gr);
      a = new SMConType(Std, "Additive", "{CDD99744-8A85-4215-8756-215A45A554C8}");
      a.Save();
      NameRefs.Add(a.Name, a);
      c = new SMConType(Std, "Carrier", "{3C6CB8E5-3416-40DA-AE1F-E683A028AC0E}");
      c.Save();
      NameRefs.Add(c.Name, c);
      cc = new SMConType(Std, "Chemical", "{72C46590-6A76-41c3-B2CE-90747EEB67CE}");
      cc.Save();
      NameRefs.Add(cc.Name, cc);
      o = new SMConType(Std, "Other", "{0A436977-3FA0-4b4b-B5D1-EA8168F262DE}");
      o.Save();
      NameRefs.Add(o.Name, o);
    }

  }
}
