namespace PDPLite.VRTImport
{
    /// <summary>
    /// Outcome of a VRT import. OK must stay the default value: ESRIVRTImporter.Import never
    /// assigns it and relies on the field's initial value.
    /// </summary>
    enum VRTImportResult
    {
        OK = 0,
        InvalidFileName,
        PathNotExists,
        AbortedByUser,
        InvalidDataFormat,
        NothingToImport,
        Crash
    }
}
