// The rules and branches that the jobs rest on, related cases grouped.
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Checks the branches the jobs depend on: which outputs a channel pick writes per API version
    /// and integration mode, how the QR code's URL and folder follow the authentication and room
    /// parameters, what REFRESH asks for, how unknown station text and an empty station are
    /// handled, and that a failed request leaves the module able to send again. Each test starts
    /// its own Rig, with its parameters appended after the defaults, and reads an output that never
    /// changed as null.
    /// </summary>
    public class RuleTests
    {
        [Theory]
        [InlineData("v2.0", null)]
        [InlineData("v2.1", "1")]
        [InlineData("v3.0", "1")]
        public void ChannelDetails_MicReadPerVersion_SpeakerCountOnlyWithQueueOn(string version, string mic)
        {
            using var rig = new Rig("API_VERSION=" + version);
            // Channel Three has hidden, mic enabled and mic muted set, its queue off and seven
            // speakers, so the speaker count stays unwritten though nonzero; on v2.0 the mic
            // outputs are not written at all.
            rig.Pick(1, 3);
            Assert.Equal("1", rig["CHANNEL_HIDDEN_FB"]);
            Assert.Equal(mic, rig["CHANNEL_MIC_ENABLED_FB"]);
            Assert.Equal(mic, rig["CHANNEL_MIC_MUTED_FB"]);
            Assert.Null(rig["SPEAKER_QUEUE_ENABLE_FB"]);
            Assert.Null(rig["AUDIENCE_MIC_SPEAKER_QUEUE"]);
        }

        [Fact]
        public void Pin_OfAnotherLength_IsMadeByTheStation()
        {
            using var rig = new Rig();
            // A three-digit PIN is not kept as given; the station makes a six-digit one and
            // protection still turns on.
            rig.Pick(1, 1).Send("CHANNEL_NEW_PINCODE 123", "CHANGE_CHANNEL_PINCODE");
            var channel = rig.Channel(0, 0);
            Assert.True(channel.PinSecured);
            Assert.Matches("^[0-9]{6}$", channel.PinCode);
            rig.Until("ACTIVE_CHANNEL_PINCODE", channel.PinCode);
        }

        [Theory]
        [InlineData("v3.0", "0")]
        [InlineData("v2.0", "1")]
        public void ChannelId_OnlyWithIntegrationModeOne_AndNotOnV20(string version, string mode)
        {
            // Mode 0 alone or v2.0 alone keeps the ID output unwritten, while the shown name
            // proves the pick itself worked.
            using var rig = new Rig("API_VERSION=" + version, "INTEGRATION_MODE=" + mode);
            rig.Pick(1, 1);
            Assert.Equal("One", rig["ACTIVE_CHANNEL_NAME"]);
            Assert.Null(rig["ACTIVE_CHANNEL_ID"]);
        }

        [Theory]
        [InlineData("SSL_ON", "", "HTML", "https://admin:secret@[0-9.]+{root}/1/QRCode.png")]
        [InlineData("SSL_OFF", "", "HTML", "http://[0-9.]+{root}/1/QRCode.png")]
        [InlineData("SSL_ON", "R7", "Html", "http://[0-9.]+/VirtualControl/Rooms/R7/Html/1/QRCode.png")]
        public void QrCode_UrlAndFile_PerAuthenticationAndVc4Room(string authentication, string room, string folder, string url)
        {
            // With SSL_ON the Rig's default credentials go into an https URL; with a VC4 room the
            // image goes under the Html folder and a room path served over http, even with SSL_ON.
            // {root} is replaced by the escaped working directory.
            using var rig = new Rig("AUTHENTICATION=" + authentication, "VC4_ROOMID=" + room);
            File.Delete(folder + "/1/QRCode.png");
            rig.Pick(1, 1);
            Assert.True(File.Exists(folder + "/1/QRCode.png"));
            Assert.Matches("^" + url.Replace("{root}", Regex.Escape(Directory.GetCurrentDirectory())) + "$", rig["ACTIVE_CHANNEL_QR_CODE"]);
        }

        [Fact]
        public void Refresh_AsksNothingUnpicked_AndIsIgnoredWhileBusy()
        {
            using var rig = new Rig();
            // Nothing is picked yet, so REFRESH lists the stations and asks for no channels.
            rig.Send("REFRESH");
            Assert.Equal("2", rig["NUMBER_OF_STATIONS"]);
            rig.Host.WaitIdle();
            Assert.Null(rig["NUMBER_OF_CHANNELS"]);
            // With only a station picked, REFRESH asks for no channel details and raises no error.
            rig.Send("SELECT_STATION 1", "REFRESH");
            rig.Host.WaitIdle();
            Assert.Null(rig["ACTIVE_CHANNEL"]);
            Assert.Null(rig["SHOW_ERROR"]);

            rig.Send("SELECT_CHANNEL 1", "CHANNEL_HIDDEN");
            // The hidden toggle is still in progress when Hall B is removed, so the REFRESH sent
            // now is ignored and the count stays at two.
            rig.State.Stations.RemoveAt(1);
            rig.Send("REFRESH");
            Assert.Equal("2", rig["NUMBER_OF_STATIONS"]);
        }

        [Fact]
        public void SetStation_UnknownTextIsSentAsTheId()
        {
            using var rig = new Rig();
            // A1 is no station's name, so the text is sent as the ID and matches Hall A's serial
            // number.
            rig.Send("SET_STATION A1");
            Assert.Equal("3", rig["NUMBER_OF_CHANNELS"]);
            rig.Send("SET_STATION Z9");
            Assert.Equal("404 Not Found", rig["ERROR"]);
        }

        [Fact]
        public void Station_WithNoChannels_BlanksTheEarlierStationsChannels()
        {
            using var rig = new Rig();
            // Emptying Hall B means that picking it after Hall A must blank all three of Hall A's
            // rows.
            rig.State.Stations[1].Channels.Clear();
            rig.Send("GET_STATION_LIST", "SELECT_STATION 1", "SELECT_STATION 2");
            Assert.Equal("0", rig["NUMBER_OF_CHANNELS"]);
            Assert.Equal("", rig["CHANNEL_NAME[1]"]);
            Assert.Equal("", rig["CHANNEL_NAME[3]"]);
            Assert.Null(rig["ERROR"]);
        }

        [Fact]
        public void Errors_ClearBusy_AndShowTheFailuresMessage()
        {
            using var rig = new Rig("API_TOKEN=wrong");
            rig.Send("GET_STATION_LIST");
            Assert.Equal("401 Unauthorized", rig["ERROR"]);
            rig.State.ApiToken = "wrong";
            rig.Send("REFRESH");
            Assert.Equal("2", rig["NUMBER_OF_STATIONS"]);

            // With the station stopped the request cannot connect and the error text comes from
            // that failure; HIDE_ERROR runs first, so SHOW_ERROR reading 1 proves the new error
            // raised it again.
            rig.App.StopAsync().Wait();
            rig.Send("HIDE_ERROR", "GET_STATION_LIST");
            Assert.Contains("refused", rig["ERROR"]);
            Assert.Equal("1", rig["SHOW_ERROR"]);
        }
    }
}
