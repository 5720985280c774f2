/*
 * Connects a control panel's signals to a MobileManager object: button pushes and serial inputs
 * become requests on FENLANIXMM, and the object's update events write station lists, channel
 * lists, channel state, PIN, QR link, speaker count and error text back to outputs. Stations and
 * channels are cached in one-based arrays of 400 and 4 slots that line up with the SELECT_*
 * inputs, the *_FB outputs and the name outputs. Every handler shares the selected station ID in
 * GSACTIVESTATION and the selected slot in GNACTIVECHANNEL, and each per-channel request sends
 * that slot minus one as a decimal index. Requests set GNREQUESTING and every update event clears
 * it; REFRESH does nothing while it is set. Each channel change is followed by a timed wait that
 * reads the state back, so feedback comes from the events rather than from the push.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using MobileConnect;

namespace UserModule_MOBILE_MANAGER
{
    /// <summary>
    /// SIMPL+ module class. FunctionMain runs INIT once the platform finishes setup, input handlers
    /// run per push or serial change, and the seven FENLANIX_* methods run when FENLANIXMM raises
    /// its update events; all of them read and write the same cache arrays and selection fields.
    /// </summary>
    public class UserModuleClass_MOBILE_MANAGER : SplusObject
    {
        /// <summary>
        /// Static, so one lock is shared by every instance of this module in the program. It is
        /// held only while an event handler is attached to FENLANIXMM in INIT.
        /// </summary>
        private static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Input and output indices for the platform's signal lists. For array signals the constant
        /// is the index of element 1, and elements 2 to N follow on consecutive indices (see
        /// LogosSplusInitialize).
        /// </summary>
        private const uint REFRESH__DigitalInput__ = 0;
        private const uint CHANNEL_ENABLED__DigitalInput__ = 1;
        private const uint CHANNEL_HIDDEN__DigitalInput__ = 2;
        private const uint CHANNEL_PINSECURE__DigitalInput__ = 3;
        private const uint CHANNEL_MIC_MUTED__DigitalInput__ = 4;
        private const uint REGENERATE_CHANNEL_ACCESS__DigitalInput__ = 5;
        private const uint CHANGE_CHANNEL_PINCODE__DigitalInput__ = 6;
        private const uint CHANGE_CHANNEL_NAME__DigitalInput__ = 7;
        private const uint HIDE_ERROR__DigitalInput__ = 8;
        private const uint GET_STATION_LIST__DigitalInput__ = 9;
        private const uint SPEAKER_QUEUE_ENABLE__DigitalInput__ = 10;
        private const uint SPEAKER_QUEUE_CLEAR__DigitalInput__ = 11;
        private const uint SPEAKER_QUEUE_NEXT__DigitalInput__ = 12;
        private const uint SELECT_STATION__DigitalInput__ = 13;
        /// <summary>
        /// SELECT_STATION uses indices 13 to 412 (13 + 400 - 1), so SELECT_CHANNEL starts right
        /// after at 413 and runs to 416.
        /// </summary>
        private const uint SELECT_CHANNEL__DigitalInput__ = 413;
        /// <summary>
        /// Serial input indices form their own numbering from 0, separate from the digital inputs.
        /// </summary>
        private const uint CHANNEL_NEW_NAME__AnalogSerialInput__ = 0;
        private const uint CHANNEL_NEW_PINCODE__AnalogSerialInput__ = 1;
        private const uint SET_STATION__AnalogSerialInput__ = 2;
        private const uint SET_CHANNEL__AnalogSerialInput__ = 3;
        /// <summary>
        /// Digital output indices. The *_FB outputs report the cached state of the selected
        /// channel, while the *_SHOW outputs are set once in INIT from API_VERSION and tell the
        /// panel which controls apply.
        /// </summary>
        private const uint CHANNEL_ENABLED_FB__DigitalOutput__ = 0;
        private const uint CHANNEL_HIDDEN_FB__DigitalOutput__ = 1;
        private const uint CHANNEL_STREAMAVAILABLE_FB__DigitalOutput__ = 2;
        private const uint CHANNEL_PINSECURE_FB__DigitalOutput__ = 3;
        private const uint CHANNEL_MIC_ENABLED_FB__DigitalOutput__ = 4;
        private const uint CHANNEL_MIC_MUTED_FB__DigitalOutput__ = 5;
        private const uint CHANNEL_ENABLED_SHOW__DigitalOutput__ = 6;
        private const uint CHANNEL_HIDDEN_SHOW__DigitalOutput__ = 7;
        private const uint CHANNEL_STREAMAVAILABLE_SHOW__DigitalOutput__ = 8;
        private const uint CHANNEL_PINSECURE_SHOW__DigitalOutput__ = 9;
        private const uint CHANNEL_MIC_ENABLED_SHOW__DigitalOutput__ = 10;
        private const uint CHANNEL_MIC_MUTED_SHOW__DigitalOutput__ = 11;
        private const uint AUDIENCE_MIC_QUEUE_SHOW__DigitalOutput__ = 12;
        private const uint SHOW_ERROR__DigitalOutput__ = 13;
        private const uint SPEAKER_QUEUE_ENABLE_FB__DigitalOutput__ = 14;
        /// <summary>
        /// SELECT_STATION_FB covers 15 to 414, and SELECT_CHANNEL_FB then takes 415 to 418.
        /// </summary>
        private const uint SELECT_STATION_FB__DigitalOutput__ = 15;
        private const uint SELECT_CHANNEL_FB__DigitalOutput__ = 415;
        /// <summary>
        /// Analog and serial outputs share one index range: the four analog outputs take 0 to 3,
        /// the single string outputs 4 to 8, STATION_NAME 9 to 408 and CHANNEL_NAME 409 to 412.
        /// </summary>
        private const uint NUMBER_OF_STATIONS__AnalogSerialOutput__ = 0;
        private const uint NUMBER_OF_CHANNELS__AnalogSerialOutput__ = 1;
        private const uint ACTIVE_CHANNEL__AnalogSerialOutput__ = 2;
        private const uint AUDIENCE_MIC_SPEAKER_QUEUE__AnalogSerialOutput__ = 3;
        private const uint ACTIVE_CHANNEL_NAME__AnalogSerialOutput__ = 4;
        private const uint ACTIVE_CHANNEL_ID__AnalogSerialOutput__ = 5;
        private const uint ACTIVE_CHANNEL_PINCODE__AnalogSerialOutput__ = 6;
        private const uint ACTIVE_CHANNEL_QR_CODE__AnalogSerialOutput__ = 7;
        private const uint ERROR__AnalogSerialOutput__ = 8;
        private const uint STATION_NAME__AnalogSerialOutput__ = 9;
        private const uint CHANNEL_NAME__AnalogSerialOutput__ = 409;
        /// <summary>
        /// Parameter indices continue after the outputs' range; INIT passes all of them to
        /// FENLANIXMM.Init, and API_VERSION also picks which feature groups are shown.
        /// </summary>
        private const uint INTEGRATION_MODE__Parameter__ = 10;
        private const uint IP_HOSTNAME__Parameter__ = 11;
        private const uint API_TOKEN__Parameter__ = 12;
        private const uint API_VERSION__Parameter__ = 13;
        private const uint AUTHENTICATION__Parameter__ = 14;
        private const uint USERNAME__Parameter__ = 15;
        private const uint PASSWORD__Parameter__ = 16;
        private const uint QRCODEID__Parameter__ = 17;
        private const uint VC4_ROOMID__Parameter__ = 18;
        private DigitalInput REFRESH;
        private DigitalInput CHANNEL_ENABLED;
        private DigitalInput CHANNEL_HIDDEN;
        private DigitalInput CHANNEL_PINSECURE;
        private DigitalInput CHANNEL_MIC_MUTED;
        private DigitalInput REGENERATE_CHANNEL_ACCESS;
        private DigitalInput CHANGE_CHANNEL_PINCODE;
        private DigitalInput CHANGE_CHANNEL_NAME;
        private DigitalInput HIDE_ERROR;
        private DigitalInput GET_STATION_LIST;
        private DigitalInput SPEAKER_QUEUE_ENABLE;
        private DigitalInput SPEAKER_QUEUE_CLEAR;
        private DigitalInput SPEAKER_QUEUE_NEXT;
        /// <summary>
        /// Pushing any element raises the same handler, which reads the pushed element's one-based
        /// index through GetLastModifiedArrayIndex; index N refers to STRSTATIONS[N] or
        /// STRCHANNELS[N].
        /// </summary>
        private InOutArray<DigitalInput> SELECT_STATION;
        private InOutArray<DigitalInput> SELECT_CHANNEL;
        private StringInput CHANNEL_NEW_NAME;
        private StringInput CHANNEL_NEW_PINCODE;
        private StringInput SET_STATION;
        private StringInput SET_CHANNEL;
        private DigitalOutput CHANNEL_ENABLED_FB;
        private DigitalOutput CHANNEL_HIDDEN_FB;
        private DigitalOutput CHANNEL_STREAMAVAILABLE_FB;
        private DigitalOutput CHANNEL_PINSECURE_FB;
        private DigitalOutput CHANNEL_MIC_ENABLED_FB;
        private DigitalOutput CHANNEL_MIC_MUTED_FB;
        private DigitalOutput CHANNEL_ENABLED_SHOW;
        private DigitalOutput CHANNEL_HIDDEN_SHOW;
        private DigitalOutput CHANNEL_STREAMAVAILABLE_SHOW;
        private DigitalOutput CHANNEL_PINSECURE_SHOW;
        private DigitalOutput CHANNEL_MIC_ENABLED_SHOW;
        private DigitalOutput CHANNEL_MIC_MUTED_SHOW;
        private DigitalOutput AUDIENCE_MIC_QUEUE_SHOW;
        private DigitalOutput SHOW_ERROR;
        private DigitalOutput SPEAKER_QUEUE_ENABLE_FB;
        /// <summary>
        /// Selection feedback arrays; handlers clear every element before setting the chosen one,
        /// so normally at most one element of each is high.
        /// </summary>
        private InOutArray<DigitalOutput> SELECT_STATION_FB;
        private InOutArray<DigitalOutput> SELECT_CHANNEL_FB;
        private AnalogOutput NUMBER_OF_STATIONS;
        private AnalogOutput NUMBER_OF_CHANNELS;
        private AnalogOutput ACTIVE_CHANNEL;
        private AnalogOutput AUDIENCE_MIC_SPEAKER_QUEUE;
        private StringOutput ACTIVE_CHANNEL_NAME;
        private StringOutput ACTIVE_CHANNEL_ID;
        private StringOutput ACTIVE_CHANNEL_PINCODE;
        private StringOutput ACTIVE_CHANNEL_QR_CODE;
        private StringOutput ERROR;
        /// <summary>
        /// Name outputs for list slots 1 to 400 and 1 to 4, filled by the list events and blanked
        /// by CLEARSTATIONLIST and CLEARCHANNELLIST.
        /// </summary>
        private InOutArray<StringOutput> STATION_NAME;
        private InOutArray<StringOutput> CHANNEL_NAME;
        /// <summary>
        /// The MobileManager that does the network work. It is created in LogosSimplSharpInitialize
        /// and must exist before INIT attaches handlers and calls Init on it.
        /// </summary>
        private MobileManager FENLANIXMM;
        private UShortParameter INTEGRATION_MODE;
        private StringParameter IP_HOSTNAME;
        private StringParameter API_TOKEN;
        private StringParameter API_VERSION;
        private StringParameter AUTHENTICATION;
        private StringParameter USERNAME;
        private StringParameter PASSWORD;
        private StringParameter QRCODEID;
        private StringParameter VC4_ROOMID;
        private CrestronString GSIPHOSTNAME;
        /// <summary>
        /// ID of the selected station, capacity 32 ASCII characters. Every channel request passes
        /// it as the station argument, and the REFRESH waits use an empty value to mean no station
        /// selected.
        /// </summary>
        private CrestronString GSACTIVESTATION;
        /// <summary>
        /// One-based slot of the selected channel, 0 when none is selected. Selecting a station
        /// resets it to 0; requests send GNACTIVECHANNEL-1, and the detail events write into
        /// STRCHANNELS at this index.
        /// </summary>
        private ushort GNACTIVECHANNEL = 0;
        /// <summary>
        /// Busy flag: 1 from the moment a request is sent until any FENLANIXMM update event,
        /// including the error event, sets it back to 0. Only REFRESH tests it.
        /// </summary>
        private ushort GNREQUESTING = 0;
        /// <summary>
        /// Station cache with 401 entries; loops use slots 1 to 400, so slot N matches
        /// SELECT_STATION[N] and STATION_NAME[N].
        /// </summary>
        private  _STATIONS[] STRSTATIONS;
         /// <summary>
         /// Channel cache with 5 entries. Slots 1 to 4 hold list entries, and the detail fields of
         /// the slot at GNACTIVECHANNEL hold the last known state that the toggle handlers invert.
         /// </summary>
         _CHANNELS[] STRCHANNELS;
         /// <summary>
         /// Delegates bound in LogosSplusInitialize to the matching
         /// __SPLS_TMPVAR__WAITLABEL_N___CallbackFn and passed to CreateWait.
         /// </summary>
         WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_2___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_3___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_4___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_5___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_6___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_7___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_8___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_9___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_10___Callback;
         WaitFunction __SPLS_TMPVAR__WAITLABEL_11___Callback;
        /// <summary>
        /// NVRAM structure with no fields, assigned to the base NVRAM property at the end of
        /// LogosSplusInitialize.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Attaches the seven update handlers, starts FENLANIXMM with the module parameters, then
        /// sets the *_SHOW outputs for the configured API version. Handlers are attached before
        /// Init, so any event raised once Init runs already has a receiver.
        /// </summary>
        private void INIT( SplusExecutionContext __context__ )
            {
            
            __context__.SourceCodeLine = 281;
            __context__.SourceCodeLine = 285;
            // Prints a version banner to the console; {0:d} and the others format the three
            // numbers, and the escapes end the line with CR LF.
            Trace( "Fenlanix Mobile Manager ver. {0:d}.{1:d}.{2:d}. \x000D\x000A", (ushort)( 2 ), (ushort)( 1 ), (ushort)( 0 )) ; 
            
            __context__.SourceCodeLine = 287;
            // Each += runs while holding the static lock, and the finally releases it even if the
            // subscription throws.
            try 
                { 
                g_criticalSection.Enter(); 
                FENLANIXMM . UpdateStationList  += new EventHandler( FENLANIX_STATIONLIST ) ;
                }
            finally 
                { 
                g_criticalSection.Leave(); 
                } 
            
            __context__.SourceCodeLine = 288;
            try 
                { 
                g_criticalSection.Enter(); 
                FENLANIXMM . UpdateChannelList  += new EventHandler( FENLANIX_CHANNELLIST ) ;
                }
            finally 
                { 
                g_criticalSection.Leave(); 
                } 
            
            __context__.SourceCodeLine = 289;
            try 
                { 
                g_criticalSection.Enter(); 
                FENLANIXMM . UpdateChannelDetails  += new EventHandler( FENLANIX_CHANNEL_DETAILS ) ;
                }
            finally 
                { 
                g_criticalSection.Leave(); 
                } 
            
            __context__.SourceCodeLine = 290;
            try 
                { 
                g_criticalSection.Enter(); 
                FENLANIXMM . UpdatePinCode  += new EventHandler( FENLANIX_PIN_CODE ) ;
                }
            finally 
                { 
                g_criticalSection.Leave(); 
                } 
            
            __context__.SourceCodeLine = 291;
            try 
                { 
                g_criticalSection.Enter(); 
                FENLANIXMM . UpdateQRCode  += new EventHandler( FENLANIX_QR_CODE ) ;
                }
            finally 
                { 
                g_criticalSection.Leave(); 
                } 
            
            __context__.SourceCodeLine = 292;
            try 
                { 
                g_criticalSection.Enter(); 
                FENLANIXMM . UpdateAudienceMicQueue  += new EventHandler( FENLANIX_AUDIENCE_MIC_QUEUE ) ;
                }
            finally 
                { 
                g_criticalSection.Leave(); 
                } 
            
            __context__.SourceCodeLine = 293;
            try 
                { 
                g_criticalSection.Enter(); 
                FENLANIXMM . UpdateError  += new EventHandler( FENLANIX_ERROR ) ;
                }
            finally 
                { 
                g_criticalSection.Leave(); 
                } 
            
            __context__.SourceCodeLine = 295;
            // All string parameters are passed in their declared order, with INTEGRATION_MODE
            // narrowed from ushort to short.
            FENLANIXMM . Init ( IP_HOSTNAME .ToString(), API_TOKEN .ToString(), API_VERSION .ToString(), AUTHENTICATION .ToString(), USERNAME .ToString(), PASSWORD .ToString(), QRCODEID .ToString(), VC4_ROOMID .ToString(), (short)( INTEGRATION_MODE.Value )) ; 
            __context__.SourceCodeLine = 297;
            // API_VERSION picks which feature groups the panel shows. "v2.0" shows enable, hidden,
            // stream and PIN; "v2.1" adds mic enabled and mic muted; "v3.0" also shows the
            // audience mic queue; any other text hides all seven. The comparison is exact, so
            // "V2.0" or "v2.0 " counts as other.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( API_VERSION == "v2.0" ))  ) ) 
                { 
                __context__.SourceCodeLine = 299;
                CHANNEL_ENABLED_SHOW  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 300;
                CHANNEL_HIDDEN_SHOW  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 301;
                CHANNEL_STREAMAVAILABLE_SHOW  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 302;
                CHANNEL_PINSECURE_SHOW  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 303;
                CHANNEL_MIC_ENABLED_SHOW  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 304;
                CHANNEL_MIC_MUTED_SHOW  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 305;
                AUDIENCE_MIC_QUEUE_SHOW  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 307;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( API_VERSION == "v2.1" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 309;
                    CHANNEL_ENABLED_SHOW  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 310;
                    CHANNEL_HIDDEN_SHOW  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 311;
                    CHANNEL_STREAMAVAILABLE_SHOW  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 312;
                    CHANNEL_PINSECURE_SHOW  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 313;
                    CHANNEL_MIC_ENABLED_SHOW  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 314;
                    CHANNEL_MIC_MUTED_SHOW  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 315;
                    AUDIENCE_MIC_QUEUE_SHOW  .Value = (ushort) ( 0 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 317;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( API_VERSION == "v3.0" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 319;
                        CHANNEL_ENABLED_SHOW  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 320;
                        CHANNEL_HIDDEN_SHOW  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 321;
                        CHANNEL_STREAMAVAILABLE_SHOW  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 322;
                        CHANNEL_PINSECURE_SHOW  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 323;
                        CHANNEL_MIC_ENABLED_SHOW  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 324;
                        CHANNEL_MIC_MUTED_SHOW  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 325;
                        AUDIENCE_MIC_QUEUE_SHOW  .Value = (ushort) ( 1 ) ; 
                        } 
                    
                    else 
                        { 
                        // Fallback for an unrecognised version string: every feature group is
                        // hidden.
                        __context__.SourceCodeLine = 329;
                        CHANNEL_ENABLED_SHOW  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 330;
                        CHANNEL_HIDDEN_SHOW  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 331;
                        CHANNEL_STREAMAVAILABLE_SHOW  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 332;
                        CHANNEL_PINSECURE_SHOW  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 333;
                        CHANNEL_MIC_ENABLED_SHOW  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 334;
                        CHANNEL_MIC_MUTED_SHOW  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 335;
                        AUDIENCE_MIC_QUEUE_SHOW  .Value = (ushort) ( 0 ) ; 
                        } 
                    
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Blanks station cache slots START to 400 and their STATION_NAME outputs. With START at
        /// 401 the loop condition fails at once and nothing is cleared.
        /// </summary>
        private void CLEARSTATIONLIST (  SplusExecutionContext __context__, ushort START ) 
            { 
            ushort __FN_FOREND_VAL__1 = (ushort) 0;
            ushort LOOP = (ushort) 0;
            
            
            __context__.SourceCodeLine = 354;
            __FN_FOREND_VAL__1 = (ushort)( 400 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // Generated loop shape: the step is +1, so the condition reduces to START <= LOOP <=
            // 400. The LOOP >= START test also ends the loop if the ushort counter wraps past
            // 65535.
            for ( LOOP  = (ushort)( START ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LOOP  >= START) && (LOOP  <= __FN_FOREND_VAL__1) ) : ( (LOOP  <= START) && (LOOP  >= __FN_FOREND_VAL__1) ) ; LOOP  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 356;
                // Name, ID and panel text are all blanked, so a later SET_STATION cannot match a
                // station left over from an older list.
                STRSTATIONS [ LOOP] . STATIONNAME  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 357;
                STRSTATIONS [ LOOP] . STATIONID  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 358;
                STATION_NAME [ LOOP]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 354;
                } 
            
            }
            
        /// <summary>
        /// Same as CLEARSTATIONLIST for the channel cache and CHANNEL_NAME, ending at slot 4. Only
        /// the list name and list index are blanked; the detail fields of each slot keep their
        /// values.
        /// </summary>
        private void CLEARCHANNELLIST (  SplusExecutionContext __context__, ushort START ) 
            { 
            ushort __FN_FOREND_VAL__1 = (ushort) 0;
            ushort LOOP = (ushort) 0;
            
            
            __context__.SourceCodeLine = 375;
            __FN_FOREND_VAL__1 = (ushort)( 4 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( LOOP  = (ushort)( START ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (LOOP  >= START) && (LOOP  <= __FN_FOREND_VAL__1) ) : ( (LOOP  <= START) && (LOOP  >= __FN_FOREND_VAL__1) ) ; LOOP  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 377;
                STRCHANNELS [ LOOP] . CHANNELLISTNAME  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 378;
                STRCHANNELS [ LOOP] . CHANNELLISTINDEX  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 379;
                CHANNEL_NAME [ LOOP]  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 375;
                } 
            
            }
            
        /// <summary>
        /// Refreshes the station list and, if a station and channel are selected, its channels and
        /// the channel details. The whole push is ignored while GNREQUESTING is 1.
        /// </summary>
        object REFRESH_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 413;
            // REFRESH does not set GNREQUESTING itself, so a second push before the station list
            // arrives sends GetStations again.
            if ( !Functions.TestForTrue  ( ( GNREQUESTING)  ) ) 
                {
                __context__.SourceCodeLine = 416;
                FENLANIXMM . GetStations ( ) ; 
                __context__.SourceCodeLine = 418;
                // Both waits start from the push at the same time, in hundredths of a second: the
                // channel list is asked for after 0.1 s and the channel details after 1 s, whether
                // or not the station list has arrived.
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 10 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ;
                __context__.SourceCodeLine = 425;
                CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 100 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ;
                }
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 0.1 s after REFRESH. It requests channels of GSACTIVESTATION only when that string is
    /// not empty, so before any station is chosen nothing is sent.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            // The wait is taken off the module's wait list first so it does not stay registered
            // after it has fired.
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 420;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length ( GSACTIVESTATION ) > 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 422;
                FENLANIXMM . GetChannels ( GSACTIVESTATION .ToString()) ; 
                }
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Fires 1 s after REFRESH. It asks for details only when a channel slot is selected; for slot 3
/// the index argument is "2". Values are read when the wait fires, not when REFRESH was pushed.
/// </summary>
public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 427;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GNACTIVECHANNEL > 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 429;
                FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
                }
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Asks FENLANIXMM for the station list and marks the module busy until FENLANIX_STATIONLIST or
/// FENLANIX_ERROR clears the flag. Unlike REFRESH it is not blocked by the busy flag.
/// </summary>
object GET_STATION_LIST_OnPush_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 447;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 448;
            FENLANIXMM . GetStations ( ) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Handles a push on SELECT_STATION[N]: it drops any channel selection, marks station N, stores
    /// its cached ID as the active station and asks for that station's channels.
    /// </summary>
    object SELECT_STATION_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort __FN_FOREND_VAL__1 = (ushort) 0;
            ushort __FN_FOREND_VAL__2 = (ushort) 0;
            ushort X = 0;
            ushort X2 = 0;
            
            
            __context__.SourceCodeLine = 466;
            __FN_FOREND_VAL__1 = (ushort)( 400 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // All 400 station and all 4 channel feedback outputs are cleared first, so the old
            // station and its channel are no longer shown as selected.
            for ( X2  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X2  >= 1) && (X2  <= __FN_FOREND_VAL__1) ) : ( (X2  <= 1) && (X2  >= __FN_FOREND_VAL__1) ) ; X2  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 468;
                SELECT_STATION_FB [ X2]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 466;
                } 
            
            __context__.SourceCodeLine = 471;
            __FN_FOREND_VAL__2 = (ushort)( 4 ); 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( X2  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__2 > 0)  ? ( (X2  >= 1) && (X2  <= __FN_FOREND_VAL__2) ) : ( (X2  <= 1) && (X2  >= __FN_FOREND_VAL__2) ) ; X2  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 473;
                SELECT_CHANNEL_FB [ X2]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 471;
                } 
            
            __context__.SourceCodeLine = 476;
            // The channel slot is reset because the old slot number refers to the previous
            // station's list.
            GNACTIVECHANNEL = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 478;
            // GetLastModifiedArrayIndex is one-based, so pushing the first element gives X = 1 and
            // selects STRSTATIONS[1].
            X = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
            __context__.SourceCodeLine = 479;
            SELECT_STATION_FB [ X]  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 481;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 482;
            // The ID comes from the cache slot, which holds whatever FENLANIX_STATIONLIST last
            // stored for slot X; after CLEARSTATIONLIST the slot is blank.
            GSACTIVESTATION  .UpdateValue ( STRSTATIONS [ X] . STATIONID  ) ; 
            __context__.SourceCodeLine = 483;
            FENLANIXMM . GetChannels ( GSACTIVESTATION .ToString()) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Selects a station by text on SET_STATION: it is compared with every cached ID and name, and
    /// the matching slot's ID becomes the active station. Channel selection is reset and the
    /// channel list is requested.
    /// </summary>
    object SET_STATION_OnChange_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort __FN_FOREND_VAL__1 = (ushort) 0;
            ushort __FN_FOREND_VAL__2 = (ushort) 0;
            ushort X = 0;
            ushort X2 = 0;
            
            
            __context__.SourceCodeLine = 490;
            X = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 492;
            __FN_FOREND_VAL__1 = (ushort)( 400 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // Every slot is tested; each slot that matches is marked on its feedback output and
            // every other slot is cleared. If several slots match, X ends on the highest, so slots
            // 5 and 12 both matching selects slot 12's ID.
            for ( X2  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X2  >= 1) && (X2  <= __FN_FOREND_VAL__1) ) : ( (X2  <= 1) && (X2  >= __FN_FOREND_VAL__1) ) ; X2  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 494;
                // A match on either the ID or the name counts, so the panel may send "Lobby" or
                // the station's ID string with the same effect.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( SET_STATION == STRSTATIONS[ X2 ] . STATIONID ) )  || Functions.TestForTrue ( Functions.BoolToInt( SET_STATION == STRSTATIONS[ X2 ] . STATIONNAME ) )  ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 496;
                    X = (ushort) ( X2 ) ; 
                    __context__.SourceCodeLine = 497;
                    SELECT_STATION_FB [ X2]  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 501;
                    SELECT_STATION_FB [ X2]  .Value = (ushort) ( 0 ) ; 
                    }
                
                __context__.SourceCodeLine = 492;
                } 
            
            __context__.SourceCodeLine = 505;
            __FN_FOREND_VAL__2 = (ushort)( 4 ); 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( X2  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__2 > 0)  ? ( (X2  >= 1) && (X2  <= __FN_FOREND_VAL__2) ) : ( (X2  <= 1) && (X2  >= __FN_FOREND_VAL__2) ) ; X2  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 507;
                SELECT_CHANNEL_FB [ X2]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 505;
                } 
            
            __context__.SourceCodeLine = 510;
            GNACTIVECHANNEL = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 512;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 514;
            // With no match (X still 0), the raw SET_STATION text is used as the station ID, so an
            // ID not yet in the cache can still be selected. In that case no station feedback is
            // high.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( X == 0 ))  ) ) 
                {GSACTIVESTATION  .UpdateValue ( SET_STATION  ) ; }
            
            else 
                {__context__.SourceCodeLine = 515;
                GSACTIVESTATION  .UpdateValue ( STRSTATIONS [ X] . STATIONID  ) ; }
            
            __context__.SourceCodeLine = 517;
            FENLANIXMM . GetChannels ( GSACTIVESTATION .ToString()) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Handles a push on SELECT_CHANNEL[N]: it marks slot N, blanks the PIN and QR outputs, makes N
    /// the active slot and asks for channel N-1 of the active station.
    /// </summary>
    object SELECT_CHANNEL_OnPush_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort __FN_FOREND_VAL__1 = (ushort) 0;
            ushort X = 0;
            ushort X2 = 0;
            
            
            __context__.SourceCodeLine = 536;
            __FN_FOREND_VAL__1 = (ushort)( 4 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( X2  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X2  >= 1) && (X2  <= __FN_FOREND_VAL__1) ) : ( (X2  <= 1) && (X2  >= __FN_FOREND_VAL__1) ) ; X2  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 538;
                SELECT_CHANNEL_FB [ X2]  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 536;
                } 
            
            __context__.SourceCodeLine = 541;
            // PIN and QR outputs are blanked so values from the previous channel are not shown;
            // they are filled again only when FENLANIXMM raises UpdatePinCode or UpdateQRCode.
            ACTIVE_CHANNEL_PINCODE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 542;
            ACTIVE_CHANNEL_QR_CODE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 544;
            X = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArgs__ ) ) ; 
            __context__.SourceCodeLine = 545;
            SELECT_CHANNEL_FB [ X]  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 547;
            // The pushed element number is the slot: element 2 gives GNACTIVECHANNEL = 2 and the
            // request carries index "1".
            GNACTIVECHANNEL = (ushort) ( X ) ; 
            __context__.SourceCodeLine = 549;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 550;
            // The details event stores its data at STRCHANNELS[GNACTIVECHANNEL], so the slot set
            // just above is where the reply lands.
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Selects a channel by text on SET_CHANNEL: it is compared with each cached list index and
    /// list name, the matching slot is marked, and the PIN and QR outputs are cleared before
    /// details are requested.
    /// </summary>
    object SET_CHANNEL_OnChange_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort __FN_FOREND_VAL__1 = (ushort) 0;
            ushort X = 0;
            ushort X2 = 0;
            
            
            __context__.SourceCodeLine = 557;
            X = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 559;
            __FN_FOREND_VAL__1 = (ushort)( 4 ); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( X2  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X2  >= 1) && (X2  <= __FN_FOREND_VAL__1) ) : ( (X2  <= 1) && (X2  >= __FN_FOREND_VAL__1) ) ; X2  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 561;
                // As with stations, every matching slot's feedback turns on and the highest match
                // sets X. A panel can send either the list index text such as "0" or the channel's
                // list name.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( SET_CHANNEL == STRCHANNELS[ X2 ] . CHANNELLISTINDEX ) )  || Functions.TestForTrue ( Functions.BoolToInt( SET_CHANNEL == STRCHANNELS[ X2 ] . CHANNELLISTNAME ) )  ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 563;
                    X = (ushort) ( X2 ) ; 
                    __context__.SourceCodeLine = 564;
                    SELECT_CHANNEL_FB [ X2]  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 568;
                    SELECT_CHANNEL_FB [ X2]  .Value = (ushort) ( 0 ) ; 
                    }
                
                __context__.SourceCodeLine = 559;
                } 
            
            __context__.SourceCodeLine = 572;
            ACTIVE_CHANNEL_PINCODE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 573;
            ACTIVE_CHANNEL_QR_CODE  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 575;
            // GNACTIVECHANNEL is the one-based slot: the numeric value of the matched
            // CHANNELLISTINDEX, or of SET_CHANNEL itself when nothing matched, plus one. The request
            // sends GNACTIVECHANNEL-1 like the others.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( X == 0 ))  ) ) 
                {GNACTIVECHANNEL = (ushort) ( (Functions.Atoi( SET_CHANNEL ) + 1) ) ; }
            
            else 
                {__context__.SourceCodeLine = 576;
                GNACTIVECHANNEL = (ushort) ( (Functions.Atoi( STRCHANNELS[ X ] . CHANNELLISTINDEX ) + 1) ) ; }
            
            __context__.SourceCodeLine = 579;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 580;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Renames the active channel to the text on CHANNEL_NEW_NAME, then after 1 s reads both the
    /// channel list and the details back, because the name appears in both.
    /// </summary>
    object CHANGE_CHANNEL_NAME_OnPush_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 598;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 599;
            // The name is read from CHANNEL_NEW_NAME at push time; that input holds at most 32
            // characters.
            FENLANIXMM . ChangeChannelName ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString(), CHANNEL_NEW_NAME .ToString()) ; 
            __context__.SourceCodeLine = 600;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_2__" , 100 , __SPLS_TMPVAR__WAITLABEL_2___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after a rename. The list request refreshes CHANNEL_NAME, and the details request
    /// refreshes ACTIVE_CHANNEL_NAME and the slot's cached fields.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_2___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 602;
            FENLANIXMM . GetChannels ( GSACTIVESTATION .ToString()) ; 
            __context__.SourceCodeLine = 603;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Toggles whether the active channel is enabled. The new state is the opposite of the cached
/// CHANNELENABLED of the active slot, so a stale cache sends the value it already has.
/// </summary>
object CHANNEL_ENABLED_OnPush_7 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort ENABLED = 0;
            
            
            __context__.SourceCodeLine = 622;
            // Cached 1 sends 0 and cached 0 sends 1; any nonzero cached value counts as true. The
            // cache changes only when FENLANIX_CHANNEL_DETAILS runs.
            if ( Functions.TestForTrue  ( ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELENABLED)  ) ) 
                {ENABLED = (ushort) ( 0 ) ; }
            
            else 
                {__context__.SourceCodeLine = 623;
                ENABLED = (ushort) ( 1 ) ; }
            
            __context__.SourceCodeLine = 625;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 626;
            // The state goes as a ushort 0 or 1, with the channel index as text, e.g. slot 1 sends
            // "0".
            FENLANIXMM . ChangeChannelEnabledState ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString(), ENABLED) ; 
            __context__.SourceCodeLine = 627;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_3__" , 100 , __SPLS_TMPVAR__WAITLABEL_3___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the enable toggle and re-reads the details so CHANNEL_ENABLED_FB and the
    /// cache show the result.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_3___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 627;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Toggles the active channel's hidden state against the cached CHANNELHIDDEN, then re-reads the
/// details after 1 s, in the same pattern as the enable toggle.
/// </summary>
object CHANNEL_HIDDEN_OnPush_8 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort HIDDEN = 0;
            
            
            __context__.SourceCodeLine = 644;
            // A nonzero cached value sends 0, otherwise 1.
            if ( Functions.TestForTrue  ( ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELHIDDEN)  ) ) 
                {HIDDEN = (ushort) ( 0 ) ; }
            
            else 
                {__context__.SourceCodeLine = 645;
                HIDDEN = (ushort) ( 1 ) ; }
            
            __context__.SourceCodeLine = 647;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 648;
            FENLANIXMM . ChangeChannelHiddenState ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString(), HIDDEN) ; 
            __context__.SourceCodeLine = 649;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_4__" , 100 , __SPLS_TMPVAR__WAITLABEL_4___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the hidden toggle and re-reads details into the cache and CHANNEL_HIDDEN_FB.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_4___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 649;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Toggles PIN protection of the active channel using the cached CHANNELPINSECURE: when set it
/// calls DelPinCode, otherwise PutPinCode. Details are re-read after 1 s.
/// </summary>
object CHANNEL_PINSECURE_OnPush_9 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 664;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 665;
            if ( Functions.TestForTrue  ( ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELPINSECURE)  ) ) 
                {FENLANIXMM . DelPinCode ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; }
            
            else 
                {__context__.SourceCodeLine = 666;
                // The enabling path passes an empty code argument; a chosen code is sent only
                // through CHANGE_CHANNEL_PINCODE.
                FENLANIXMM . PutPinCode ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString(), "") ; }
            
            __context__.SourceCodeLine = 668;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_5__" , 100 , __SPLS_TMPVAR__WAITLABEL_5___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the PIN toggle; the details refresh updates CHANNEL_PINSECURE_FB through the
    /// cache.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_5___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 668;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Sets the active channel's PIN to the text on CHANNEL_NEW_PINCODE, which holds at most 6
/// characters, then re-reads details after 1 s.
/// </summary>
object CHANGE_CHANNEL_PINCODE_OnPush_10 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 683;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 684;
            FENLANIXMM . PutPinCode ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString(), CHANNEL_NEW_PINCODE .ToString()) ; 
            __context__.SourceCodeLine = 685;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_6__" , 100 , __SPLS_TMPVAR__WAITLABEL_6___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the PIN change and requests details for the slot selected at that moment.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_6___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 685;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Toggles the active channel's mic mute state. UNMUTE is 0 when the cached CHANNELMICMUTED is set
/// and 1 otherwise, and it is passed unchanged to ChangeChannelMicMuteState.
/// </summary>
object CHANNEL_MIC_MUTED_OnPush_11 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort UNMUTE = 0;
            
            
            __context__.SourceCodeLine = 702;
            // The cached mute flag is only written by FENLANIX_CHANNEL_DETAILS when API_VERSION is
            // not "v2.0", so under "v2.0" it keeps whatever it held before.
            if ( Functions.TestForTrue  ( ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICMUTED)  ) ) 
                {UNMUTE = (ushort) ( 0 ) ; }
            
            else 
                {__context__.SourceCodeLine = 703;
                UNMUTE = (ushort) ( 1 ) ; }
            
            __context__.SourceCodeLine = 705;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 706;
            FENLANIXMM . ChangeChannelMicMuteState ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString(), UNMUTE) ; 
            __context__.SourceCodeLine = 707;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_7__" , 100 , __SPLS_TMPVAR__WAITLABEL_7___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the mute toggle and re-reads the details, which refreshes
    /// CHANNEL_MIC_MUTED_FB on versions that report it.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_7___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 707;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Toggles the audience mic queue of the active channel against the cached CHANNELMICQUEUEENABLED
/// and re-reads details after 1 s.
/// </summary>
object SPEAKER_QUEUE_ENABLE_OnPush_12 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            ushort ENABLE = 0;
            
            
            __context__.SourceCodeLine = 726;
            // Cached nonzero sends 0, otherwise 1; the cache is filled from nSpeakerQueueEnabled
            // only for versions other than "v2.0".
            if ( Functions.TestForTrue  ( ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICQUEUEENABLED)  ) ) 
                {ENABLE = (ushort) ( 0 ) ; }
            
            else 
                {__context__.SourceCodeLine = 727;
                ENABLE = (ushort) ( 1 ) ; }
            
            __context__.SourceCodeLine = 729;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 730;
            FENLANIXMM . ChangeChannelMicQueue ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString(), ENABLE) ; 
            __context__.SourceCodeLine = 731;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_8__" , 100 , __SPLS_TMPVAR__WAITLABEL_8___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the queue toggle; details refresh SPEAKER_QUEUE_ENABLE_FB.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_8___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 731;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Queue actions do not set the busy flag. After 1 s they ask for the speaker count, which arrives
/// through FENLANIX_AUDIENCE_MIC_QUEUE.
/// </summary>
object SPEAKER_QUEUE_CLEAR_OnPush_13 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 747;
            FENLANIXMM . PostClearSpeaker ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            __context__.SourceCodeLine = 748;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_9__" , 100 , __SPLS_TMPVAR__WAITLABEL_9___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the clear and asks for the speaker count of the active channel.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_9___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 748;
            FENLANIXMM . GetNumberOfSpeakers ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Advances the speaker queue of the active channel, then asks for the speaker count after 1 s.
/// </summary>
object SPEAKER_QUEUE_NEXT_OnPush_14 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 764;
            FENLANIXMM . PostNextSpeaker ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            __context__.SourceCodeLine = 765;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_10__" , 100 , __SPLS_TMPVAR__WAITLABEL_10___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the advance; the reply arrives through FENLANIX_AUDIENCE_MIC_QUEUE.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_10___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 765;
            FENLANIXMM . GetNumberOfSpeakers ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Asks FENLANIXMM to regenerate access for the active channel, sets the busy flag, and re-reads
/// the details after 1 s.
/// </summary>
object REGENERATE_CHANNEL_ACCESS_OnPush_15 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 781;
            GNREQUESTING = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 782;
            FENLANIXMM . PostRegenerageChannelAccess ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            __context__.SourceCodeLine = 783;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_11__" , 100 , __SPLS_TMPVAR__WAITLABEL_11___Callback ) ;
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Fires 1 s after the regenerate request and asks for details of the slot selected at that
    /// moment.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_11___CallbackFn( object stateInfo )
        {
        
            try
            {
            Wait __LocalWait__ = (Wait) stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            
            
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 783;
            FENLANIXMM . GetChannelDetails ( GSACTIVESTATION .ToString(), Functions.ItoA ( (int) ( GNACTIVECHANNEL -1 ) ).ToString()) ; 
            
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Only lowers SHOW_ERROR; the ERROR text keeps the last message until the next error replaces it.
/// </summary>
object HIDE_ERROR_OnPush_16 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
            
            
            __context__.SourceCodeLine = 797;
            SHOW_ERROR  .Value = (ushort) ( 0 ) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
        return this;
        
        }
        
    /// <summary>
    /// Runs when FENLANIXMM raises UpdateStationList. It publishes the station count, blanks slots
    /// past it, then copies each station's name and ID into the cache and the panel, and clears the
    /// busy flag.
    /// </summary>
    public void FENLANIX_STATIONLIST ( object __sender__, System.EventArgs  E  )
    {
    MobileManager __thisMan__ = (MobileManager) __sender__;
try
{
    // Sets up the execution context for code entered from a SIMPL# delegate. The block has a
    // finally but no catch, so an exception here goes back to the code that raised the event.
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 813;
    ushort LPSTATIONS = 0;
    ushort X = 0;
    
    
    __context__.SourceCodeLine = 817;
    // The count is narrowed to ushort before it drives the output and the loop; slots exist only
    // for 1 to 400.
    LPSTATIONS = (ushort) ( FENLANIXMM.nNumberofStations ) ; 
    __context__.SourceCodeLine = 818;
    NUMBER_OF_STATIONS  .Value = (ushort) ( LPSTATIONS ) ; 
    __context__.SourceCodeLine = 819;
    // Clears from the slot after the new count up to 400 so entries left over from a longer earlier
    // list do not stay on the panel. For 3 stations, slots 4 to 400 are cleared, then slots 1 to 3
    // are filled by the loop below. For 0 stations, slots 1 to 400 are cleared.
    CLEARSTATIONLIST (  __context__ , ((ushort)((LPSTATIONS + 1)))) ; 
    __context__.SourceCodeLine = 821;
    ushort __FN_FOREND_VAL__1 = LPSTATIONS;
    ushort __FN_FORSTEP_VAL__1 = (ushort)1; 
    // Fills slots 1 to LPSTATIONS; with 0 stations the loop body never runs.
    for ( X  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 823;
        // GetStationItem takes a zero-based position and loads that entry into sStationListName
        // and sStationListID, which are read right after; slot X = 1 asks for item 0. The order of
        // call and reads must stay together.
        FENLANIXMM . GetStationItem ((ushort)( (ushort)( (X - 1) ) )) ; 
        __context__.SourceCodeLine = 824;
        STRSTATIONS[ X ] . STATIONNAME  .UpdateValue ( FENLANIXMM . sStationListName  ) ; 
        __context__.SourceCodeLine = 825;
        STRSTATIONS[ X ] . STATIONID  .UpdateValue ( FENLANIXMM . sStationListID  ) ; 
        __context__.SourceCodeLine = 827;
        STATION_NAME [ X]  .UpdateValue ( FENLANIXMM . sStationListName  ) ; 
        __context__.SourceCodeLine = 821;
        } 
    
    __context__.SourceCodeLine = 829;
    // Clears the busy flag only after the whole list is copied, so REFRESH cannot start mid-copy.
    GNREQUESTING = (ushort) ( 0 ) ; 
    
    
		}
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Runs when FENLANIXMM raises UpdateChannelList, in the same pattern as FENLANIX_STATIONLIST:
/// publish the count, blank slots past it, copy each entry, clear the busy flag.
/// </summary>
public void FENLANIX_CHANNELLIST ( object __sender__, System.EventArgs  E  )
    {
    MobileManager __thisMan__ = (MobileManager) __sender__;
try
{
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 846;
    ushort LPCHANNELS = 0;
    ushort X = 0;
    
    
    __context__.SourceCodeLine = 850;
    LPCHANNELS = (ushort) ( FENLANIXMM.nNumberofChannels ) ; 
    __context__.SourceCodeLine = 851;
    NUMBER_OF_CHANNELS  .Value = (ushort) ( LPCHANNELS ) ; 
    __context__.SourceCodeLine = 852;
    // Clears from the slot after the new count through slot 4. For 2 channels, slots 3 and 4 are
    // cleared and slots 1 and 2 are then refilled. For 0 channels, slots 1 to 4 are cleared.
    CLEARCHANNELLIST (  __context__ , ((ushort)((LPCHANNELS + 1)))) ; 
    __context__.SourceCodeLine = 854;
    ushort __FN_FOREND_VAL__1 = LPCHANNELS;
    ushort __FN_FORSTEP_VAL__1 = (ushort)1; 
    for ( X  = (ushort)( 1 ) ; (__FN_FORSTEP_VAL__1 > 0)  ? ( (X  >= 1) && (X  <= __FN_FOREND_VAL__1) ) : ( (X  <= 1) && (X  >= __FN_FOREND_VAL__1) ) ; X  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 856;
        // Zero-based item X-1 goes to slot X. The list index text stored here is what SET_CHANNEL
        // matches and what it converts to a slot number.
        FENLANIXMM . GetChannelItem ((ushort)( (ushort)( (X - 1) ) )) ; 
        __context__.SourceCodeLine = 857;
        STRCHANNELS[ X ] . CHANNELLISTNAME  .UpdateValue ( FENLANIXMM . sChannelListName  ) ; 
        __context__.SourceCodeLine = 858;
        STRCHANNELS[ X ] . CHANNELLISTINDEX  .UpdateValue ( FENLANIXMM . sChannelListIndex  ) ; 
        __context__.SourceCodeLine = 860;
        CHANNEL_NAME [ X]  .UpdateValue ( FENLANIXMM . sChannelListName  ) ; 
        __context__.SourceCodeLine = 854;
        } 
    
    __context__.SourceCodeLine = 862;
    GNREQUESTING = (ushort) ( 0 ) ; 
    
    
		}
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Runs when FENLANIXMM raises UpdateChannelDetails. It copies the current channel fields into
/// STRCHANNELS[GNACTIVECHANNEL] and drives the feedback outputs from that cache, so the toggle
/// handlers always invert what was last shown.
/// </summary>
public void FENLANIX_CHANNEL_DETAILS ( object __sender__, System.EventArgs  E  )
    {
    MobileManager __thisMan__ = (MobileManager) __sender__;
try
{
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 878;
    
    
    __context__.SourceCodeLine = 882;
    // The slot is chosen when the event arrives, not when the request was sent; with
    // GNACTIVECHANNEL at 0 the data goes to slot 0.
    STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELNAME  .UpdateValue ( FENLANIXMM . sChannelName  ) ; 
    __context__.SourceCodeLine = 883;
    ACTIVE_CHANNEL_NAME  .UpdateValue ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELNAME  ) ; 
    __context__.SourceCodeLine = 885;
    STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELINDEX = (ushort) ( FENLANIXMM.nChannelIndex ) ; 
    __context__.SourceCodeLine = 886;
    // The panel sees a one-based channel number: a reported index 0 shows as 1.
    ACTIVE_CHANNEL  .Value = (ushort) ( (STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELINDEX + 1) ) ; 
    __context__.SourceCodeLine = 888;
    STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELENABLED = (ushort) ( FENLANIXMM.nChannelEnabled ) ; 
    __context__.SourceCodeLine = 889;
    CHANNEL_ENABLED_FB  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELENABLED ) ; 
    __context__.SourceCodeLine = 891;
    STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELHIDDEN = (ushort) ( FENLANIXMM.nChannelHidden ) ; 
    __context__.SourceCodeLine = 892;
    CHANNEL_HIDDEN_FB  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELHIDDEN ) ; 
    __context__.SourceCodeLine = 894;
    STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELSTREAMAVAILABLE = (ushort) ( FENLANIXMM.nChannelStreamAvailable ) ; 
    __context__.SourceCodeLine = 895;
    CHANNEL_STREAMAVAILABLE_FB  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELSTREAMAVAILABLE ) ; 
    __context__.SourceCodeLine = 897;
    STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELPINSECURE = (ushort) ( FENLANIXMM.nChannelPinSecure ) ; 
    __context__.SourceCodeLine = 898;
    CHANNEL_PINSECURE_FB  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELPINSECURE ) ; 
    __context__.SourceCodeLine = 900;
    // Channel ID, mic enabled, mic muted and queue enabled are only read for versions other than
    // "v2.0"; under "v2.0" those cache fields and outputs keep their previous values.
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( API_VERSION != "v2.0" ))  ) ) 
        { 
        __context__.SourceCodeLine = 902;
        STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELID  .UpdateValue ( FENLANIXMM . sChannelID  ) ; 
        __context__.SourceCodeLine = 903;
        ACTIVE_CHANNEL_ID  .UpdateValue ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELID  ) ; 
        __context__.SourceCodeLine = 905;
        STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICENABLED = (ushort) ( FENLANIXMM.nChannelMicEnabled ) ; 
        __context__.SourceCodeLine = 906;
        CHANNEL_MIC_ENABLED_FB  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICENABLED ) ; 
        __context__.SourceCodeLine = 908;
        STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICMUTED = (ushort) ( FENLANIXMM.nChannelMicMuted ) ; 
        __context__.SourceCodeLine = 909;
        CHANNEL_MIC_MUTED_FB  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICMUTED ) ; 
        __context__.SourceCodeLine = 911;
        STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICQUEUEENABLED = (ushort) ( FENLANIXMM.nSpeakerQueueEnabled ) ; 
        __context__.SourceCodeLine = 912;
        SPEAKER_QUEUE_ENABLE_FB  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICQUEUEENABLED ) ; 
        }
    
    __context__.SourceCodeLine = 915;
    // Clearing the busy flag lets the next REFRESH run.
    GNREQUESTING = (ushort) ( 0 ) ; 
    
    
		}
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Runs when FENLANIXMM raises UpdatePinCode: it shows the PIN it reports for the active channel
/// and clears the busy flag.
/// </summary>
public void FENLANIX_PIN_CODE ( object __sender__, System.EventArgs  E  )
    {
    MobileManager __thisMan__ = (MobileManager) __sender__;
try
{
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 931;
    
    
    __context__.SourceCodeLine = 935;
    ACTIVE_CHANNEL_PINCODE  .UpdateValue ( FENLANIXMM . sChannelPinCode  ) ; 
    __context__.SourceCodeLine = 936;
    GNREQUESTING = (ushort) ( 0 ) ; 
    
    
		}
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Runs when FENLANIXMM raises UpdateQRCode: it shows the QR link it reports and clears the busy
/// flag.
/// </summary>
public void FENLANIX_QR_CODE ( object __sender__, System.EventArgs  E  )
    {
    MobileManager __thisMan__ = (MobileManager) __sender__;
try
{
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 951;
    
    
    __context__.SourceCodeLine = 955;
    ACTIVE_CHANNEL_QR_CODE  .UpdateValue ( FENLANIXMM . sChannelQRCodeURL  ) ; 
    __context__.SourceCodeLine = 956;
    GNREQUESTING = (ushort) ( 0 ) ; 
    
    
		}
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Runs when FENLANIXMM raises UpdateAudienceMicQueue: it stores the speaker count in the active
/// slot and puts it on AUDIENCE_MIC_SPEAKER_QUEUE.
/// </summary>
public void FENLANIX_AUDIENCE_MIC_QUEUE ( object __sender__, System.EventArgs  E  )
    {
    MobileManager __thisMan__ = (MobileManager) __sender__;
try
{
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 972;
    
    
    __context__.SourceCodeLine = 976;
    // Like the details event, it writes to the slot selected when the event arrives.
    STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICQUEUE = (ushort) ( FENLANIXMM.nSpeakerQueue ) ; 
    __context__.SourceCodeLine = 977;
    AUDIENCE_MIC_SPEAKER_QUEUE  .Value = (ushort) ( STRCHANNELS[ GNACTIVECHANNEL ] . CHANNELMICQUEUE ) ; 
    __context__.SourceCodeLine = 979;
    GNREQUESTING = (ushort) ( 0 ) ; 
    
    
		}
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Runs when FENLANIXMM raises UpdateError: it shows the error text, raises SHOW_ERROR until
/// HIDE_ERROR is pushed, and clears the busy flag so a failed request does not block REFRESH.
/// </summary>
public void FENLANIX_ERROR ( object __sender__, System.EventArgs  E  )
    {
    MobileManager __thisMan__ = (MobileManager) __sender__;
try
{
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    __context__.SourceCodeLine = 996;
    
    
    __context__.SourceCodeLine = 1000;
    ERROR  .UpdateValue ( FENLANIXMM . Error  ) ; 
    __context__.SourceCodeLine = 1001;
    SHOW_ERROR  .Value = (ushort) ( 1 ) ; 
    __context__.SourceCodeLine = 1002;
    GNREQUESTING = (ushort) ( 0 ) ; 
    
    
		}
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Entry point once the module starts: it waits for the platform to finish initialising, clears the
/// busy flag and runs INIT.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try 
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 1016;
        // Parameters and signals are only reliable after this returns, and INIT reads the
        // parameters.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 1017;
        GNREQUESTING = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 1018;
        INIT (  __context__  ) ; 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Builds every cache, signal and parameter object and registers each under its index, then
    /// binds the wait callbacks and input handlers. Capacities set here: GSACTIVESTATION 32
    /// characters, station cache 401 entries, channel cache 5 entries.
    /// </summary>
    public override void LogosSplusInitialize()
        {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // GSIPHOSTNAME holds up to 64 ASCII characters and GSACTIVESTATION up to 32, so a longer
        // station ID does not fit in full.
        GSIPHOSTNAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 64, this );
        GSACTIVESTATION  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        
        // One extra entry on each cache lets code index slots 1 to 400 and 1 to 4 directly; entry
        // 0 is also created, so index 0 is valid.
        STRSTATIONS = new  _STATIONS[ 401 ];
        for( uint i = 0; i < 401; i++ )
            {
            STRSTATIONS [i] = new _STATIONS( this, true );
            STRSTATIONS [i].PopulateCustomAttributeList( false );
            }
        
        STRCHANNELS = new  _CHANNELS[ 5 ];
        for( uint i = 0; i < 5; i++ )
            {
            STRCHANNELS [i] = new _CHANNELS( this, true );
            STRCHANNELS [i].PopulateCustomAttributeList( false );
            }
        
        
        REFRESH = new Crestron.Logos.SplusObjects.DigitalInput( REFRESH__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESH__DigitalInput__, REFRESH );
        
        CHANNEL_ENABLED = new Crestron.Logos.SplusObjects.DigitalInput( CHANNEL_ENABLED__DigitalInput__, this );
        m_DigitalInputList.Add( CHANNEL_ENABLED__DigitalInput__, CHANNEL_ENABLED );
        
        CHANNEL_HIDDEN = new Crestron.Logos.SplusObjects.DigitalInput( CHANNEL_HIDDEN__DigitalInput__, this );
        m_DigitalInputList.Add( CHANNEL_HIDDEN__DigitalInput__, CHANNEL_HIDDEN );
        
        CHANNEL_PINSECURE = new Crestron.Logos.SplusObjects.DigitalInput( CHANNEL_PINSECURE__DigitalInput__, this );
        m_DigitalInputList.Add( CHANNEL_PINSECURE__DigitalInput__, CHANNEL_PINSECURE );
        
        CHANNEL_MIC_MUTED = new Crestron.Logos.SplusObjects.DigitalInput( CHANNEL_MIC_MUTED__DigitalInput__, this );
        m_DigitalInputList.Add( CHANNEL_MIC_MUTED__DigitalInput__, CHANNEL_MIC_MUTED );
        
        REGENERATE_CHANNEL_ACCESS = new Crestron.Logos.SplusObjects.DigitalInput( REGENERATE_CHANNEL_ACCESS__DigitalInput__, this );
        m_DigitalInputList.Add( REGENERATE_CHANNEL_ACCESS__DigitalInput__, REGENERATE_CHANNEL_ACCESS );
        
        CHANGE_CHANNEL_PINCODE = new Crestron.Logos.SplusObjects.DigitalInput( CHANGE_CHANNEL_PINCODE__DigitalInput__, this );
        m_DigitalInputList.Add( CHANGE_CHANNEL_PINCODE__DigitalInput__, CHANGE_CHANNEL_PINCODE );
        
        CHANGE_CHANNEL_NAME = new Crestron.Logos.SplusObjects.DigitalInput( CHANGE_CHANNEL_NAME__DigitalInput__, this );
        m_DigitalInputList.Add( CHANGE_CHANNEL_NAME__DigitalInput__, CHANGE_CHANNEL_NAME );
        
        HIDE_ERROR = new Crestron.Logos.SplusObjects.DigitalInput( HIDE_ERROR__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE_ERROR__DigitalInput__, HIDE_ERROR );
        
        GET_STATION_LIST = new Crestron.Logos.SplusObjects.DigitalInput( GET_STATION_LIST__DigitalInput__, this );
        m_DigitalInputList.Add( GET_STATION_LIST__DigitalInput__, GET_STATION_LIST );
        
        SPEAKER_QUEUE_ENABLE = new Crestron.Logos.SplusObjects.DigitalInput( SPEAKER_QUEUE_ENABLE__DigitalInput__, this );
        m_DigitalInputList.Add( SPEAKER_QUEUE_ENABLE__DigitalInput__, SPEAKER_QUEUE_ENABLE );
        
        SPEAKER_QUEUE_CLEAR = new Crestron.Logos.SplusObjects.DigitalInput( SPEAKER_QUEUE_CLEAR__DigitalInput__, this );
        m_DigitalInputList.Add( SPEAKER_QUEUE_CLEAR__DigitalInput__, SPEAKER_QUEUE_CLEAR );
        
        SPEAKER_QUEUE_NEXT = new Crestron.Logos.SplusObjects.DigitalInput( SPEAKER_QUEUE_NEXT__DigitalInput__, this );
        m_DigitalInputList.Add( SPEAKER_QUEUE_NEXT__DigitalInput__, SPEAKER_QUEUE_NEXT );
        
        // Array signals are one-based: element i+1 gets index base + i, e.g. SELECT_STATION[1] is
        // 13 and SELECT_STATION[400] is 412. The second argument passes the array's base index to
        // each element.
        SELECT_STATION = new InOutArray<DigitalInput>( 400, this );
        for( uint i = 0; i < 400; i++ )
            {
            SELECT_STATION[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_STATION__DigitalInput__ + i, SELECT_STATION__DigitalInput__, this );
            m_DigitalInputList.Add( SELECT_STATION__DigitalInput__ + i, SELECT_STATION[i+1] );
            }
        
        SELECT_CHANNEL = new InOutArray<DigitalInput>( 4, this );
        for( uint i = 0; i < 4; i++ )
            {
            SELECT_CHANNEL[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SELECT_CHANNEL__DigitalInput__ + i, SELECT_CHANNEL__DigitalInput__, this );
            m_DigitalInputList.Add( SELECT_CHANNEL__DigitalInput__ + i, SELECT_CHANNEL[i+1] );
            }
        
        CHANNEL_ENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_ENABLED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_ENABLED_FB__DigitalOutput__, CHANNEL_ENABLED_FB );
        
        CHANNEL_HIDDEN_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_HIDDEN_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_HIDDEN_FB__DigitalOutput__, CHANNEL_HIDDEN_FB );
        
        CHANNEL_STREAMAVAILABLE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_STREAMAVAILABLE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_STREAMAVAILABLE_FB__DigitalOutput__, CHANNEL_STREAMAVAILABLE_FB );
        
        CHANNEL_PINSECURE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_PINSECURE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_PINSECURE_FB__DigitalOutput__, CHANNEL_PINSECURE_FB );
        
        CHANNEL_MIC_ENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_MIC_ENABLED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_MIC_ENABLED_FB__DigitalOutput__, CHANNEL_MIC_ENABLED_FB );
        
        CHANNEL_MIC_MUTED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_MIC_MUTED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_MIC_MUTED_FB__DigitalOutput__, CHANNEL_MIC_MUTED_FB );
        
        CHANNEL_ENABLED_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_ENABLED_SHOW__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_ENABLED_SHOW__DigitalOutput__, CHANNEL_ENABLED_SHOW );
        
        CHANNEL_HIDDEN_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_HIDDEN_SHOW__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_HIDDEN_SHOW__DigitalOutput__, CHANNEL_HIDDEN_SHOW );
        
        CHANNEL_STREAMAVAILABLE_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_STREAMAVAILABLE_SHOW__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_STREAMAVAILABLE_SHOW__DigitalOutput__, CHANNEL_STREAMAVAILABLE_SHOW );
        
        CHANNEL_PINSECURE_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_PINSECURE_SHOW__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_PINSECURE_SHOW__DigitalOutput__, CHANNEL_PINSECURE_SHOW );
        
        CHANNEL_MIC_ENABLED_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_MIC_ENABLED_SHOW__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_MIC_ENABLED_SHOW__DigitalOutput__, CHANNEL_MIC_ENABLED_SHOW );
        
        CHANNEL_MIC_MUTED_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( CHANNEL_MIC_MUTED_SHOW__DigitalOutput__, this );
        m_DigitalOutputList.Add( CHANNEL_MIC_MUTED_SHOW__DigitalOutput__, CHANNEL_MIC_MUTED_SHOW );
        
        AUDIENCE_MIC_QUEUE_SHOW = new Crestron.Logos.SplusObjects.DigitalOutput( AUDIENCE_MIC_QUEUE_SHOW__DigitalOutput__, this );
        m_DigitalOutputList.Add( AUDIENCE_MIC_QUEUE_SHOW__DigitalOutput__, AUDIENCE_MIC_QUEUE_SHOW );
        
        SHOW_ERROR = new Crestron.Logos.SplusObjects.DigitalOutput( SHOW_ERROR__DigitalOutput__, this );
        m_DigitalOutputList.Add( SHOW_ERROR__DigitalOutput__, SHOW_ERROR );
        
        SPEAKER_QUEUE_ENABLE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SPEAKER_QUEUE_ENABLE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SPEAKER_QUEUE_ENABLE_FB__DigitalOutput__, SPEAKER_QUEUE_ENABLE_FB );
        
        // Output arrays follow the same layout: SELECT_STATION_FB[N] has index 14 + N and
        // SELECT_CHANNEL_FB[N] has 414 + N.
        SELECT_STATION_FB = new InOutArray<DigitalOutput>( 400, this );
        for( uint i = 0; i < 400; i++ )
            {
            SELECT_STATION_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SELECT_STATION_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SELECT_STATION_FB__DigitalOutput__ + i, SELECT_STATION_FB[i+1] );
            }
        
        SELECT_CHANNEL_FB = new InOutArray<DigitalOutput>( 4, this );
        for( uint i = 0; i < 4; i++ )
            {
            SELECT_CHANNEL_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SELECT_CHANNEL_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SELECT_CHANNEL_FB__DigitalOutput__ + i, SELECT_CHANNEL_FB[i+1] );
            }
        
        NUMBER_OF_STATIONS = new Crestron.Logos.SplusObjects.AnalogOutput( NUMBER_OF_STATIONS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( NUMBER_OF_STATIONS__AnalogSerialOutput__, NUMBER_OF_STATIONS );
        
        NUMBER_OF_CHANNELS = new Crestron.Logos.SplusObjects.AnalogOutput( NUMBER_OF_CHANNELS__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( NUMBER_OF_CHANNELS__AnalogSerialOutput__, NUMBER_OF_CHANNELS );
        
        ACTIVE_CHANNEL = new Crestron.Logos.SplusObjects.AnalogOutput( ACTIVE_CHANNEL__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( ACTIVE_CHANNEL__AnalogSerialOutput__, ACTIVE_CHANNEL );
        
        AUDIENCE_MIC_SPEAKER_QUEUE = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIENCE_MIC_SPEAKER_QUEUE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AUDIENCE_MIC_SPEAKER_QUEUE__AnalogSerialOutput__, AUDIENCE_MIC_SPEAKER_QUEUE );
        
        // The second constructor argument is the input's capacity in characters: 32 for the name,
        // station and channel inputs and 6 for the PIN input.
        CHANNEL_NEW_NAME = new Crestron.Logos.SplusObjects.StringInput( CHANNEL_NEW_NAME__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( CHANNEL_NEW_NAME__AnalogSerialInput__, CHANNEL_NEW_NAME );
        
        CHANNEL_NEW_PINCODE = new Crestron.Logos.SplusObjects.StringInput( CHANNEL_NEW_PINCODE__AnalogSerialInput__, 6, this );
        m_StringInputList.Add( CHANNEL_NEW_PINCODE__AnalogSerialInput__, CHANNEL_NEW_PINCODE );
        
        SET_STATION = new Crestron.Logos.SplusObjects.StringInput( SET_STATION__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( SET_STATION__AnalogSerialInput__, SET_STATION );
        
        SET_CHANNEL = new Crestron.Logos.SplusObjects.StringInput( SET_CHANNEL__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( SET_CHANNEL__AnalogSerialInput__, SET_CHANNEL );
        
        ACTIVE_CHANNEL_NAME = new Crestron.Logos.SplusObjects.StringOutput( ACTIVE_CHANNEL_NAME__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ACTIVE_CHANNEL_NAME__AnalogSerialOutput__, ACTIVE_CHANNEL_NAME );
        
        ACTIVE_CHANNEL_ID = new Crestron.Logos.SplusObjects.StringOutput( ACTIVE_CHANNEL_ID__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ACTIVE_CHANNEL_ID__AnalogSerialOutput__, ACTIVE_CHANNEL_ID );
        
        ACTIVE_CHANNEL_PINCODE = new Crestron.Logos.SplusObjects.StringOutput( ACTIVE_CHANNEL_PINCODE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ACTIVE_CHANNEL_PINCODE__AnalogSerialOutput__, ACTIVE_CHANNEL_PINCODE );
        
        ACTIVE_CHANNEL_QR_CODE = new Crestron.Logos.SplusObjects.StringOutput( ACTIVE_CHANNEL_QR_CODE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ACTIVE_CHANNEL_QR_CODE__AnalogSerialOutput__, ACTIVE_CHANNEL_QR_CODE );
        
        ERROR = new Crestron.Logos.SplusObjects.StringOutput( ERROR__AnalogSerialOutput__, this );
        m_StringOutputList.Add( ERROR__AnalogSerialOutput__, ERROR );
        
        // STATION_NAME[N] has index 8 + N and CHANNEL_NAME[N] has 408 + N in the analog and serial
        // output list.
        STATION_NAME = new InOutArray<StringOutput>( 400, this );
        for( uint i = 0; i < 400; i++ )
            {
            STATION_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( STATION_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( STATION_NAME__AnalogSerialOutput__ + i, STATION_NAME[i+1] );
            }
        
        CHANNEL_NAME = new InOutArray<StringOutput>( 4, this );
        for( uint i = 0; i < 4; i++ )
            {
            CHANNEL_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( CHANNEL_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( CHANNEL_NAME__AnalogSerialOutput__ + i, CHANNEL_NAME[i+1] );
            }
        
        INTEGRATION_MODE = new Crestron.Logos.SplusObjects.UShortParameter( INTEGRATION_MODE__Parameter__, this );
        m_ParameterList.Add( INTEGRATION_MODE__Parameter__, INTEGRATION_MODE );
        
        IP_HOSTNAME = new Crestron.Logos.SplusObjects.StringParameter( IP_HOSTNAME__Parameter__, this );
        m_ParameterList.Add( IP_HOSTNAME__Parameter__, IP_HOSTNAME );
        
        API_TOKEN = new Crestron.Logos.SplusObjects.StringParameter( API_TOKEN__Parameter__, this );
        m_ParameterList.Add( API_TOKEN__Parameter__, API_TOKEN );
        
        API_VERSION = new Crestron.Logos.SplusObjects.StringParameter( API_VERSION__Parameter__, this );
        m_ParameterList.Add( API_VERSION__Parameter__, API_VERSION );
        
        AUTHENTICATION = new Crestron.Logos.SplusObjects.StringParameter( AUTHENTICATION__Parameter__, this );
        m_ParameterList.Add( AUTHENTICATION__Parameter__, AUTHENTICATION );
        
        USERNAME = new Crestron.Logos.SplusObjects.StringParameter( USERNAME__Parameter__, this );
        m_ParameterList.Add( USERNAME__Parameter__, USERNAME );
        
        PASSWORD = new Crestron.Logos.SplusObjects.StringParameter( PASSWORD__Parameter__, this );
        m_ParameterList.Add( PASSWORD__Parameter__, PASSWORD );
        
        QRCODEID = new Crestron.Logos.SplusObjects.StringParameter( QRCODEID__Parameter__, this );
        m_ParameterList.Add( QRCODEID__Parameter__, QRCODEID );
        
        VC4_ROOMID = new Crestron.Logos.SplusObjects.StringParameter( VC4_ROOMID__Parameter__, this );
        m_ParameterList.Add( VC4_ROOMID__Parameter__, VC4_ROOMID );
        
        // Each delegate must exist before a handler calls CreateWait with it; they are built
        // before the input handlers are attached.
        __SPLS_TMPVAR__WAITLABEL_0___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_2___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_2___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_3___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_3___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_4___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_4___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_5___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_5___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_6___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_6___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_7___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_7___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_8___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_8___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_9___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_9___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_10___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_10___CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_11___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_11___CallbackFn );
        
        
        // Only rising edges are handled; every element of an array input shares one handler, which
        // reads the element number from the event.
        REFRESH.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESH_OnPush_0, false ) );
        GET_STATION_LIST.OnDigitalPush.Add( new InputChangeHandlerWrapper( GET_STATION_LIST_OnPush_1, false ) );
        for( uint i = 0; i < 400; i++ )
            SELECT_STATION[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_STATION_OnPush_2, false ) );
            
        // Serial handlers fire on every change of the string, so each new value on SET_STATION or
        // SET_CHANNEL starts a new selection and request.
        SET_STATION.OnSerialChange.Add( new InputChangeHandlerWrapper( SET_STATION_OnChange_3, false ) );
        for( uint i = 0; i < 4; i++ )
            SELECT_CHANNEL[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_CHANNEL_OnPush_4, false ) );
            
        SET_CHANNEL.OnSerialChange.Add( new InputChangeHandlerWrapper( SET_CHANNEL_OnChange_5, false ) );
        CHANGE_CHANNEL_NAME.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANGE_CHANNEL_NAME_OnPush_6, false ) );
        CHANNEL_ENABLED.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANNEL_ENABLED_OnPush_7, false ) );
        CHANNEL_HIDDEN.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANNEL_HIDDEN_OnPush_8, false ) );
        CHANNEL_PINSECURE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANNEL_PINSECURE_OnPush_9, false ) );
        CHANGE_CHANNEL_PINCODE.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANGE_CHANNEL_PINCODE_OnPush_10, false ) );
        CHANNEL_MIC_MUTED.OnDigitalPush.Add( new InputChangeHandlerWrapper( CHANNEL_MIC_MUTED_OnPush_11, false ) );
        SPEAKER_QUEUE_ENABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( SPEAKER_QUEUE_ENABLE_OnPush_12, false ) );
        SPEAKER_QUEUE_CLEAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( SPEAKER_QUEUE_CLEAR_OnPush_13, false ) );
        SPEAKER_QUEUE_NEXT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SPEAKER_QUEUE_NEXT_OnPush_14, false ) );
        REGENERATE_CHANNEL_ACCESS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REGENERATE_CHANNEL_ACCESS_OnPush_15, false ) );
        HIDE_ERROR.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_ERROR_OnPush_16, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        }
        
    /// <summary>
    /// Creates the MobileManager that INIT later subscribes to and starts.
    /// </summary>
    public override void LogosSimplSharpInitialize()
        {
        FENLANIXMM  = new MobileConnect.MobileManager();
        
        }
        
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the SplusObject base.
    /// </summary>
    public UserModuleClass_MOBILE_MANAGER ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, as an integer result for SIMPL+ style code.
    /// </summary>
    public int IsNull(object obj)
    {
    	return (obj == null) ? 1 : 0;
    }
    
    
    /// <summary>
    /// Structure for values kept in NVRAM; it declares no fields, so nothing is stored.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
        
    }
    
    /// <summary>
    /// Wraps CEvent so each bool result comes back as 1 or 0; Wait takes a timeout in milliseconds.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex in the same way, with WaitForMutex returning 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
 }

}
