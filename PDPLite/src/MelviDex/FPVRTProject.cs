/*
 * Reads a variable-rate prescription from XML into header fields and an array of FPLayer grids.
 * Load(string) parses a whole file by XPath, moving CurrentNode from the Prescription element to
 * each layer node and reading values through sGet and its typed wrappers. Load(XmlNode) instead
 * walks a folder's child elements and hands each layer element to FPLayer.Load. Teleport rewrites
 * the Guid references through a mapping, and AddSelf files the object in a model's Prescriptions
 * table.
 */
using System;
using System.Xml;

namespace MelviDex {
  internal class FPVRTProject : FPDataObject {
    /// <summary>
    /// The document and the "fp" prefix map used by sGet; only Load(string) sets them up, so sGet
    /// and its wrappers work only after it has started.
    /// </summary>
    private XmlDocument XMLDoc;
    private XmlNamespaceManager NsMgr;

    public Guid PrescriptionErid;
    public Guid ClientErid;
    public Guid FarmErid;
    public Guid JobErid;
    public Guid PaddockErid;

    public string PrescriptionName;
    public string ClientName;
    public string Farm;
    public string Paddock;
    public double ArableArea;
    public double East;
    public double West;
    public double North;
    public double South;

    public FPLayer[] Layers;

    /// <summary>
    /// The element under which sGet searches; Load(string) moves it from the Prescription element
    /// to each layer node in turn.
    /// </summary>
    private XmlNode CurrentNode;

    /// <summary>
    /// Zero while Layers is null, for example after a file that declares no layers.
    /// </summary>
    public int nLayers {
      get {return Layers == null?0:Layers.Length;}
    }
    public override string Type {
      get { return "Prescription";}
    }
    public FPVRTProject() { XMLDoc = new XmlDocument();}
   
    public override bool AddSelf(FPGeneric AModel) {
      // A second object with the same Erid is refused and the first stays in place.
      if(AModel.Prescriptions.ContainsKey(Erid)) {return false;}
      AModel.Prescriptions.Add(Erid, this); return true;
    }
    //*** class only methods ***

    private string sGet(string name) {
      // Takes the first descendant in document order with that name in the fp namespace.
      XmlNode node = CurrentNode.SelectSingleNode("descendant::fp:" + name, NsMgr);
      // A missing element is reported and read as an empty string, which fGet, iGet and guGet then
      // reject with an exception that the catch in Load reports.
      if(node == null) {
        System.Windows.Forms.MessageBox.Show("No element <" + name + "> inside the node <"+CurrentNode.Name+">");
        return "";
      }
      return node.InnerText;
    }

    private double fGet(string name) {
      // Invariant culture makes a decimal point parse the same on every locale, so "12.5" gives
      // 12.5.
      return System.Convert.ToDouble(sGet(name), System.Globalization.CultureInfo.InvariantCulture);
    }

    private int iGet(string name) {
      return System.Convert.ToInt32(sGet(name));
    }

    private Guid guGet(string name) {
      return (new Guid(sGet(name)));
    }

    public override bool FromXML(XmlNode xn) {throw new Exception("The method or operation is not implemented.");}

    public void Load(string filename) {
      try {
        // With no resolver, external DTDs or entities referenced by the file are not fetched while
        // loading.
        XMLDoc.XmlResolver = null;
        XMLDoc.Load(filename);
        NsMgr = new XmlNamespaceManager(XMLDoc.NameTable);
        NsMgr.AddNamespace("fp", "http://earth.google.com/kml/2.1");
        string xPath;

        // The first Prescription element anywhere in the file; GetElementsByTagName matches the
        // tag name, not the fp namespace.
        XmlNode prNode = XMLDoc.GetElementsByTagName("Prescription")[0];
        CurrentNode = prNode;
        int nL = iGet("NumberOfLayers");
        // With no layers nothing else is read, and Layers keeps its previous value (null on a
        // fresh object).
        if(nL==0) {return;}

        PrescriptionName = sGet("name");
        PrescriptionErid = guGet("Erid");
        Farm = sGet("Farm");
        FarmErid = guGet("FarmErid");
        Paddock = sGet("Paddock");
        PaddockErid = guGet("PaddockErid");
        ArableArea = fGet("ArableArea");
        East     = fGet("East");
        West     = fGet("West");
        South    = fGet("South");
        North    = fGet("North");
        Layers = new FPLayer[nL];

        XmlNode docNode = XMLDoc.GetElementsByTagName("Document")[0];
        for(int i=0; i<nLayers; i++) {
          // Layer i is the PrescriptionLayer inside the Folder whose id attribute is i, so the ids
          // must run from 0 to NumberOfLayers-1 for every layer to be found.
          xPath = "descendant::fp:Folder[@id='" + i + "']/fp:PrescriptionLayer";
          CurrentNode = docNode.SelectSingleNode(xPath, NsMgr);
          Layers[i] = new FPLayer();
          Layers[i].Name = sGet("name");
          Layers[i].Erid = guGet("Erid");
          Layers[i].Operation = sGet("Operation");
          Layers[i].Consumable = sGet("Consumable");
          Layers[i].ConsumableErid = guGet("ConsumableErid");
          Layers[i].ConsumableType = sGet("ConsumableType");
          Layers[i].VariableRepresentation = sGet("VariableRepresentation");
          Layers[i].UOM = sGet("UOM");
          Layers[i].nColumns = iGet("CellColumnCount");
          Layers[i].nRows = iGet("CellRowCount");

          Layers[i].OutOfFieldRate = fGet("OutOfFieldRate");
          Layers[i].LossOfGPSRate  = fGet("LossOfGPSRate");

          // Rate values are looked up by id 0, 1, ... under the current layer node.
          Layers[i].RateValues = new double[Layers[i].nRateValues];
          for(int j = 0; j < Layers[i].nRateValues; j++) {
            Layers[i].RateValues[j] = fGet("RateValue[@id='" + j + "']");
          }

          // Bitmap is indexed [column, row]. Each Row string holds two hex digits per column, so
          // with two columns "0A03" gives Bitmap[0,j]=10 and Bitmap[1,j]=3; a row shorter than
          // 2*nColumns makes Substring throw.
          Layers[i].Bitmap = new int[Layers[i].nColumns, Layers[i].nRows];
          for(int j = 0; j < Layers[i].nRows; j++) {
            string strng=sGet("Row[@id='" + j + "']");
            string substrng;
            int rateidx=100;
            for(int k = 0; k < Layers[i].nColumns; k++){
              substrng = "0x" + strng.Substring(2*k, 2);
              rateidx=System.Convert.ToInt32(substrng, 16);
              Layers[i].Bitmap[k, j] = rateidx;
            }
          }
        }
      }
      catch (Exception ex) {
        // Any failure ends loading at that point; the fields and layers read before it stay set.
        System.Windows.Forms.MessageBox.Show(ex.Message);
      }
    }
    /// <summary>
    /// Fills the object from a folder's child elements in document order. Each Folder takes the
    /// next layer index, so Layers must already exist from a preceding Prescription element, and
    /// there must be no more Folders than its length. Placemark goes to ProcessPdkBoundary, other
    /// names are skipped, and the result is always 0.
    /// </summary>
    public int Load(XmlNode AFolder) {
      int layeridx = 0;
      foreach(XmlNode ANode in AFolder.ChildNodes) {
        switch (ANode.Name) {
          case "Prescription" : ProcessPrescription(ANode)  ; break;
          case "Placemark"    : ProcessPdkBoundary(ANode)   ; break;
          case "Folder"       : ProcessLayerFolder (ANode, layeridx++); break;
          default: break;
        }//switch
      }//foreach
      return 0;
    }
    /// <summary>
    /// Reads the header values by element name; the Guid and number conversions throw on malformed
    /// text.
    /// </summary>
    private int ProcessPrescription(XmlNode APrescription) {
      foreach(XmlNode ANode in APrescription.ChildNodes) {
        switch (ANode.Name) {
          case "NumberOfLayers": 
            int nLayers=System.Convert.ToInt32(ANode.InnerXml);
            // A zero count returns 1 at once, so header elements after it are not read and Layers
            // is not replaced.
            if(nLayers==0){return 1;}
            Layers = new FPLayer[nLayers]; 
            break; 
          case "name"      : PrescriptionName = ANode.InnerXml              ; break; 
          case "Client"    : ClientName = ANode.InnerXml                    ; break; 
          case "ClientErid": ClientErid = new Guid(ANode.InnerXml)          ; break; 
          case "Farm"      : Farm = ANode.InnerXml                          ; break; 
          case "FarmErid"  : FarmErid = new Guid(ANode.InnerXml)            ; break; 
          case "Paddock"   : Paddock = ANode.InnerXml                       ; break; 
          case "PaddockErid": PaddockErid = new Guid(ANode.InnerXml)        ; break; 
          case "ArableArea": ArableArea = System.Convert.ToDouble(ANode.InnerXml, System.Globalization.CultureInfo.InvariantCulture)  ; break;
          case "Erid"      : PrescriptionErid = new Guid(ANode.InnerXml)        ; break;
          case "East"      : East =System.Convert.ToDouble(ANode.InnerXml, System.Globalization.CultureInfo.InvariantCulture)      ; break;
          case "West"      : West =System.Convert.ToDouble(ANode.InnerXml, System.Globalization.CultureInfo.InvariantCulture)      ; break;
          case "North"     : North=System.Convert.ToDouble(ANode.InnerXml, System.Globalization.CultureInfo.InvariantCulture)      ; break;
          case "South"     : South=System.Convert.ToDouble(ANode.InnerXml, System.Globalization.CultureInfo.InvariantCulture)      ; break;
          default: break;
        }
      }
      return 0;
    }
    private int ProcessLayerFolder(XmlNode ALayerFolder, int ALayerIdx) {
      // The slot is replaced even if a layer was already there; its contents come from
      // FPLayer.Load and the folder's name element.
      Layers[ALayerIdx] = new FPLayer();
      foreach(XmlNode ANode in ALayerFolder.ChildNodes) {
        switch (ANode.Name) {
          case "PrescriptionLayer": Layers[ALayerIdx].Load(ANode);  break; 
          case "name": Layers[ALayerIdx].Name = ANode.InnerXml; break; 
          default: break;
        }
      }
      return 0;
    }
    private int ProcessPdkBoundary(XmlNode ABoundary) {return 0;}

    /// <summary>
    /// The mapping takes old Guids to new ones, and each reference found among its keys is replaced
    /// by the mapped value. The result is true when the base call reported a change or any of the
    /// five references here was remapped.
    /// </summary>
    public override bool Teleport(System.Collections.Hashtable AnAstralProjection) {
      bool res=base.Teleport(AnAstralProjection);
      if(AnAstralProjection.ContainsKey(PrescriptionErid)) {
        res=true; PrescriptionErid=(Guid)AnAstralProjection[PrescriptionErid];}
      if(AnAstralProjection.ContainsKey(ClientErid)) {
        res=true; ClientErid=(Guid)AnAstralProjection[ClientErid];}
      if(AnAstralProjection.ContainsKey(FarmErid)) {
        res=true; FarmErid=(Guid)AnAstralProjection[FarmErid];}
      if(AnAstralProjection.ContainsKey(JobErid)) {
        res=true; JobErid=(Guid)AnAstralProjection[JobErid];}
      if(AnAstralProjection.ContainsKey(PaddockErid)) {
        res=true; PaddockErid=(Guid)AnAstralProjection[PaddockErid];}
      return res;
    }
  }
}
