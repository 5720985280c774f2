/*
 * Declares the two SIMPL+ structure types that the module caches data in. _STATIONS pairs a
 * station's name with its serial number. _CHANNELS holds a list entry plus one channel's details,
 * as text and ushort fields. Each string field is an ASCII CrestronString with room for 64
 * characters, created in the constructor against the module passed in as caller, so the strings
 * exist only once an instance has been built with that module.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_MOBILE_MANAGER
{
    /// <summary>
    /// One cached station: its name and serial number as the station list gives them.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class _STATIONS : SplusStructureBase
    {
    
        /// <summary>
        /// The first attribute argument gives the field's position within its structure, counted
        /// from 0 and rising by one per field; in _CHANNELS it runs from 0 to 12.
        /// </summary>
        [SplusStructAttribute(0, false, false)]
        public CrestronString  STATIONNAME;
        
        [SplusStructAttribute(1, false, false)]
        public CrestronString  STATIONID;
        
        
        /// <summary>
        /// Both strings start empty with room for 64 characters. The volatile flag is handed to the
        /// base class unchanged, and Owner, used below, is the caller that the base constructor
        /// received.
        /// </summary>
        public _STATIONS( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
            STATIONNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            STATIONID  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            
            
        }
        
    }
    /// <summary>
    /// One cached channel slot: the list entry, then the details of the channel when it is picked.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class _CHANNELS : SplusStructureBase
    {
    
        [SplusStructAttribute(0, false, false)]
        public CrestronString  CHANNELLISTNAME;
        
        [SplusStructAttribute(1, false, false)]
        public CrestronString  CHANNELLISTINDEX;
        
        [SplusStructAttribute(2, false, false)]
        public CrestronString  CHANNELNAME;
        
        [SplusStructAttribute(3, false, false)]
        public CrestronString  CHANNELID;
        
        /// <summary>
        /// Unlike CHANNELLISTINDEX, which holds an index as text, this holds a number; the two are
        /// separate fields and nothing in this class keeps them in step.
        /// </summary>
        [SplusStructAttribute(4, false, false)]
        public ushort CHANNELINDEX = 0;
        
        /// <summary>
        /// This and the other ushort fields start at 0, and the constructor leaves them at that
        /// value; only code outside this class changes them.
        /// </summary>
        [SplusStructAttribute(5, false, false)]
        public ushort CHANNELENABLED = 0;
        
        [SplusStructAttribute(6, false, false)]
        public ushort CHANNELHIDDEN = 0;
        
        [SplusStructAttribute(7, false, false)]
        public ushort CHANNELSTREAMAVAILABLE = 0;
        
        [SplusStructAttribute(8, false, false)]
        public ushort CHANNELPINSECURE = 0;
        
        [SplusStructAttribute(9, false, false)]
        public ushort CHANNELMICENABLED = 0;
        
        [SplusStructAttribute(10, false, false)]
        public ushort CHANNELMICMUTED = 0;
        
        [SplusStructAttribute(11, false, false)]
        public ushort CHANNELMICQUEUEENABLED = 0;
        
        [SplusStructAttribute(12, false, false)]
        public ushort CHANNELMICQUEUE = 0;
        
        
        public _CHANNELS( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
            CHANNELLISTNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            CHANNELLISTINDEX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            CHANNELNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            CHANNELID  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, Owner );
            
            
        }
        
    }
    
}
