/*
 * Interop declarations the other Interop.FenbeVo files name but do not declare: the coclass interfaces
 * (X : IX, as type library import makes them), the interfaces, enums and structs whose type library entry
 * is not in the repository (declared without members, like the placeholders of Interop.MiteTra), and the
 * event source interfaces, whose events the providers in FenbeVo.cs reach through add_/remove_ methods.
 */
namespace FenbeVo
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The declaration carries both ComImport and CoClass, so C# allows new
    /// AgLIADAttribDataValueColl(). That call creates an AgLIADAttribDataValueCollClass and returns
    /// it typed as this interface. The Guid is the interface ID the runtime asks a COM object for
    /// when one is cast to this type. The empty body means every usable member comes from
    /// IAgLIADAttribDataValueColl.
    /// </summary>
    [ComImport]
    [Guid("330B395C-0906-4568-9400-2DF8DB7AA690")]
    [CoClass(typeof(AgLIADAttribDataValueCollClass))]
    public interface AgLIADAttribDataValueColl : IAgLIADAttribDataValueColl
    {
    }

    /// <summary>
    /// A declaration copied from this pattern needs the Guid of its own COM interface. With a
    /// neighbour's Guid, casts to it would query the COM object for the wrong interface.
    /// </summary>
    [ComImport]
    [Guid("00993522-22B8-4BDB-A775-8C4DCDDA210F")]
    [CoClass(typeof(AgLIADDescAttribDataClass))]
    public interface AgLIADDescAttribData : IAgLIADDescAttribData
    {
    }

    /// <summary>
    /// Changing the typeof target in CoClass changes what new AgLIADDescAttribDataColl()
    /// instantiates. The target must stay a class that the COM object behind it can serve through
    /// this interface's Guid.
    /// </summary>
    [ComImport]
    [Guid("59D62234-F380-48E4-96E4-ECB04FAE92B7")]
    [CoClass(typeof(AgLIADDescAttribDataCollClass))]
    public interface AgLIADDescAttribDataColl : IAgLIADDescAttribDataColl
    {
    }

    /// <summary>
    /// A value of this type can be passed wherever IAgLIADDescAttribInfo is expected without a
    /// cast, because the interface derives from it.
    /// </summary>
    [ComImport]
    [Guid("1B2BCF54-B333-4D17-9109-1C1E9EEC32D2")]
    [CoClass(typeof(AgLIADDescAttribInfoClass))]
    public interface AgLIADDescAttribInfo : IAgLIADDescAttribInfo
    {
    }

    [ComImport]
    [Guid("7107EC13-6514-4DFE-AA77-9AF23DBD09CF")]
    [CoClass(typeof(AgLIADDescAttribInfoCollClass))]
    public interface AgLIADDescAttribInfoColl : IAgLIADDescAttribInfoColl
    {
    }

    /// <summary>
    /// This interface has no members and no Guid, so a value held as this type offers only object's
    /// members. ComVisible(false) keeps it out of any type library exported from this assembly.
    /// </summary>
    [ComVisible(false)]
    public interface IAgLIADAttribDataValue
    {
    }

    /// <summary>
    /// IPritaNixRegionColl and the IPritaNixRegion interfaces after it are the bases of
    /// PritaNixRegionColl through PritaNixRegionDataGH2 further down. A member added here becomes
    /// required of any class that implements those derived interfaces.
    /// </summary>
    [ComVisible(false)]
    public interface IPritaNixRegionColl
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionData
    {
    }

    /// <summary>
    /// IPritaNixRegionData2 and IPritaNixRegionData are unrelated types here, so a value of one
    /// does not convert to the other without an explicit cast.
    /// </summary>
    [ComVisible(false)]
    public interface IPritaNixRegionData2
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionData2Coll
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionDataAR
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionDataAR2
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionDataCH2
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionDataColl
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionDataGH2
    {
    }

    [ComVisible(false)]
    public interface IPritaNixRegionFilter
    {
    }

    /// <summary>
    /// Empty, and no interface in this file derives from it, so the name is used only where other
    /// declarations refer to it.
    /// </summary>
    [ComVisible(false)]
    public interface ISelsaBexAddlData
    {
    }

    /// <summary>
    /// ISelsaBexSampleGrpSV, ISelsaBexSampleGrpSV2 and the ISelsaBex interfaces that follow are the
    /// bases of the plain SelsaBex interfaces from SelsaBexSampleGrpSV on.
    /// </summary>
    [ComVisible(false)]
    public interface ISelsaBexSampleGrpSV
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSampleGrpSV2
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSampleGrps
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSampleSV
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSampleWArea
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSampleWAreaStruct
    {
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach run over a value typed as ISelsaBexSamples or as
    /// SelsaBexSamples, which inherits from it.
    /// </summary>
    [ComVisible(false)]
    public interface ISelsaBexSamples : System.Collections.IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so foreach over an
        /// ISelsaBexSamples-typed value binds to this declaration. A class can satisfy both with
        /// one public GetEnumerator returning IEnumerator, while explicit implementations need one
        /// per interface. Items come back as object, so the loop variable's type supplies the cast.
        /// </summary>
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComVisible(false)]
    public interface ISelsaBexSamplesAR
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSamplesCH
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSamplesGH
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSamplesSV
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSnapShot
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSnapShot2
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSnapShot2s
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSnapShots
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSwSegSample
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSwSegSampleARAmount
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSwSegSampleARAmounts
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSwSegSampleAddlBoomData
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSwSegSampleAddlBoomDataColl
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSwSegSampleCHFlow
    {
    }

    [ComVisible(false)]
    public interface ISelsaBexSwSegSampleCHFlows
    {
    }

    /// <summary>
    /// new PritaNixRegFiltFarm() creates a PritaNixRegFiltFarmClass. Farm, Field, Person, Person2
    /// and Season below each name their own coclass, so each filter kind is created separately.
    /// </summary>
    [ComImport]
    [Guid("FF3E9D59-C633-4103-ACA8-7CA36721EEE0")]
    [CoClass(typeof(PritaNixRegFiltFarmClass))]
    public interface PritaNixRegFiltFarm : IPritaNixRegFiltFarm
    {
    }

    [ComImport]
    [Guid("A53B939A-8143-4287-93E3-E8953834F0E1")]
    [CoClass(typeof(PritaNixRegFiltFieldClass))]
    public interface PritaNixRegFiltField : IPritaNixRegFiltField
    {
    }

    [ComImport]
    [Guid("4BF0FEC7-AC42-49E3-B28F-CD1EF087B3E4")]
    [CoClass(typeof(PritaNixRegFiltPersonClass))]
    public interface PritaNixRegFiltPerson : IPritaNixRegFiltPerson
    {
    }

    /// <summary>
    /// PritaNixRegFiltPerson2 is not a PritaNixRegFiltPerson in C#, because each derives only from
    /// its own I-interface. An explicit cast between them makes the runtime query the COM object
    /// for the target's Guid, and it throws if the object refuses.
    /// </summary>
    [ComImport]
    [Guid("4AF2E6EB-AF00-47AE-96AF-2B477F8D954A")]
    [CoClass(typeof(PritaNixRegFiltPerson2Class))]
    public interface PritaNixRegFiltPerson2 : IPritaNixRegFiltPerson2
    {
    }

    [ComImport]
    [Guid("70898C5E-E9AC-40F2-A372-099E636E6934")]
    [CoClass(typeof(PritaNixRegFiltSeasonClass))]
    public interface PritaNixRegFiltSeason : IPritaNixRegFiltSeason
    {
    }

    /// <summary>
    /// PritaNixRegion and PritaNixRegion2 are separate interfaces with separate Guids and
    /// coclasses, and neither converts implicitly to the other.
    /// </summary>
    [ComImport]
    [Guid("B4A374A6-1114-42C5-935E-721048D9A6E4")]
    [CoClass(typeof(PritaNixRegionClass))]
    public interface PritaNixRegion : IPritaNixRegion
    {
    }

    [ComImport]
    [Guid("E68E558C-6FD9-406A-A775-5F178785F537")]
    [CoClass(typeof(PritaNixRegion2Class))]
    public interface PritaNixRegion2 : IPritaNixRegion2
    {
    }

    /// <summary>
    /// This collection interface has a CoClass, so new PritaNixRegion2Coll() compiles.
    /// PritaNixRegionColl below has none.
    /// </summary>
    [ComImport]
    [Guid("A68E7FA1-136D-44EA-9651-83587CF4302D")]
    [CoClass(typeof(PritaNixRegion2CollClass))]
    public interface PritaNixRegion2Coll : IPritaNixRegion2Coll
    {
    }

    /// <summary>
    /// This interface has no ComImport, Guid or CoClass. Unlike PritaNixRegion2Coll, it therefore
    /// cannot be created with new, and its only content is what IPritaNixRegionColl declares.
    /// </summary>
    [ComVisible(false)]
    public interface PritaNixRegionColl : IPritaNixRegionColl
    {
    }

    /// <summary>
    /// PritaNixRegionData and the PritaNixRegionData interfaces after it follow the same plain
    /// pattern, so instances can only come from code that returns them.
    /// </summary>
    [ComVisible(false)]
    public interface PritaNixRegionData : IPritaNixRegionData
    {
    }

    [ComVisible(false)]
    public interface PritaNixRegionData2 : IPritaNixRegionData2
    {
    }

    [ComVisible(false)]
    public interface PritaNixRegionData2Coll : IPritaNixRegionData2Coll
    {
    }

    [ComVisible(false)]
    public interface PritaNixRegionDataAR : IPritaNixRegionDataAR
    {
    }

    [ComVisible(false)]
    public interface PritaNixRegionDataAR2 : IPritaNixRegionDataAR2
    {
    }

    [ComVisible(false)]
    public interface PritaNixRegionDataCH2 : IPritaNixRegionDataCH2
    {
    }

    [ComVisible(false)]
    public interface PritaNixRegionDataColl : IPritaNixRegionDataColl
    {
    }

    [ComVisible(false)]
    public interface PritaNixRegionDataGH2 : IPritaNixRegionDataGH2
    {
    }

    /// <summary>
    /// The Addl data description collection is a ComImport type again. Its base is
    /// ISelsaBexAddlDataDescColl, not the empty ISelsaBexAddlData declared above.
    /// </summary>
    [ComImport]
    [Guid("DB52BE74-9A3D-4E2A-8EBF-FDF0391FFB2E")]
    [CoClass(typeof(SelsaBexAddlDataDescCollClass))]
    public interface SelsaBexAddlDataDescColl : ISelsaBexAddlDataDescColl
    {
    }

    /// <summary>
    /// From here to SelsaBexCfgRelatedColl, every CfgR declaration pairs a Guid with its own Class
    /// coclass. Each one can be created with new, and each is a COM interface when cast.
    /// </summary>
    [ComImport]
    [Guid("158318DD-F8AC-4849-AF07-77EAD41594B5")]
    [CoClass(typeof(SelsaBexCfgRCalibrationClass))]
    public interface SelsaBexCfgRCalibration : ISelsaBexCfgRCalibration
    {
    }

    [ComImport]
    [Guid("F0AAF9E5-78CE-49D8-A725-D4D714EBB0F2")]
    [CoClass(typeof(SelsaBexCfgRCalibrationCHClass))]
    public interface SelsaBexCfgRCalibrationCH : ISelsaBexCfgRCalibrationCH
    {
    }

    /// <summary>
    /// A Coll interface and its element interface are distinct types. Code reading items from new
    /// SelsaBexCfgRCalibrationColl() holds them as whatever its base interface's members return.
    /// </summary>
    [ComImport]
    [Guid("B69E97B5-1237-484D-8875-9CC3C6E5EE7E")]
    [CoClass(typeof(SelsaBexCfgRCalibrationCollClass))]
    public interface SelsaBexCfgRCalibrationColl : ISelsaBexCfgRCalibrationColl
    {
    }

    [ComImport]
    [Guid("281B9F8B-DB4E-4D4C-BE25-1EAEB9A4F82F")]
    [CoClass(typeof(SelsaBexCfgRCalibrationGHClass))]
    public interface SelsaBexCfgRCalibrationGH : ISelsaBexCfgRCalibrationGH
    {
    }

    [ComImport]
    [Guid("C22F6116-A32B-4DE6-9B48-DFE2C7ECA312")]
    [CoClass(typeof(SelsaBexCfgRContainerClass))]
    public interface SelsaBexCfgRContainer : ISelsaBexCfgRContainer
    {
    }

    [ComImport]
    [Guid("257D6A4F-BF76-4499-BCBD-23A2F4899E69")]
    [CoClass(typeof(SelsaBexCfgRContainerCollClass))]
    public interface SelsaBexCfgRContainerColl : ISelsaBexCfgRContainerColl
    {
    }

    [ComImport]
    [Guid("2D0998E4-585A-44D4-8660-8B423C4129C0")]
    [CoClass(typeof(SelsaBexCfgRControllerClass))]
    public interface SelsaBexCfgRController : ISelsaBexCfgRController
    {
    }

    [ComImport]
    [Guid("7D5C2F88-9C68-4A8A-936C-EFDF5342B0BD")]
    [CoClass(typeof(SelsaBexCfgRControllerARClass))]
    public interface SelsaBexCfgRControllerAR : ISelsaBexCfgRControllerAR
    {
    }

    [ComImport]
    [Guid("DC6E86EF-07F8-4DD6-BFB4-71C93BAED7ED")]
    [CoClass(typeof(SelsaBexCfgRControllerCHClass))]
    public interface SelsaBexCfgRControllerCH : ISelsaBexCfgRControllerCH
    {
    }

    [ComImport]
    [Guid("FD19BED6-F043-4910-BC0C-C818259CAFAC")]
    [CoClass(typeof(SelsaBexCfgRControllerCollClass))]
    public interface SelsaBexCfgRControllerColl : ISelsaBexCfgRControllerColl
    {
    }

    [ComImport]
    [Guid("8AC5681C-D3AE-4451-B1FD-40E32B2854F6")]
    [CoClass(typeof(SelsaBexCfgRControllerGHClass))]
    public interface SelsaBexCfgRControllerGH : ISelsaBexCfgRControllerGH
    {
    }

    /// <summary>
    /// The SV variant has a CoClass like the AR, CH and GH controller variants around it, so all
    /// five controller interfaces can be instantiated directly.
    /// </summary>
    [ComImport]
    [Guid("4342D899-E531-408B-AAE3-D03BBE8D2B88")]
    [CoClass(typeof(SelsaBexCfgRControllerSVClass))]
    public interface SelsaBexCfgRControllerSV : ISelsaBexCfgRControllerSV
    {
    }

    [ComImport]
    [Guid("96BF3529-BF99-4CCF-8C20-F8F655FF4B01")]
    [CoClass(typeof(SelsaBexCfgREquipConfigClass))]
    public interface SelsaBexCfgREquipConfig : ISelsaBexCfgREquipConfig
    {
    }

    [ComImport]
    [Guid("FD8B192F-ED78-41CE-A995-8EE97F6EB712")]
    [CoClass(typeof(SelsaBexCfgREquipConfigARClass))]
    public interface SelsaBexCfgREquipConfigAR : ISelsaBexCfgREquipConfigAR
    {
    }

    [ComImport]
    [Guid("ACE73205-890C-4CC9-BBAD-5DF4EAF82511")]
    [CoClass(typeof(SelsaBexCfgREquipConfigCHClass))]
    public interface SelsaBexCfgREquipConfigCH : ISelsaBexCfgREquipConfigCH
    {
    }

    [ComImport]
    [Guid("A07A765E-8FCA-480F-BB44-8348C487DC5E")]
    [CoClass(typeof(SelsaBexCfgREquipConfigCollClass))]
    public interface SelsaBexCfgREquipConfigColl : ISelsaBexCfgREquipConfigColl
    {
    }

    [ComImport]
    [Guid("EDC8868F-A1C7-40C0-B226-FF0E304E0AB2")]
    [CoClass(typeof(SelsaBexCfgREquipConfigGHClass))]
    public interface SelsaBexCfgREquipConfigGH : ISelsaBexCfgREquipConfigGH
    {
    }

    [ComImport]
    [Guid("ACD699E2-BCEE-4010-88E8-2B057371CCCC")]
    [CoClass(typeof(SelsaBexCfgREquipConfigSVClass))]
    public interface SelsaBexCfgREquipConfigSV : ISelsaBexCfgREquipConfigSV
    {
    }

    /// <summary>
    /// SelsaBexCfgREquipConfigSV2 does not derive from SelsaBexCfgREquipConfigSV in this file, so
    /// code written against the SV interface does not accept an SV2 value without a cast.
    /// </summary>
    [ComImport]
    [Guid("35323DD8-0698-41F9-9E95-4AA7B559A145")]
    [CoClass(typeof(SelsaBexCfgREquipConfigSV2Class))]
    public interface SelsaBexCfgREquipConfigSV2 : ISelsaBexCfgREquipConfigSV2
    {
    }

    [ComImport]
    [Guid("97FC4D0A-D1AC-44EE-BDE6-EB335B7DB1CF")]
    [CoClass(typeof(SelsaBexCfgRImplementClass))]
    public interface SelsaBexCfgRImplement : ISelsaBexCfgRImplement
    {
    }

    [ComImport]
    [Guid("F5177F5E-C03D-47D5-ACAF-2F5C58524FE2")]
    [CoClass(typeof(SelsaBexCfgRMemoClass))]
    public interface SelsaBexCfgRMemo : ISelsaBexCfgRMemo
    {
    }

    [ComImport]
    [Guid("F7D1C11B-38B7-466F-B2A4-375B2BDC2EAB")]
    [CoClass(typeof(SelsaBexCfgRMemoCollClass))]
    public interface SelsaBexCfgRMemoColl : ISelsaBexCfgRMemoColl
    {
    }

    [ComImport]
    [Guid("FA41E969-7428-47B2-8A61-4B3DE559C4EE")]
    [CoClass(typeof(SelsaBexCfgROperConfigClass))]
    public interface SelsaBexCfgROperConfig : ISelsaBexCfgROperConfig
    {
    }

    [ComImport]
    [Guid("86CD75FF-335A-409B-9309-5450780A1F3A")]
    [CoClass(typeof(SelsaBexCfgROperConfigCollClass))]
    public interface SelsaBexCfgROperConfigColl : ISelsaBexCfgROperConfigColl
    {
    }

    [ComImport]
    [Guid("FE74330F-D23F-4BB3-93F5-2B3E8DC87889")]
    [CoClass(typeof(SelsaBexCfgRProductClass))]
    public interface SelsaBexCfgRProduct : ISelsaBexCfgRProduct
    {
    }

    [ComImport]
    [Guid("2C7123E9-F7DA-4E78-A6C2-6D711739928C")]
    [CoClass(typeof(SelsaBexCfgRProduct2Class))]
    public interface SelsaBexCfgRProduct2 : ISelsaBexCfgRProduct2
    {
    }

    /// <summary>
    /// Product2Coll and ProductColl name different coclasses. Swapping one for the other changes
    /// both the created class and the Guid the runtime queries for.
    /// </summary>
    [ComImport]
    [Guid("AAFA6AE6-15ED-4936-8DBA-0E623AD550B5")]
    [CoClass(typeof(SelsaBexCfgRProduct2CollClass))]
    public interface SelsaBexCfgRProduct2Coll : ISelsaBexCfgRProduct2Coll
    {
    }

    [ComImport]
    [Guid("E4FE8C4F-0354-433B-862E-72BDE6152F0A")]
    [CoClass(typeof(SelsaBexCfgRProductCollClass))]
    public interface SelsaBexCfgRProductColl : ISelsaBexCfgRProductColl
    {
    }

    [ComImport]
    [Guid("A50B90B8-F3D8-4A12-8BA3-22B2C92D3272")]
    [CoClass(typeof(SelsaBexCfgRProductMixClass))]
    public interface SelsaBexCfgRProductMix : ISelsaBexCfgRProductMix
    {
    }

    [ComImport]
    [Guid("4BAA26C4-8750-4A16-B735-9CEEBCBB9B71")]
    [CoClass(typeof(SelsaBexCfgRProductMixCollClass))]
    public interface SelsaBexCfgRProductMixColl : ISelsaBexCfgRProductMixColl
    {
    }

    [ComImport]
    [Guid("91F48E9B-E03D-40A5-A562-59F156BF572F")]
    [CoClass(typeof(SelsaBexCfgRVehicleClass))]
    public interface SelsaBexCfgRVehicle : ISelsaBexCfgRVehicle
    {
    }

    [ComImport]
    [Guid("9EF9B5FF-2733-407A-9DA1-05E8A3359BA3")]
    [CoClass(typeof(SelsaBexCfgRelatedClass))]
    public interface SelsaBexCfgRelated : ISelsaBexCfgRelated
    {
    }

    [ComImport]
    [Guid("197D6BC9-EA21-46DC-8081-CC0C771CF61B")]
    [CoClass(typeof(SelsaBexCfgRelatedCollClass))]
    public interface SelsaBexCfgRelatedColl : ISelsaBexCfgRelatedColl
    {
    }

    /// <summary>
    /// Unlike its neighbours, this interface has no base interface at all, so it declares no
    /// members anywhere and gives only a type name.
    /// </summary>
    [ComVisible(false)]
    public interface SelsaBexProduct2Element
    {
    }

    [ComVisible(false)]
    public interface SelsaBexProductMixElement
    {
    }

    /// <summary>
    /// ComImport and Guid without CoClass means new SelsaBexSampleAR() does not compile. Instances
    /// come only from COM calls that return them or from casts, which make the runtime query for
    /// this Guid.
    /// </summary>
    [ComImport]
    [Guid("9E63A9FC-8DD3-4178-82C2-B196ADB3FACC")]
    public interface SelsaBexSampleAR : ISelsaBexSampleAR
    {
    }

    /// <summary>
    /// This interface also has no CoClass, so it cannot be created with new.
    /// </summary>
    [ComImport]
    [Guid("F519C993-2B26-40A1-A205-84F92EFED30F")]
    public interface SelsaBexSampleAsync : ISelsaBexSampleAsync
    {
    }

    [ComImport]
    [Guid("A9118101-BEA5-4BDE-9272-8942632DC657")]
    public interface SelsaBexSampleCH : ISelsaBexSampleCH
    {
    }

    /// <summary>
    /// Unlike SelsaBexSampleAR, SelsaBexSampleAsync and SelsaBexSampleCH above, this interface
    /// names a coclass. new SelsaBexSampleGH() therefore compiles and creates a
    /// SelsaBexSampleGHClass.
    /// </summary>
    [ComImport]
    [Guid("8E10BAEA-CB6A-4577-AE6D-6D503EAAEF21")]
    [CoClass(typeof(SelsaBexSampleGHClass))]
    public interface SelsaBexSampleGH : ISelsaBexSampleGH
    {
    }

    [ComImport]
    [Guid("9471938C-EDBA-4369-9CF3-85D3661B549D")]
    [CoClass(typeof(SelsaBexSampleGrpClass))]
    public interface SelsaBexSampleGrp : ISelsaBexSampleGrp
    {
    }

    [ComImport]
    [Guid("49083830-34B6-42E8-93D2-DFF8CB086032")]
    [CoClass(typeof(SelsaBexSampleGrp2Class))]
    public interface SelsaBexSampleGrp2 : ISelsaBexSampleGrp2
    {
    }

    /// <summary>
    /// The plural Grp2s interface has its own Guid and coclass, separate from SelsaBexSampleGrp2.
    /// </summary>
    [ComImport]
    [Guid("F19EC8B6-AB71-490D-B513-333D29CD238C")]
    [CoClass(typeof(SelsaBexSampleGrp2sClass))]
    public interface SelsaBexSampleGrp2s : ISelsaBexSampleGrp2s
    {
    }

    [ComImport]
    [Guid("73E5123C-6CAC-4209-A4EB-323B633BEBD5")]
    [CoClass(typeof(SelsaBexSampleGrpARClass))]
    public interface SelsaBexSampleGrpAR : ISelsaBexSampleGrpAR
    {
    }

    [ComImport]
    [Guid("FBD64194-1A65-4DD6-9180-45C9000740DC")]
    [CoClass(typeof(SelsaBexSampleGrpAR2Class))]
    public interface SelsaBexSampleGrpAR2 : ISelsaBexSampleGrpAR2
    {
    }

    [ComImport]
    [Guid("D9B4C5F1-7486-445E-ACC9-47AFE8B3B522")]
    [CoClass(typeof(SelsaBexSampleGrpCH2Class))]
    public interface SelsaBexSampleGrpCH2 : ISelsaBexSampleGrpCH2
    {
    }

    [ComImport]
    [Guid("EEF66BEA-E4B1-46F3-BF91-5937152B6C58")]
    [CoClass(typeof(SelsaBexSampleGrpGHClass))]
    public interface SelsaBexSampleGrpGH : ISelsaBexSampleGrpGH
    {
    }

    [ComImport]
    [Guid("E679C207-17AC-4754-B387-92A8953823E4")]
    [CoClass(typeof(SelsaBexSampleGrpGH2Class))]
    public interface SelsaBexSampleGrpGH2 : ISelsaBexSampleGrpGH2
    {
    }

    /// <summary>
    /// The GrpSV and GrpSV2 interfaces drop ComImport and CoClass, unlike GrpGH2 just above, so
    /// they cannot be created with new.
    /// </summary>
    [ComVisible(false)]
    public interface SelsaBexSampleGrpSV : ISelsaBexSampleGrpSV
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSampleGrpSV2 : ISelsaBexSampleGrpSV2
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSampleGrps : ISelsaBexSampleGrps
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSampleSV : ISelsaBexSampleSV
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSampleWArea : ISelsaBexSampleWArea
    {
    }

    /// <summary>
    /// The interface body is empty, yet it inherits the enumerable GetEnumerator through
    /// ISelsaBexSamples, so foreach still works on values of this type.
    /// </summary>
    [ComVisible(false)]
    public interface SelsaBexSamples : ISelsaBexSamples
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSamplesAR : ISelsaBexSamplesAR
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSamplesCH : ISelsaBexSamplesCH
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSamplesGH : ISelsaBexSamplesGH
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSamplesSV : ISelsaBexSamplesSV
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSnapShot : ISelsaBexSnapShot
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSnapShot2 : ISelsaBexSnapShot2
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSnapShot2s : ISelsaBexSnapShot2s
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSnapShots : ISelsaBexSnapShots
    {
    }

    /// <summary>
    /// The SwSeg AR, CH and AddlBoom interfaces from here on are plain interfaces over empty bases,
    /// while the GH, SV and SeedCount SwSeg interfaces below are ComImport coclass interfaces.
    /// </summary>
    [ComVisible(false)]
    public interface SelsaBexSwSegSample : ISelsaBexSwSegSample
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwSegSampleARAmount : ISelsaBexSwSegSampleARAmount
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwSegSampleARAmounts : ISelsaBexSwSegSampleARAmounts
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwSegSampleAddlBoomData : ISelsaBexSwSegSampleAddlBoomData
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwSegSampleAddlBoomDataColl : ISelsaBexSwSegSampleAddlBoomDataColl
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwSegSampleCHFlow : ISelsaBexSwSegSampleCHFlow
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwSegSampleCHFlows : ISelsaBexSwSegSampleCHFlows
    {
    }

    /// <summary>
    /// ComImport resumes here. new SelsaBexSwSegSampleGHFlow() creates a
    /// SelsaBexSwSegSampleGHFlowClass.
    /// </summary>
    [ComImport]
    [Guid("CC7E4EFE-6B0D-4C12-A168-69E420D4CB83")]
    [CoClass(typeof(SelsaBexSwSegSampleGHFlowClass))]
    public interface SelsaBexSwSegSampleGHFlow : ISelsaBexSwSegSampleGHFlow
    {
    }

    [ComImport]
    [Guid("5735D2B0-5C42-4035-910B-8AEC949DCD75")]
    [CoClass(typeof(SelsaBexSwSegSampleGHFlowsClass))]
    public interface SelsaBexSwSegSampleGHFlows : ISelsaBexSwSegSampleGHFlows
    {
    }

    [ComImport]
    [Guid("9EBD82FC-65C9-443A-8AFE-641F10D6DD4D")]
    [CoClass(typeof(SelsaBexSwSegSampleSVRateClass))]
    public interface SelsaBexSwSegSampleSVRate : ISelsaBexSwSegSampleSVRate
    {
    }

    [ComImport]
    [Guid("AAD0DFF5-B2CC-4C5A-9049-00FFE196B845")]
    [CoClass(typeof(SelsaBexSwSegSampleSVRatesClass))]
    public interface SelsaBexSwSegSampleSVRates : ISelsaBexSwSegSampleSVRates
    {
    }

    [ComImport]
    [Guid("43CE38DC-6AF7-4F69-8661-7AADAD71C766")]
    [CoClass(typeof(SelsaBexSwSegSampleSeedCountClass))]
    public interface SelsaBexSwSegSampleSeedCount : ISelsaBexSwSegSampleSeedCount
    {
    }

    [ComImport]
    [Guid("2C742219-350D-450B-8EC7-B9D9FBBA4844")]
    [CoClass(typeof(SelsaBexSwSegSampleSeedCountsClass))]
    public interface SelsaBexSwSegSampleSeedCounts : ISelsaBexSwSegSampleSeedCounts
    {
    }

    [ComImport]
    [Guid("90C08161-7F4E-403E-8411-AAF9316D3699")]
    [CoClass(typeof(SelsaBexSwSegSamplesClass))]
    public interface SelsaBexSwSegSamples : ISelsaBexSwSegSamples
    {
    }

    [ComImport]
    [Guid("575BBC9D-B825-476A-AFC6-B4C4490A0C0F")]
    [CoClass(typeof(SelsaBexSwathSampleClass))]
    public interface SelsaBexSwathSample : ISelsaBexSwathSample
    {
    }

    [ComImport]
    [Guid("3FFB2612-80E4-498E-B494-5EF411704918")]
    [CoClass(typeof(SelsaBexSwathSampleARAmountClass))]
    public interface SelsaBexSwathSampleARAmount : ISelsaBexSwathSampleARAmount
    {
    }

    /// <summary>
    /// SelsaBexSwathSampleARAmount2 has no base interface, unlike SelsaBexSwathSampleARAmount
    /// above, so the two share no members.
    /// </summary>
    [ComVisible(false)]
    public interface SelsaBexSwathSampleARAmount2
    {
    }

    [ComImport]
    [Guid("D99A4525-A789-4829-AA15-B868C2801553")]
    [CoClass(typeof(SelsaBexSwathSampleAddlBoomDataClass))]
    public interface SelsaBexSwathSampleAddlBoomData : ISelsaBexSwathSampleAddlBoomData
    {
    }

    /// <summary>
    /// SelsaBexSwathSampleCHFlow2 is empty and stands without a non-2 counterpart in this file.
    /// </summary>
    [ComVisible(false)]
    public interface SelsaBexSwathSampleCHFlow2
    {
    }

    [ComImport]
    [Guid("70382E4D-F35C-4703-8785-66D5A2E654B5")]
    [CoClass(typeof(SelsaBexSwathSampleGHFlowClass))]
    public interface SelsaBexSwathSampleGHFlow : ISelsaBexSwathSampleGHFlow
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwathSampleGHFlow2
    {
    }

    [ComImport]
    [Guid("6144DF39-C69D-4D7F-AA16-D68F20D9374D")]
    [CoClass(typeof(SelsaBexSwathSampleSVRateClass))]
    public interface SelsaBexSwathSampleSVRate : ISelsaBexSwathSampleSVRate
    {
    }

    [ComVisible(false)]
    public interface SelsaBexSwathSampleSVRate2
    {
    }

    [ComImport]
    [Guid("538FFEE8-4576-4950-8F73-91E958283CA3")]
    [CoClass(typeof(SelsaBexSwathSampleSeedCountClass))]
    public interface SelsaBexSwathSampleSeedCount : ISelsaBexSwathSampleSeedCount
    {
    }

    [ComImport]
    [Guid("C8408CF1-C281-44E3-B9E1-D2E415179AC8")]
    [CoClass(typeof(SelsaBexSwathSamplesClass))]
    public interface SelsaBexSwathSamples : ISelsaBexSwathSamples
    {
    }

    /// <summary>
    /// An enum with no named values has underlying type int. Any int can be cast into it, its
    /// default is 0, and ToString prints the number.
    /// </summary>
    public enum SelsaBexImplementClassType
    {
    }

    public enum SelsaBexMarkerType
    {
    }

    /// <summary>
    /// The named values start at 1, so default(SelsaBexObjectType) and every unset field or array
    /// element holds 0, which has no name. For 0, Enum.IsDefined returns false and ToString gives
    /// "0".
    /// </summary>
    public enum SelsaBexObjectType
    {
        eSampleGrpProductHarvest = 1,
        /// <summary>
        /// Each member has an explicit value, so reordering the members or inserting one between
        /// them leaves 1 and 2 unchanged.
        /// </summary>
        eSGProduct = 2,
    }

    /// <summary>
    /// Sequential layout keeps fields in declaration order. Pack = 4 caps each field's alignment at
    /// 4 bytes, so an int followed by a double would put the double at offset 4 rather than 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SelsaBexImplementSectionStruct
    {
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SelsaBexImplementSegmentStruct
    {
    }

    /// <summary>
    /// The offsets struct uses the same packing, so any fields added here must match the native
    /// struct's order and 4-byte packing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SelsaBexOffsetsStruct
    {
    }

    /// <summary>
    /// This event interface is empty, so a class implementing it takes on no required members.
    /// </summary>
    [ComVisible(false)]
    public interface _ISelsaBexSampleGrp2Events_Event
    {
    }

    [ComVisible(false)]
    public interface _ISelsaBexSampleGrpEvents_Event
    {
    }

}
