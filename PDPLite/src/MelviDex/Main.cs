/*
 * Shared declarations for the model: an interface for objects exportable as CSV header and row
 * text, unit categories, supported device identifiers and the kinds of import or export operation.
 */
namespace MelviDex
{
    interface ICSVExportable
    {
        string CSVHeader { get; }
        string CSVString { get; }
    }

    enum UType
    {
        Distance = 1,
        Area = 2,
        Volume = 3,
        Mass = 4,
        Temperature = 5
    }

    enum FPDev
    {
        /// <summary>
        /// Unknown is zero, so an unset FPDev value reads as Unknown.
        /// </summary>
        Unknown = 0,
        GS = 1,
        GS2 = 2,
        AgYM2k = 3,
        AgPF3k = 4,
        AgPF3kPro = 5,
        AgPFAdvantage = 6,
        AgInsight = 7,
        CaseAFS = 8,
        CaseUni = 9,
        FPGen = 10,
        CAT = 11
    }

    enum FPOperType
    {
        SetupExp = 1,
        SetupImp = 2,
        YieldImp = 3,
        VRTPscExp = 4,
        MapExp = 5,
        MapImp = 6
    }
}
