/*
 * Wraps a station's HTTPS REST API under /public/api/<version>/stations for a Crestron control
 * program, covering stations, channels, pins, QR codes and the audience-mic speaker queue. Init
 * has to run first, since every URL, the token, the version switches and the status-code table
 * come from it. Each request method builds a fresh HttpsClient and request, dispatches and waits
 * for the reply, then copies results into public fields and raises an event so the caller can read
 * those fields. Any failure puts text into Error and raises UpdateError. Lists are fetched whole,
 * then read one entry at a time by position, while GetChannelDetails chains the speaker-count,
 * pin, channel-ID and QR-code requests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Crestron.SimplSharp;
using Crestron.SimplSharp.Net.Https;
using Crestron.SimplSharp.CrestronIO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MobileConnect
{
    /// <summary>
    /// One instance holds the connection settings and the latest results. The public fields are its
    /// output, and the caller reads them after the matching Update event fires or after a call that
    /// raises no event returns.
    /// </summary>
    public class MobileManager
    {
        /// <summary>
        /// Folder name under the Html directory where the QR image is saved, and the same segment
        /// in its URL. The value "1" holds until Init replaces it.
        /// </summary>
        string gsQRCodeID = "1";
        /// <summary>
        /// An empty or null value selects the local-processor file path and URL forms in GetQRCode.
        /// Any other value selects the Html folder and the /VirtualControl/Rooms/&lt;room&gt; URL
        /// form.
        /// </summary>
        string gsVC4RoomID = "";

        /// <summary>
        /// Each event is raised with new EventArgs and carries no data, so the handler reads the
        /// public fields set just before it. Raising an event with no subscriber throws
        /// NullReferenceException, so handlers should be attached before any request is made.
        /// </summary>
        public event EventHandler UpdateStationList;
        public event EventHandler UpdateChannelList;
        public event EventHandler UpdateChannelDetails;
        public event EventHandler UpdatePinCode;
        public event EventHandler UpdateQRCode;
        public event EventHandler UpdateAudienceMicQueue;
        /// <summary>
        /// Raised after Error is set, both for replies other than the expected 200 and for any
        /// exception caught in a request method.
        /// </summary>
        public event EventHandler UpdateError;

        /// <summary>
        /// Replaced as a whole by each successful GetStations. GetStationItem reads it by
        /// zero-based position.
        /// </summary>
        List<StationData> Stations = new List<StationData>();

        /// <summary>
        /// Shape of one element of the JSON array returned by the stations endpoint. Only name and
        /// serialNumber are mapped, and Json.NET by default ignores any other properties in the
        /// reply.
        /// </summary>
        class StationData
        {
            [JsonProperty("name")]
            public string Name { get; set; }
            /// <summary>
            /// Copied to sStationListID. The per-station methods insert their SerialNumber argument
            /// into the URL right after /stations/.
            /// </summary>
            [JsonProperty("serialNumber")]
            public string SerialNumber { get; set; }
        }

        /// <summary>
        /// Replaced as a whole by each successful GetChannels and read by position through
        /// GetChannelItem.
        /// </summary>
        List<ChannelData> Channels = new List<ChannelData>();

        /// <summary>
        /// Element of the channels array. Index is kept as text, which fits the string ChannelIndex
        /// parameters that the channel methods insert after /channels/ in their URLs.
        /// </summary>
        class ChannelData
        {
            [JsonProperty("name")]
            public string Name { get; set; }
            [JsonProperty("index")]
            public string Index { get; set; }
        }

        /// <summary>
        /// Scratch JSON object shared by the parsing methods and the Change methods, and nested
        /// calls overwrite it. For this reason GetChannelDetails reads every key it needs before it
        /// calls GetPinCode, which replaces this object.
        /// </summary>
        JObject jObj;

        /// <summary>
        /// Holds the last failure text, either "&lt;code&gt; &lt;reason&gt;" from StatusCodes or an
        /// exception message. No method here resets it on success, so it can still hold an old
        /// failure after a call succeeds.
        /// </summary>
        public string Error = null;

        /// <summary>
        /// Set by GetChannelID only when the reply has a channelId key. Otherwise it keeps its
        /// previous value.
        /// </summary>
        public string sChannelID = "";

        /// <summary>
        /// Filled by CreateCodeDict. Looking up a code that isn't listed, such as 499, throws
        /// KeyNotFoundException, and because every lookup sits inside a try, the catch then puts
        /// that exception's message into Error instead of the reason text.
        /// </summary>
        Dictionary<int, string> StatusCodes = new Dictionary<int, string>();       

        // web request
        public string gsIPAddress = null;
        /// <summary>
        /// Sent unchanged after "Basic " in every Authorization header. Nothing in this class
        /// encodes it, so it must already be in the form the server expects.
        /// </summary>
        string gsAPIToken = null;
        /// <summary>
        /// Used as the path segment after /public/api/ and as a switch for JSON keys. "v2.0" skips
        /// the audience-mic fields and the channel-ID call, "v3.0" uses
        /// useQueue/active/speakerMuted, and any other value uses enabled/muted.
        /// </summary>
        string gsAPIVersion = null;
        /// <summary>
        /// "SSL_ON" or "SSL_OFF" selects the QR code URL form in GetQRCode. Any other value builds
        /// the same URLs as "SSL_OFF".
        /// </summary>
        string gsAuthentication = null;
        /// <summary>
        /// The username and password are used only in the SSL_ON URL without a room, where they
        /// appear before the host as user:password@.
        /// </summary>
        string gsUsername = null;
        string gsPassword = null;
        /// <summary>
        /// True only when Init receives integrationMode 1. It decides whether GetChannelDetails
        /// also calls GetChannelID.
        /// </summary>
        bool gnIntMode = false;

        // station list
        public short nNumberofStations;
        /// <summary>
        /// These two hold the entry chosen by the last GetStationItem call. No request updates
        /// them.
        /// </summary>
        public string sStationListName;
        public string sStationListID;

        // channel list
        public short nNumberofChannels;
        /// <summary>
        /// These two hold the entry chosen by the last GetChannelItem call.
        /// </summary>
        public string sChannelListName;
        public string sChannelListIndex;

        //connection status
        public string sConnectionState;
        /// <summary>
        /// 1 only when connectionState is exactly "Connected", which is a case-sensitive
        /// comparison. Any other string gives 0. Both fields keep their old values when the reply
        /// lacks the key.
        /// </summary>
        public short nConnectionState;

        // channel details
        public string sChannelName;
        /// <summary>
        /// The flags below are 0/1 shorts converted from JSON booleans. Each keeps its previous
        /// value when its key is missing from a reply, so values from one channel can remain after
        /// a read of another channel.
        /// </summary>
        public short nChannelIndex;
        public short nChannelEnabled;
        public short nChannelHidden;
        public short nChannelStreamAvailable;
        public short nChannelPinSecure;
        public short nChannelMicEnabled;
        public short nChannelMicMuted;
        /// <summary>
        /// Filled only by GetPinCode, which GetChannelDetails calls when nChannelPinSecure is 1.
        /// </summary>
        public string sChannelPinCode;
        /// <summary>
        /// URL of the saved QR image on this processor, rebuilt by each successful GetQRCode.
        /// </summary>
        public string sChannelQRCodeURL;
        /// <summary>
        /// Set from audienceMic.useQueue only when the version is "v3.0". nSpeakerQueue holds the
        /// count returned by GetNumberOfSpeakers.
        /// </summary>
        public short nSpeakerQueueEnabled;
        public short nSpeakerQueue;

        /// <summary>
        /// Replaced by each request method and disposed in that call's finally block.
        /// GetChannelDetails uses a local client instead.
        /// </summary>
        HttpsClient SennHTTPSClient;
        /// <summary>
        /// Also replaced on each call. Nested calls from GetChannelDetails replace it only after
        /// its own Dispatch has returned, so its request isn't affected.
        /// </summary>
        HttpsClientRequest SennHTTPSRequest;

        // Dictionary for the HTTPS Response Codes to pull human readable Code String
        public void CreateCodeDict()
        {
            // Uses Add, so a second call on the same instance throws ArgumentException for the
            // duplicate key. Init therefore should run only once per instance.
            StatusCodes.Add(100, "Continue");
            StatusCodes.Add(101, "Switching protocols");
            StatusCodes.Add(102, "Processing");
            StatusCodes.Add(103, "Early Hints");
            StatusCodes.Add(200, "OK");
            StatusCodes.Add(201, "Created");
            StatusCodes.Add(202, "Accepted");
            StatusCodes.Add(203, "Non-Authoritative Information");
            StatusCodes.Add(204, "No Content");
            StatusCodes.Add(205, "Reset Content");
            StatusCodes.Add(206, "Partial Content");
            StatusCodes.Add(207, "Multi-Status");
            StatusCodes.Add(208, "Already Reported");
            StatusCodes.Add(226, "IM Used");
            StatusCodes.Add(300, "Multiple Choices");
            StatusCodes.Add(301, "Moved Permanently");
            StatusCodes.Add(302, "Found");
            StatusCodes.Add(303, "See Other");
            StatusCodes.Add(304, "Not Modified");
            StatusCodes.Add(305, "Use Proxy");
            StatusCodes.Add(306, "Switch Proxy");
            StatusCodes.Add(307, "Temporary Redirect");
            StatusCodes.Add(308, "Permanent Redirect");
            StatusCodes.Add(400, "Bad Request");
            StatusCodes.Add(401, "Unauthorized");
            StatusCodes.Add(402, "Payment Required");
            StatusCodes.Add(403, "Forbidden");
            StatusCodes.Add(404, "Not Found");
            StatusCodes.Add(405, "Method Not Allowed");
            StatusCodes.Add(406, "Not Acceptable");
            StatusCodes.Add(407, "Proxy Authentication Required");
            StatusCodes.Add(408, "Request Timeout");
            StatusCodes.Add(409, "Conflict");
            StatusCodes.Add(410, "Gone");
            StatusCodes.Add(411, "Length Required");
            StatusCodes.Add(412, "Precondition Failed");
            StatusCodes.Add(413, "Payload Too Large");
            StatusCodes.Add(414, "URI Too Long");
            StatusCodes.Add(415, "Unsupported Media Type");
            StatusCodes.Add(416, "Range Not Satisfiable");
            StatusCodes.Add(417, "Expectation Failed");
            StatusCodes.Add(418, "Im a Teapot");
            StatusCodes.Add(421, "Misdirected Request");
            StatusCodes.Add(422, "Unprocessable Entity");
            StatusCodes.Add(423, "Locked");
            StatusCodes.Add(424, "Failed Dependency");
            StatusCodes.Add(425, "Too Early");
            StatusCodes.Add(426, "Upgrade Required");
            StatusCodes.Add(428, "Precondition Required");
            StatusCodes.Add(429, "Too Many Requests");
            StatusCodes.Add(431, "Request Header Fields Too Large");
            StatusCodes.Add(451, "Unavailable For Legal Reasons");
            StatusCodes.Add(500, "Internal Server Error");
            StatusCodes.Add(501, "Not Implemented");
            StatusCodes.Add(502, "Bad Gateway");
            StatusCodes.Add(503, "Service Unavailable");
            StatusCodes.Add(504, "Gateway Timeout");
            StatusCodes.Add(505, "HTTP Version Not Supported");
            StatusCodes.Add(506, "Variant Also Negotiates");
            StatusCodes.Add(507, "Insufficient Storage");
            StatusCodes.Add(508, "Loop Detected");
            StatusCodes.Add(510, "Not Extended");
            StatusCodes.Add(511, "Network Authentication Required");
        }

        public void Init(string sIPAddress, string sAPIToken, string sAPIVersion, string sAuthentication, string sUsername, string sPassword, string sQRCodeID, string sVC4RoomName, short integrationMode)
        {
            gsIPAddress = sIPAddress;
            gsAPIToken = sAPIToken;
            gsAPIVersion = sAPIVersion;
            gsAuthentication = sAuthentication;
            gsUsername = sUsername;
            gsPassword = sPassword;
            gsQRCodeID = sQRCodeID;
            gsVC4RoomID = sVC4RoomName;
            // Only the value 1 turns integration mode on; 0, 2 or any other value leaves it off.
            if (integrationMode == 1)
            {
                gnIntMode = true;
            }
            else
            {
                gnIntMode = false;
            }
            // Filled here so that the error paths in every request method can look up reason text.
            CreateCodeDict();
        }

        /// <summary>
        /// Returns the current IP address of the processor's LAN adapter as text. GetQRCode puts it
        /// into the URL of the saved image.
        /// </summary>
        public string GetLocalIPAddress()
        {
            return CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_CURRENT_IP_ADDRESS, CrestronEthernetHelper.GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType.EthernetLANAdapter));
        }

        /// <summary>
        /// Fetches the full station list, replaces Stations, sets nNumberofStations and raises
        /// UpdateStationList. The caller then reads entries with GetStationItem(0) through
        /// GetStationItem(count - 1).
        /// </summary>
        public void GetStations()
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            // With both checks on, the device certificate has to validate and match the host in
            // gsIPAddress, or the request fails and is reported through UpdateError.
            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{1}/stations", gsIPAddress, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            // Every request in this class authenticates the same way, with the stored token and no
            // username or password.
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                // Dispatch blocks until the reply arrives, so the calling thread waits for the
                // whole round trip.
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    // The JSON array is turned into a list in reply order. Malformed JSON throws
                    // before the assignment, so the previous Stations list and count stay in
                    // place.
                    Stations = JsonConvert.DeserializeObject<List<StationData>>(SennHTTPSTxResponse.ContentString);
                    // The count is copied here because the caller sees only public fields, not the
                    // private list.
                    nNumberofStations = (short)Stations.Count;
                    
                    // Raised only after both the list and the count are updated, so the handler
                    // can index safely.
                    UpdateStationList(this, new EventArgs());
                }
                else
                {
                    // For a 404 reply, Error becomes "404 Not Found".
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception ee)
            {
                CrestronConsole.PrintLine("Senn GetStations Parse Exception: {0}\n", ee.Message);
                Error = ee.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// Copies one cached entry into sStationListName and sStationListID without making a
        /// request. ItemNumber is zero-based and must be below nNumberofStations, otherwise list
        /// indexing throws ArgumentOutOfRangeException, which this method doesn't catch.
        /// </summary>
        public void GetStationItem(UInt16 ItemNumber)
        {
            sStationListName = Stations[ItemNumber].Name;
            sStationListID = Stations[ItemNumber].SerialNumber;
        }

        /// <summary>
        /// Requests .../stations/{serial}/connectionState and updates sConnectionState and
        /// nConnectionState. Unlike the other getters, it raises no event on success, so the caller
        /// reads the fields after the call returns.
        /// </summary>
        public void GetConnectionState(string SerialNumber)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            // The placeholders are numbered out of argument order: {2} is the version and {1} is
            // the serial number.
            string url = String.Format("{0}/public/api/{2}/stations/{1}/connectionState", gsIPAddress, SerialNumber, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    jObj = JObject.Parse(SennHTTPSTxResponse.ContentString);

                    if (jObj != null)
                    {
                        // A reply without connectionState changes nothing and raises nothing.
                        if (jObj["connectionState"] != null)
                        {
                            sConnectionState = (string)jObj["connectionState"];
                            if (sConnectionState == "Connected")
                            {
                                nConnectionState = 1;
                            }
                            else
                            {
                                nConnectionState = 0;
                            }
                        }
                    }
                }
                else
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn GetConnectionState Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// Fetches all channels of one station, replaces Channels, sets nNumberofChannels and
        /// raises UpdateChannelList. Entries are then read with GetChannelItem.
        /// </summary>
        public void GetChannels(string SerialNumber)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{2}/stations/{1}/channels", gsIPAddress, SerialNumber, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    // Malformed JSON throws here before the assignment, so the previous channel
                    // list and count stay in place.
                    Channels = JsonConvert.DeserializeObject<List<ChannelData>>(SennHTTPSTxResponse.ContentString);
                    nNumberofChannels = (short)Channels.Count;
                    
                    UpdateChannelList(this, new EventArgs());
                }
                else
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception ee)
            {
                CrestronConsole.PrintLine("Senn GetChannels Parse Exception: {0}\n", ee.Message);
                Error = ee.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// Copies one cached channel into sChannelListName and sChannelListIndex. ItemNumber is
        /// zero-based and must be below nNumberofChannels, otherwise ArgumentOutOfRangeException
        /// escapes this method.
        /// </summary>
        public void GetChannelItem(UInt16 ItemNumber)
        {
            sChannelListName = Channels[ItemNumber].Name;
            sChannelListIndex = Channels[ItemNumber].Index;
        }

        /// <summary>
        /// Reads one channel and fills the channel-detail fields. It then chains more requests: the
        /// speaker count when the queue is on under "v3.0", the pin when the channel is
        /// pin-secured, the channel ID in integration mode for versions other than "v2.0", and
        /// always the QR code, before it raises UpdateChannelDetails.
        /// </summary>
        public void GetChannelDetails(string SerialNumber, string ChannelIndex)
        {
            // A client of its own: the pin, ID, QR code and speaker calls below replace the shared one.
            HttpsClient SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            // {1} is the serial number, {2} is the channel index and {3} is the version.
            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    jObj = JObject.Parse(SennHTTPSTxResponse.ContentString);

                    if (jObj != null)
                    {
                        // With "v2.0" no audience-mic field is read. With "v3.0" the keys
                        // useQueue, active and speakerMuted are read. With any other version, such
                        // as "v4.0", the else branch reads enabled and muted instead.
                        if (gsAPIVersion != "v2.0")
                        {
                            if (gsAPIVersion == "v3.0")
                            {
                                if (jObj["audienceMic"] != null)
                                {
                                    if (jObj["audienceMic"]["useQueue"] != null)
                                    {
                                        // The (bool) cast throws if the value isn't a JSON
                                        // boolean. That exception skips every later field and
                                        // every chained call and goes to the catch.
                                        nSpeakerQueueEnabled = Convert.ToInt16((bool)jObj["audienceMic"]["useQueue"]);
                                        if (nSpeakerQueueEnabled == 1)
                                        {
                                            // Runs in the middle of parsing. It uses the shared
                                            // client and request fields but not jObj, so the reads
                                            // below still see this channel's reply.
                                            GetNumberOfSpeakers(SerialNumber, ChannelIndex);
                                        }
                                    }
                                    if (jObj["audienceMic"]["active"] != null)
                                    {
                                        nChannelMicEnabled = Convert.ToInt16((bool)jObj["audienceMic"]["active"]);
                                    }
                                    if (jObj["audienceMic"]["speakerMuted"] != null)
                                    {
                                        nChannelMicMuted = Convert.ToInt16((bool)jObj["audienceMic"]["speakerMuted"]);
                                    }
                                }
                            }
                            else
                            {
                                if (jObj["audienceMic"] != null)
                                {
                                    if (jObj["audienceMic"]["enabled"] != null)
                                    {
                                        nChannelMicEnabled = Convert.ToInt16((bool)jObj["audienceMic"]["enabled"]);
                                    }
                                    if (jObj["audienceMic"]["muted"] != null)
                                    {
                                        nChannelMicMuted = Convert.ToInt16((bool)jObj["audienceMic"]["muted"]);
                                    }
                                }
                            }
                        }

                        // These keys are read for every version. Each absent key leaves its field
                        // unchanged.
                        if (jObj["enabled"] != null)
                        {
                            nChannelEnabled = Convert.ToInt16((bool)jObj["enabled"]);
                        }
                        if (jObj["hidden"] != null)
                        {
                            nChannelHidden = Convert.ToInt16((bool)jObj["hidden"]);
                        }
                        if (jObj["index"] != null)
                        {
                            // The (int) cast followed by Convert.ToInt16 throws OverflowException
                            // for an index above 32767.
                            nChannelIndex = Convert.ToInt16((int)jObj["index"]);
                        }
                        if (jObj["name"] != null)
                        {
                            sChannelName = (string)jObj["name"];
                        }
                        if (jObj["pinSecured"] != null)
                        {
                            nChannelPinSecure = Convert.ToInt16((bool)jObj["pinSecured"]);
                        }
                        if (jObj["streamAvailable"] != null)
                        {
                            nChannelStreamAvailable = Convert.ToInt16((bool)jObj["streamAvailable"]);
                        }
                        // Tests the field rather than the reply. If pinSecured was absent, the
                        // value left by an earlier call decides whether the pin is fetched.
                        if (nChannelPinSecure == 1)
                        {
                            // GetPinCode replaces jObj, so every read of this channel's reply has
                            // to stay above this line.
                            GetPinCode(SerialNumber, ChannelIndex);
                        }
                        if(gsAPIVersion != "v2.0" && gnIntMode)
                        {
                            // GetChannelID raises UpdateChannelDetails itself, so in this case
                            // listeners receive that event twice for one call.
                            GetChannelID(SerialNumber, ChannelIndex);
                        }
                        // The QR code is fetched on every successful details read, whatever the
                        // pin or mode settings are.
                        GetQRCode(SerialNumber, ChannelIndex);
                        UpdateChannelDetails(this, new EventArgs());
                    }

                }
                else
                {
                    // A failed details read runs none of the chained requests.
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn GetChannelDetails Parse Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// Sends a partial JSON object as a PUT to the channel URL, and only the keys present are
        /// sent. For example, ChangeChannelName with "X" sends {"name":"X"}. Success raises no
        /// event, so the detail fields stay as they were until GetChannelDetails runs again.
        /// </summary>
        void PutChannelDetails(string SerialNumber, string ChannelIndex, JObject jObj)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Put;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);
            // The parameter jObj hides the shared field of the same name, so this sends exactly
            // the object passed in.
            SennHTTPSRequest.ContentString = JsonConvert.SerializeObject(jObj);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                // Only 200 counts as success. A 204 reply, for example, is reported through
                // UpdateError as "204 No Content".
                if (SennHTTPSTxResponse.Code != 200)
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn PutChannelDetails Parse Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        public void ChangeChannelName(string SerialNumber, string ChannelIndex, string Name)
        {
            // Builds the single-key body for the PUT and stores it in the shared jObj.
            jObj = new JObject();
            jObj["name"] = Name;
            PutChannelDetails(SerialNumber, ChannelIndex, jObj);
        }

        public void ChangeChannelEnabledState(string SerialNumber, string ChannelIndex, UInt16 state)
        {
            jObj = new JObject();
            // Only state 1 sends true; 0, 2 or any other value sends false.
            if (state == 1)
            {
                jObj["enabled"] = true;
            }
            else
            {
                jObj["enabled"] = false;
            }
            PutChannelDetails(SerialNumber, ChannelIndex, jObj);
        }

        public void ChangeChannelHiddenState(string SerialNumber, string ChannelIndex, UInt16 state)
        {
            jObj = new JObject();
            // Same mapping as the enabled state: only 1 sends true.
            if (state == 1)
            {
                jObj["hidden"] = true;
            }
            else
            {
                jObj["hidden"] = false;
            }
            PutChannelDetails(SerialNumber, ChannelIndex, jObj);
        }

        public void ChangeChannelPinSecureState(string SerialNumber, string ChannelIndex, UInt16 state)
        {
            jObj = new JObject();
            // Only 1 sends true. Changing this flag affects whether the next GetChannelDetails
            // fetches the pin.
            if (state == 1)
            {
                jObj["pinSecured"] = true;
            }
            else
            {
                jObj["pinSecured"] = false;
            }
            PutChannelDetails(SerialNumber, ChannelIndex, jObj);
        }

        public void ChangeChannelMicMuteState(string SerialNumber, string ChannelIndex, UInt16 state)
        {
            // The key choice matches the reads in GetChannelDetails: "v3.0" uses speakerMuted, and
            // every other version, including "v2.0", uses muted. For example, state 1 under "v3.0"
            // sends {"audienceMic":{"speakerMuted":true}}.
            if(gsAPIVersion == "v3.0")
            {
                if (state == 1)
                {
                    jObj = JObject.Parse("{\"audienceMic\": {\"speakerMuted\":true}}");
                }
                else
                {
                    jObj = JObject.Parse("{\"audienceMic\": {\"speakerMuted\":false}}");
                }
            }
            else
            {
                if (state == 1)
                {
                    jObj = JObject.Parse("{\"audienceMic\": {\"muted\":true}}");
                }
                else
                {
                    jObj = JObject.Parse("{\"audienceMic\": {\"muted\":false}}");
                }
            }
            PutChannelDetails(SerialNumber, ChannelIndex, jObj);
        }

        public void ChangeChannelMicQueue(string SerialNumber, string ChannelIndex, UInt16 state)
        {
            // useQueue is sent whatever the version is, and only state 1 sends true.
            if (state == 1)
            {
                jObj = JObject.Parse("{\"audienceMic\": {\"useQueue\":true}}");
            }
            else
            {
                jObj = JObject.Parse("{\"audienceMic\": {\"useQueue\":false}}");
            }
            PutChannelDetails(SerialNumber, ChannelIndex, jObj);
        }

        /// <summary>
        /// POSTs an empty JSON body "{}" to the same /access URL that GetChannelID reads. Success
        /// raises no event, so sChannelID changes only on a later GetChannelID.
        /// </summary>
        public void PostRegenerageChannelAccess(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/access", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Post;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);
            // An empty JObject serializes to "{}", so the request carries a JSON body rather than
            // no body.
            SennHTTPSRequest.ContentString = JsonConvert.SerializeObject(new JObject());

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code != 200)
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn PostRegenerageChannelAccess Parse Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// GETs the channel's /access resource and stores channelId in sChannelID, then raises
        /// UpdateChannelDetails.
        /// </summary>
        public void GetChannelID(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/access", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    jObj = JObject.Parse(SennHTTPSTxResponse.ContentString);

                    if (jObj != null)
                    {
                        if (jObj["channelId"] != null)
                        {
                            sChannelID = (string)jObj["channelId"];
                        }
                    }
                    // Raised even when channelId is absent, in which case sChannelID keeps its old
                    // value.
                    UpdateChannelDetails(this, new EventArgs());
                }
                else
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn GetChannelID Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// GETs the channel's /security/pin resource, stores pinCode in sChannelPinCode and raises
        /// UpdatePinCode.
        /// </summary>
        public void GetPinCode(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/security/pin", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    jObj = JObject.Parse(SennHTTPSTxResponse.ContentString);

                    if (jObj != null)
                    {
                        if (jObj["pinCode"] != null)
                        {
                            sChannelPinCode = (string)jObj["pinCode"];
                        }
                    }
                    // Raised even when pinCode is absent, in which case the previous pin text
                    // stays.
                    UpdatePinCode(this, new EventArgs());
                }
                else
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn GetPinCode Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// PUTs a new pin to the same /security/pin URL that GetPinCode and DelPinCode use. Success
        /// raises no event, so the stored pin text is refreshed only by a later GetPinCode.
        /// </summary>
        public void PutPinCode(string SerialNumber, string ChannelIndex, string NewPin)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/security/pin", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Put;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                jObj = new JObject();
                // Exactly six characters are sent as given; any other length sends null. For
                // example, "1234" sends {"pinCode":null} and "123456" sends {"pinCode":"123456"}.
                // Only the length is checked, not the characters. A null NewPin throws here,
                // inside the try, and is reported through UpdateError.
                if (NewPin.Length == 6)
                {
                    jObj["pinCode"] = NewPin;
                }
                else
                {
                    jObj["pinCode"] = null;
                }
                SennHTTPSRequest.ContentString = JsonConvert.SerializeObject(jObj);
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code != 200)
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn PutPinCode Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// Sends a DELETE to the pin URL with no body. Success raises no event and leaves
        /// sChannelPinCode unchanged.
        /// </summary>
        public void DelPinCode(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/security/pin", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Delete;
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "application/json");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code != 200)
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn DelPinCode Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// Downloads the channel's QR code PNG, writes it under the application root, builds
        /// sChannelQRCodeURL for that file and raises UpdateQRCode. FileMode.Create overwrites the
        /// file on every call, so all channels share one image per gsQRCodeID.
        /// </summary>
        public void GetQRCode(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/access/qrcode.png", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            // The image is requested with the same token header as the JSON calls.
            SennHTTPSRequest.Header.SetHeaderValue("Content-Type", "image/png");
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    // The response bytes are wrapped in a stream so that they can be copied
                    // straight into the file.
                    using (Crestron.SimplSharp.CrestronIO.MemoryStream memoryStream = new Crestron.SimplSharp.CrestronIO.MemoryStream(SennHTTPSTxResponse.ContentBytes))
                    {
                        string qrCodePath = "";
                        // A room name selects the "Html" folder, and no room name selects "HTML".
                        // The two paths differ in case only.
                        if ((gsVC4RoomID != "") && (gsVC4RoomID != null))
                        {
                            qrCodePath = Crestron.SimplSharp.CrestronIO.Directory.GetApplicationRootDirectory() + "\\Html\\" + gsQRCodeID + "\\QRCode.png";
                        }
                        else
                        {
                            qrCodePath = Crestron.SimplSharp.CrestronIO.Directory.GetApplicationRootDirectory() + "\\HTML\\" + gsQRCodeID + "\\QRCode.png";
                        }
                        // Create replaces any existing file. A missing folder makes this throw,
                        // which goes to the catch before any URL is built or event raised.
                        using (Crestron.SimplSharp.CrestronIO.FileStream fileStream = new Crestron.SimplSharp.CrestronIO.FileStream(qrCodePath, Crestron.SimplSharp.CrestronIO.FileMode.Create))
                        {
                            memoryStream.WriteTo(fileStream);
                        }
                    }
                    if (gsAuthentication == "SSL_ON")
                    {
                        if ((gsVC4RoomID != "") && (gsVC4RoomID != null))
                        {
                            sChannelQRCodeURL = "http://" + GetLocalIPAddress() + "/VirtualControl/Rooms/" + gsVC4RoomID + "/Html/" + gsQRCodeID + "/QRCode.png";
                        }
                        else
                        {
                            // Without a room under SSL_ON, the URL uses https, embeds
                            // user:password@ before the IP, and uses the application root
                            // directory text as the URL path before "/<QR ID>/QRCode.png".
                            sChannelQRCodeURL = "https://" + gsUsername + ":" + gsPassword + "@" + GetLocalIPAddress() + Crestron.SimplSharp.CrestronIO.Directory.GetApplicationRootDirectory() + "/" + gsQRCodeID + "/QRCode.png";
                        }
                    }
                    else if (gsAuthentication == "SSL_OFF")
                    {
                        if ((gsVC4RoomID != "") && (gsVC4RoomID != null))
                        {
                            sChannelQRCodeURL = "http://" + GetLocalIPAddress() + "/VirtualControl/Rooms/" + gsVC4RoomID + "/Html/" + gsQRCodeID + "/QRCode.png";
                        }
                        else
                        {
                            // Without a room, the plain-http form also uses the application root
                            // directory text as the URL path.
                            sChannelQRCodeURL = "http://" + GetLocalIPAddress() + Crestron.SimplSharp.CrestronIO.Directory.GetApplicationRootDirectory() + "/" + gsQRCodeID + "/QRCode.png";
                        }
                    }
                    else
                    {
                        // Any authentication value other than "SSL_ON" or "SSL_OFF" gives the same
                        // URLs as "SSL_OFF".
                        if ((gsVC4RoomID != "") && (gsVC4RoomID != null))
                        {
                            sChannelQRCodeURL = "http://" + GetLocalIPAddress() + "/VirtualControl/Rooms/" + gsVC4RoomID + "/Html/" + gsQRCodeID + "/QRCode.png";
                        }
                        else
                        {
                            sChannelQRCodeURL = "http://" + GetLocalIPAddress() + Crestron.SimplSharp.CrestronIO.Directory.GetApplicationRootDirectory() + "/" + gsQRCodeID + "/QRCode.png";
                        }
                    }
                    // Raised only after both the file and the URL are updated.
                    UpdateQRCode(this, new EventArgs());
                }
                else
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn GetQRCode Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }
        /// <summary>
        /// GETs the speaker count for a channel's audience-mic queue. The body is plain number
        /// text, so "7" gives nSpeakerQueue 7. Text that isn't a number, or a value above 32767,
        /// throws and leaves nSpeakerQueue unchanged.
        /// </summary>
        public void GetNumberOfSpeakers(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/audienceMic/numberOfSpeakers", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Get;
            // No Content-Type is set, since this GET carries no body and its reply is not parsed
            // as JSON.
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code == 200)
                {
                    // The whole body is converted, so any text around the number makes
                    // Convert.ToInt16 throw.
                    nSpeakerQueue = Convert.ToInt16(SennHTTPSTxResponse.ContentString);

                    UpdateAudienceMicQueue(this, new EventArgs());
                }
                else
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn GetPinCode Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// POSTs with no body to advance the audience-mic queue. Success raises no event, so
        /// nSpeakerQueue changes only on a later GetNumberOfSpeakers.
        /// </summary>
        public void PostNextSpeaker(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/audienceMic/nextSpeaker", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Post;
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code != 200)
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn PostNextSpeaker Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }

        /// <summary>
        /// POSTs with no body to clear the audience-mic speaker queue. As with PostNextSpeaker,
        /// success raises no event and nSpeakerQueue is left as it was.
        /// </summary>
        public void PostClearSpeaker(string SerialNumber, string ChannelIndex)
        {
            SennHTTPSClient = new HttpsClient();
            SennHTTPSRequest = new HttpsClientRequest();

            SennHTTPSClient.PeerVerification = true;
            SennHTTPSClient.HostVerification = true;

            string url = String.Format("{0}/public/api/{3}/stations/{1}/channels/{2}/audienceMic/clearSpeakers", gsIPAddress, SerialNumber, ChannelIndex, gsAPIVersion);
            SennHTTPSRequest.Url.Parse(url);
            SennHTTPSRequest.RequestType = RequestType.Post;
            SennHTTPSRequest.Header.SetHeaderValue("Authorization", "Basic " + gsAPIToken);

            try
            {
                HttpsClientResponse SennHTTPSTxResponse = SennHTTPSClient.Dispatch(SennHTTPSRequest);

                if (SennHTTPSTxResponse.Code != 200)
                {
                    Error = SennHTTPSTxResponse.Code + " " + StatusCodes[SennHTTPSTxResponse.Code];
                    UpdateError(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Senn PostClearSpeaker Exception: {0}\n", e.Message);
                Error = e.Message;
                UpdateError(this, new EventArgs());
            }
            finally { SennHTTPSClient.Dispose(); }
        }
    }

}
