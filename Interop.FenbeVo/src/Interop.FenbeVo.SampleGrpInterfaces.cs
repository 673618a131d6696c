#pragma warning disable 1591

namespace FenbeVo
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Instances of this SampleGrp interface implement the following capabilities.
    /// 
    /// Provide sample methods not dependent upon a specific sample machine outline.
    /// Provide a means to exchange information between an InsightFile object and an InsightApp object.
    /// 
    /// Detail Capabilities:
    /// Create a sample array from a timed sample
    /// Create the unit header array
    /// Create the sample header array
    /// Clear sample buffer
    /// Go back to the beginning of the sample buffer
    /// Retrieve sample in string array format
    /// Modify the updatedSample record
    ///     SwathSampleWidth, update offsets, recalculate: 'Swath Profile Direction', 'Adjusted Swath Profile Direction'
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("49083830-34B6-42E8-93D2-DFF8CB086032")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISelsaBexSampleGrp2 {
        
        
        /// <summary>
        /// Generate the next comma-delimited sample array
        /// This method formats the sample contents into a comma-delimited array of value strings.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
        
        /// <summary>
        /// Generate the unit header array
        /// This method formats the unit header into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
        
        /// <summary>
        /// Generate the sample header array
        /// This method formats the sample headers into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
        
        /// <summary>
        /// Clears the sample collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void ClearSamples();
        
        /// <summary>
        /// Resets sample pointer to begin sample
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void ResetToSampleStart();
        
        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool NextSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// Returns standard swath data type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        SelsaBexSwathSampleType get_AvailableSwathSampleType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Type of the data (Sample/Post-Processed)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        SelsaBexAddlDataType get_AddlDataType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// ID number used to get the description of the additional data item
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int get_AddlDataDescUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Recalculates the offsets array
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void RecalculateOffsets();
        
        /// <summary>
        /// Clears the pre-samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void ClearPreSamples();
        
        /// <summary>
        /// Clears the post samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void ClearPostSamples();
        
        /// <summary>
        /// Clear all sample sub-class collections associated with ClearSamples method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void ClearSampleAsyncColl();
    }
    
    [System.Runtime.InteropServices.GuidAttribute("F19EC8B6-AB71-490D-B513-333D29CD238C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISelsaBexSampleGrp2s : System.Collections.IEnumerable {
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ISelsaBexSampleGrp2 get_Entry([System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    /// <summary>
    /// Instances of this SampleGrp interface implement the following capabilities.
    /// 
    /// Provide sample methods not dependent upon a specific sample machine outline.
    /// Provide a means to exchange information between an InsightFile object and an InsightApp object.
    /// 
    /// Detail Capabilities:
    /// Create a sample array from a timed sample
    /// Create the unit header array
    /// Create the sample header array
    /// Clear sample buffer
    /// Go back to the beginning of the sample buffer
    /// Retrieve sample in string array format
    /// Modify the updatedSample record
    ///     SwathSampleWidth, update offsets, recalculate: 'Swath Profile Direction', 'Adjusted Swath Profile Direction'
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("73E5123C-6CAC-4209-A4EB-323B633BEBD5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISelsaBexSampleGrpAR : ISelsaBexSampleGrp {
        
        
        /// <summary>
        /// Generate the next comma-delimited sample array
        /// This method formats the sample contents into a comma-delimited array of value strings.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
        
        /// <summary>
        /// Generate the unit header array
        /// This method formats the unit header into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
        
        /// <summary>
        /// Generate the sample header array
        /// This method formats the sample headers into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
        
        /// <summary>
        /// Clears the sample collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void ClearSamples();
        
        /// <summary>
        /// Resets sample pointer to begin sample
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void ResetToSampleStart();
        
        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool NextSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// Returns standard swath data type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        SelsaBexSwathSampleType get_AvailableSwathSampleType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Type of the data (Sample/Post-Processed)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        SelsaBexAddlDataType get_AddlDataType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// ID number used to get the description of the additional data item
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int get_AddlDataDescUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Recalculates the offsets array
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void RecalculateOffsets();

        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        bool NextSampleAR([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref SelsaBexSampleAR updatedSample);
    }
    
    /// <summary>
    /// Instances of this SampleGrp interface implement the following capabilities.
    /// 
    /// Provide sample methods not dependent upon a specific sample machine outline.
    /// Provide a means to exchange information between an InsightFile object and an InsightApp object.
    /// 
    /// Detail Capabilities:
    /// Create a sample array from a timed sample
    /// Create the unit header array
    /// Create the sample header array
    /// Clear sample buffer
    /// Go back to the beginning of the sample buffer
    /// Retrieve sample in string array format
    /// Modify the updatedSample record
    ///     SwathSampleWidth, update offsets, recalculate: 'Swath Profile Direction', 'Adjusted Swath Profile Direction'
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FBD64194-1A65-4DD6-9180-45C9000740DC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISelsaBexSampleGrpAR2 : ISelsaBexSampleGrp2 {
        
        
        /// <summary>
        /// Generate the next comma-delimited sample array
        /// This method formats the sample contents into a comma-delimited array of value strings.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
        
        /// <summary>
        /// Generate the unit header array
        /// This method formats the unit header into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
        
        /// <summary>
        /// Generate the sample header array
        /// This method formats the sample headers into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
        
        /// <summary>
        /// Clears the sample collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void ClearSamples();
        
        /// <summary>
        /// Resets sample pointer to begin sample
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void ResetToSampleStart();
        
        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool NextSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// Returns standard swath data type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        SelsaBexSwathSampleType get_AvailableSwathSampleType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Type of the data (Sample/Post-Processed)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        SelsaBexAddlDataType get_AddlDataType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// ID number used to get the description of the additional data item
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int get_AddlDataDescUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Recalculates the offsets array
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void RecalculateOffsets();
        
        /// <summary>
        /// Clears the pre-samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void ClearPreSamples();
        
        /// <summary>
        /// Clears the post samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void ClearPostSamples();
        
        /// <summary>
        /// Clear all sample sub-class collections associated with ClearSamples method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void ClearSampleAsyncColl();

        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        bool NextSampleAR([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref SelsaBexSampleAR updatedSample);
    }
    
    /// <summary>
    /// Instances of this SampleGrp interface implement the following capabilities.
    /// 
    /// Provide sample methods not dependent upon a specific sample machine outline.
    /// Provide a means to exchange information between an InsightFile object and an InsightApp object.
    /// 
    /// Detail Capabilities:
    /// Create a sample array from a timed sample
    /// Create the unit header array
    /// Create the sample header array
    /// Clear sample buffer
    /// Go back to the beginning of the sample buffer
    /// Retrieve sample in string array format
    /// Modify the updatedSample record
    ///     SwathSampleWidth, update offsets, recalculate: 'Swath Profile Direction', 'Adjusted Swath Profile Direction'
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D9B4C5F1-7486-445E-ACC9-47AFE8B3B522")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISelsaBexSampleGrpCH2 : ISelsaBexSampleGrp2 {
        
        
        /// <summary>
        /// Generate the next comma-delimited sample array
        /// This method formats the sample contents into a comma-delimited array of value strings.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
        
        /// <summary>
        /// Generate the unit header array
        /// This method formats the unit header into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
        
        /// <summary>
        /// Generate the sample header array
        /// This method formats the sample headers into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
        
        /// <summary>
        /// Clears the sample collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void ClearSamples();
        
        /// <summary>
        /// Resets sample pointer to begin sample
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void ResetToSampleStart();
        
        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool NextSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// Returns standard swath data type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        SelsaBexSwathSampleType get_AvailableSwathSampleType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Type of the data (Sample/Post-Processed)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        SelsaBexAddlDataType get_AddlDataType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// ID number used to get the description of the additional data item
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int get_AddlDataDescUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Recalculates the offsets array
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void RecalculateOffsets();
        
        /// <summary>
        /// Clears the pre-samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void ClearPreSamples();
        
        /// <summary>
        /// Clears the post samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void ClearPostSamples();
        
        /// <summary>
        /// Clear all sample sub-class collections associated with ClearSamples method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void ClearSampleAsyncColl();

        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        bool NextSampleCH([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref SelsaBexSampleCH updatedSample);
    }
    
    /// <summary>
    /// Instances of this SampleGrp interface implement the following capabilities.
    /// 
    /// Provide sample methods not dependent upon a specific sample machine outline.
    /// Provide a means to exchange information between an InsightFile object and an InsightApp object.
    /// 
    /// Detail Capabilities:
    /// Create a sample array from a timed sample
    /// Create the unit header array
    /// Create the sample header array
    /// Clear sample buffer
    /// Go back to the beginning of the sample buffer
    /// Retrieve sample in string array format
    /// Modify the updatedSample record
    ///     SwathSampleWidth, update offsets, recalculate: 'Swath Profile Direction', 'Adjusted Swath Profile Direction'
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("EEF66BEA-E4B1-46F3-BF91-5937152B6C58")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISelsaBexSampleGrpGH : ISelsaBexSampleGrp {
        
        
        /// <summary>
        /// Generate the next comma-delimited sample array
        /// This method formats the sample contents into a comma-delimited array of value strings.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
        
        /// <summary>
        /// Generate the unit header array
        /// This method formats the unit header into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
        
        /// <summary>
        /// Generate the sample header array
        /// This method formats the sample headers into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
        
        /// <summary>
        /// Clears the sample collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void ClearSamples();
        
        /// <summary>
        /// Resets sample pointer to begin sample
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void ResetToSampleStart();
        
        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool NextSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// Returns standard swath data type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        SelsaBexSwathSampleType get_AvailableSwathSampleType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Type of the data (Sample/Post-Processed)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        SelsaBexAddlDataType get_AddlDataType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// ID number used to get the description of the additional data item
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int get_AddlDataDescUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Recalculates the offsets array
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void RecalculateOffsets();

        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        bool NextSampleGH([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSampleGH updatedSample);
    }
    
    /// <summary>
    /// Instances of this SampleGrp interface implement the following capabilities.
    /// 
    /// Provide sample methods not dependent upon a specific sample machine outline.
    /// Provide a means to exchange information between an InsightFile object and an InsightApp object.
    /// 
    /// Detail Capabilities:
    /// Create a sample array from a timed sample
    /// Create the unit header array
    /// Create the sample header array
    /// Clear sample buffer
    /// Go back to the beginning of the sample buffer
    /// Retrieve sample in string array format
    /// Modify the updatedSample record
    ///     SwathSampleWidth, update offsets, recalculate: 'Swath Profile Direction', 'Adjusted Swath Profile Direction'
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E679C207-17AC-4754-B387-92A8953823E4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISelsaBexSampleGrpGH2 : ISelsaBexSampleGrp2 {
        
        
        /// <summary>
        /// Generate the next comma-delimited sample array
        /// This method formats the sample contents into a comma-delimited array of value strings.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
        
        /// <summary>
        /// Generate the unit header array
        /// This method formats the unit header into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
        
        /// <summary>
        /// Generate the sample header array
        /// This method formats the sample headers into a string array.  If the string representation is embedded, then surrounding quotes are generated.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
        
        /// <summary>
        /// Clears the sample collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void ClearSamples();
        
        /// <summary>
        /// Resets sample pointer to begin sample
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void ResetToSampleStart();
        
        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool NextSample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// Returns standard swath data type
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        SelsaBexSwathSampleType get_AvailableSwathSampleType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Type of the data (Sample/Post-Processed)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        SelsaBexAddlDataType get_AddlDataType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// ID number used to get the description of the additional data item
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int get_AddlDataDescUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Recalculates the offsets array
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void RecalculateOffsets();
        
        /// <summary>
        /// Clears the pre-samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void ClearPreSamples();
        
        /// <summary>
        /// Clears the post samples
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void ClearPostSamples();
        
        /// <summary>
        /// Clear all sample sub-class collections associated with ClearSamples method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void ClearSampleAsyncColl();

        /// <summary>
        /// Goto next sample. Returns true if there are valid samples in collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        bool NextSampleGH([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ISelsaBexSampleGH updatedSample);
    }
}
#pragma warning restore 1591
