namespace Ivi.Visa.Interop
{
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// The GUID must match the registered interface. Calls go through the IUnknown vtable, so the
    /// methods must stay in their declared order.
    /// </summary>
    [TypeIdentifierAttribute()]
    [ComImport()]
    [GuidAttribute("DB8CBF1A-D6D3-11D4-AA51-00A024EE30BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFormattedIO488
    {
        
        // WriteString Operation
        // Return  Data Type: void
        // Parameter : data    Data Type: string
        // Parameter : flushAndEND    Data Type: bool
        void WriteString([In()] [MarshalAs(UnmanagedType.BStr)] string data, [In()] bool flushAndEND = true);
        
        // WriteIEEEBlock Operation
        // Return  Data Type: void
        // Parameter : Command    Data Type: string
        // Parameter : data    Data Type: object
        // Parameter : flushAndEND    Data Type: bool
        void WriteIEEEBlock([In()] [MarshalAs(UnmanagedType.BStr)] string Command, [In()] [MarshalAs(UnmanagedType.Struct)] object data, [In()] bool flushAndEND = true);
        
        // ReadString Operation
        // Return  Data Type: string
        // Does not have parameters
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadString();
        
        // ReadNumber Operation
        // Return  Data Type: object
        // Parameter : type    Data Type: IEEEASCIIType
        // Parameter : flushToEND    Data Type: bool
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadNumber([In()] Ivi.Visa.Interop.IEEEASCIIType type = Ivi.Visa.Interop.IEEEASCIIType.ASCIIType_Any, [In()] bool flushToEND = true);
        
        // ReadList Operation
        // Return  Data Type: object
        // Parameter : type    Data Type: IEEEASCIIType
        // Parameter : listSeperator    Data Type: string
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadList([In()] Ivi.Visa.Interop.IEEEASCIIType type = Ivi.Visa.Interop.IEEEASCIIType.ASCIIType_Any, [In()] [MarshalAs(UnmanagedType.BStr)] string listSeperator = ",;");
        
        // ReadIEEEBlock Operation
        // Return  Data Type: object
        // Parameter : type    Data Type: IEEEBinaryType
        // Parameter : seekToBlock    Data Type: bool
        // Parameter : flushToEND    Data Type: bool
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadIEEEBlock([In()] Ivi.Visa.Interop.IEEEBinaryType type, [In()] bool seekToBlock = false, [In()] bool flushToEND = true);
        
        // Property IO
        // Return  Data Type: Ivi.Visa.Interop.IMessage
        IMessage IO
        {
            // IO is the IMessage session that formatted reads and writes go through; assigning it
            // redirects them to another session.
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
    
    /// <summary>
    /// Open is the 8th method of the registered interface; the gap stands for the 7 before it.
    /// </summary>
    [TypeIdentifierAttribute()]
    [ComImport()]
    [GuidAttribute("DB8CBF02-D6D3-11D4-AA51-00A024EE30BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IResourceManager
    {
        
        void _VtblGap1_7();
        
        // Open Operation
        // Return  Data Type: IVisaSession
        // Parameter : resourceName    Data Type: string
        // Parameter : mode    Data Type: AccessMode
        // Parameter : openTimeout    Data Type: int
        // Parameter : optionString    Data Type: string
        [return: MarshalAs(UnmanagedType.Interface)]
        IVisaSession Open([In()] [MarshalAs(UnmanagedType.BStr)] string resourceName, [In()] Ivi.Visa.Interop.AccessMode mode = Ivi.Visa.Interop.AccessMode.NO_LOCK, [In()] int openTimeout = 2000, [In()] [MarshalAs(UnmanagedType.BStr)] string optionString = "");
    }
    
    [TypeIdentifierAttribute()]
    [ComImport()]
    [GuidAttribute("DB8CBF03-D6D3-11D4-AA51-00A024EE30BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVisaSession
    {
    }
    
    [TypeIdentifierAttribute()]
    [ComImport()]
    [GuidAttribute("DB8CBF05-D6D3-11D4-AA51-00A024EE30BD")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMessage
    {
    }
    
    // AccessMode
    [TypeIdentifierAttribute("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.AccessMode")]
    public enum AccessMode
    {
        
        /// <summary>
        /// These values are passed to VISA unchanged and must match the type library. LOAD_CONFIG
        /// is a separate bit from the lock values.
        /// </summary>
        NO_LOCK = 0,
        
        EXCLUSIVE_LOCK = 1,
        
        SHARED_LOCK = 2,
        
        LOAD_CONFIG = 4,
    }
    
    // IEEEASCIIType
    [TypeIdentifierAttribute("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.IEEEASCIIType")]
    public enum IEEEASCIIType
    {
        
        /// <summary>
        /// Each value equals the COM VARIANT type code of the returned number. For example,
        /// ASCIIType_R8 = 5 is VT_R8 and ASCIIType_Any = 12 is VT_VARIANT.
        /// </summary>
        ASCIIType_I2 = 2,
        
        ASCIIType_I4 = 3,
        
        ASCIIType_R4 = 4,
        
        ASCIIType_R8 = 5,
        
        ASCIIType_BSTR = 8,
        
        ASCIIType_Any = 12,
        
        ASCIIType_UI1 = 17,
    }
    
    // IEEEBinaryType
    [TypeIdentifierAttribute("db8cbf00-d6d3-11d4-aa51-00a024ee30bd", "Ivi.Visa.Interop.IEEEBinaryType")]
    public enum IEEEBinaryType
    {
        
        /// <summary>
        /// Binary block element types reuse the same VARIANT codes as IEEEASCIIType, with no string
        /// or Any entry.
        /// </summary>
        BinaryType_I2 = 2,
        
        BinaryType_I4 = 3,
        
        BinaryType_R4 = 4,
        
        BinaryType_R8 = 5,
        
        BinaryType_UI1 = 17,
    }
}
