// One test for each job of JOBS.md, through the module as the SIMPL program drives it.
using System;
using System.IO;
using System.Linq;
using MobileConnect;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        /// <summary>
        /// Per-version outputs, in the order of the expected strings below; each character is one
        /// output's value, and an output that never changed counts as 0.
        /// </summary>
        static readonly string[] Shows = { "CHANNEL_ENABLED_SHOW", "CHANNEL_HIDDEN_SHOW", "CHANNEL_STREAMAVAILABLE_SHOW",
            "CHANNEL_PINSECURE_SHOW", "CHANNEL_MIC_ENABLED_SHOW", "CHANNEL_MIC_MUTED_SHOW", "AUDIENCE_MIC_QUEUE_SHOW" };

        [Theory]
        [InlineData("v2.0", "1111000")]
        [InlineData("v2.1", "1111110")]
        [InlineData("v3.0", "1111111")]
        [InlineData("v4", "0000000")]
        public void Job01_Start_TracesVersion_AndShowsOutputsOfApiVersion(string version, string shown)
        {
            // The version trace goes to the console, so it is captured here; the finally puts the
            // real writer back even when the assertion inside fails, and the trace text is checked
            // after that.
            var console = new StringWriter();
            var stdout = Console.Out;
            Console.SetOut(console);
            try
            {
                using var rig = new Rig("API_VERSION=" + version);
                // For example v2.0 gives 1111000: the four channel outputs read 1, while the two
                // mic outputs and the queue output are never written.
                Assert.Equal(shown, string.Concat(Shows.Select(name => rig[name] ?? "0")));
            }
            finally { Console.SetOut(stdout); }
            Assert.Contains("Mobile Manager ver. 2.1.0.", console.ToString());
        }

        [Fact]
        public void Job02_ListStations()
        {
            using var rig = new Rig();
            rig.Send("GET_STATION_LIST");
            Assert.Equal("2", rig["NUMBER_OF_STATIONS"]);
            Assert.Equal("Hall A", rig["STATION_NAME[1]"]);
            Assert.Equal("Hall B", rig["STATION_NAME[2]"]);
        }

        [Fact]
        public void Job03_PickStationByButton_LightsItAlone_AndListsItsChannels()
        {
            using var rig = new Rig();
            // Hall A, with three channels, is picked first, so picking Hall B, with one channel,
            // has leftover rows to clear.
            rig.Send("GET_STATION_LIST", "SELECT_STATION 1", "SELECT_STATION 2");
            Assert.Equal("0", rig["SELECT_STATION_FB[1]"]);
            Assert.Equal("1", rig["SELECT_STATION_FB[2]"]);
            Assert.Equal("1", rig["NUMBER_OF_CHANNELS"]);
            Assert.Equal("Main", rig["CHANNEL_NAME[1]"]);
            // Row 2 existed only for Hall A and now reads an empty name, and the first station's
            // button has gone back to 0.
            Assert.Equal("", rig["CHANNEL_NAME[2]"]);
        }

        [Fact]
        public void Job04_PickStationByNameOrSerialNumber()
        {
            using var rig = new Rig();
            // The text after SET_STATION matches a station name here and a serial number (B2)
            // further down.
            rig.Send("GET_STATION_LIST", "SET_STATION Hall A");
            Assert.Equal("1", rig["SELECT_STATION_FB[1]"]);
            Assert.Equal("3", rig["NUMBER_OF_CHANNELS"]);
            Assert.Equal("Three", rig["CHANNEL_NAME[3]"]);
            rig.Send("SET_STATION B2");
            Assert.Equal("0", rig["SELECT_STATION_FB[1]"]);
            Assert.Equal("1", rig["SELECT_STATION_FB[2]"]);
            Assert.Equal("Main", rig["CHANNEL_NAME[1]"]);
        }

        [Fact]
        public void Job05_PickChannelByButton_ShowsItsDetails()
        {
            using var rig = new Rig();
            // Deleting the image first makes the read below prove that this pick wrote it; 0x89 is
            // the first byte of the PNG signature.
            File.Delete("HTML/1/QRCode.png");
            rig.Pick(1, 2);
            Assert.Equal("1", rig["SELECT_CHANNEL_FB[2]"]);
            Assert.Equal("2", rig["ACTIVE_CHANNEL"]);
            Assert.Equal("Two", rig["ACTIVE_CHANNEL_NAME"]);
            Assert.Equal("1", rig["CHANNEL_ENABLED_FB"]);
            Assert.Null(rig["CHANNEL_HIDDEN_FB"]);
            Assert.Equal("1", rig["CHANNEL_STREAMAVAILABLE_FB"]);
            Assert.Equal("1", rig["CHANNEL_PINSECURE_FB"]);
            Assert.Equal("654321", rig["ACTIVE_CHANNEL_PINCODE"]);
            Assert.Equal("id1", rig["ACTIVE_CHANNEL_ID"]);
            Assert.EndsWith("/1/QRCode.png", rig["ACTIVE_CHANNEL_QR_CODE"]);
            Assert.Equal(0x89, File.ReadAllBytes("HTML/1/QRCode.png")[0]);
            Assert.Equal("1", rig["CHANNEL_MIC_ENABLED_FB"]);
            Assert.Equal("1", rig["CHANNEL_MIC_MUTED_FB"]);
            Assert.Equal("1", rig["SPEAKER_QUEUE_ENABLE_FB"]);
            Assert.Equal("5", rig["AUDIENCE_MIC_SPEAKER_QUEUE"]);
        }

        [Fact]
        public void Job06_PickChannelByNameOrListIndex_AndLaterTogglesActOnIt()
        {
            using var rig = new Rig();
            // SET_CHANNEL with a number takes a zero-based list index: 2 picks the third channel,
            // Three, which lights button 3.
            rig.Send("GET_STATION_LIST", "SELECT_STATION 1", "SET_CHANNEL 2");
            Assert.Equal("1", rig["SELECT_CHANNEL_FB[3]"]);
            Assert.Equal("Three", rig["ACTIVE_CHANNEL_NAME"]);
            rig.Send("SET_CHANNEL Two");
            Assert.Equal("0", rig["SELECT_CHANNEL_FB[3]"]);
            Assert.Equal("1", rig["SELECT_CHANNEL_FB[2]"]);
            Assert.Equal("2", rig["ACTIVE_CHANNEL"]);
            Assert.Equal("Two", rig["ACTIVE_CHANNEL_NAME"]);
            // The toggle acts on the active channel Two, Channel(0, 1), and leaves channel One as
            // it was.
            rig.Send("CHANNEL_ENABLED");
            Assert.False(rig.Channel(0, 1).Enabled);
            Assert.True(rig.Channel(0, 0).Enabled);
            rig.Until("CHANNEL_ENABLED_FB", "0");
            Assert.Equal("2", rig["ACTIVE_CHANNEL"]);
        }

        [Fact]
        public void Job07_Refresh_ReloadsStations_ThenChannels_ThenDetails()
        {
            using var rig = new Rig();
            rig.Pick(1, 1);
            rig.State.Stations[0].Name = "Hall X";
            rig.Channel(0, 0).Name = "Uno";
            rig.Send("REFRESH");
            Assert.Equal("Hall X", rig["STATION_NAME[1]"]);
            rig.Until("CHANNEL_NAME[1]", "Uno");
            // Right after the channel rows show Uno the details still hold the old name, which
            // shows that stations, channels and details reload in that order.
            Assert.Equal("One", rig["ACTIVE_CHANNEL_NAME"]);
            rig.Until("ACTIVE_CHANNEL_NAME", "Uno");
        }

        [Fact]
        public void Job08_RenameChannel()
        {
            using var rig = new Rig();
            // CHANNEL_NEW_NAME only stages the text and CHANGE_CHANNEL_NAME sends it; afterwards
            // both the list row and the active name follow.
            rig.Pick(1, 1).Send("CHANNEL_NEW_NAME Renamed", "CHANGE_CHANNEL_NAME");
            Assert.Equal("Renamed", rig.Channel(0, 0).Name);
            rig.Until("CHANNEL_NAME[1]", "Renamed");
            rig.Until("ACTIVE_CHANNEL_NAME", "Renamed");
        }

        [Fact]
        public void Job09_ToggleChannelEnabled()
        {
            using var rig = new Rig();
            // Channel One starts enabled, so two toggles take it to false and back to true.
            rig.Pick(1, 1).Send("CHANNEL_ENABLED");
            Assert.False(rig.Channel(0, 0).Enabled);
            rig.Until("CHANNEL_ENABLED_FB", "0");
            rig.Send("CHANNEL_ENABLED");
            Assert.True(rig.Channel(0, 0).Enabled);
            rig.Until("CHANNEL_ENABLED_FB", "1");
        }

        [Fact]
        public void Job10_ToggleChannelHidden()
        {
            using var rig = new Rig();
            rig.Pick(1, 1).Send("CHANNEL_HIDDEN");
            Assert.True(rig.Channel(0, 0).Hidden);
            rig.Until("CHANNEL_HIDDEN_FB", "1");
        }

        [Fact]
        public void Job11_TogglePinProtection()
        {
            using var rig = new Rig();
            // Channel One starts without a PIN, so turning protection on leaves the station to
            // make a six-digit code, which the module then shows.
            rig.Pick(1, 1).Send("CHANNEL_PINSECURE");
            var channel = rig.Channel(0, 0);
            Assert.True(channel.PinSecured);
            Assert.Matches("^[0-9]{6}$", channel.PinCode);
            rig.Until("CHANNEL_PINSECURE_FB", "1");
            rig.Until("ACTIVE_CHANNEL_PINCODE", channel.PinCode);
            rig.Send("CHANNEL_PINSECURE");
            Assert.False(channel.PinSecured);
            rig.Until("CHANNEL_PINSECURE_FB", "0");
        }

        [Fact]
        public void Job12_SetPin()
        {
            using var rig = new Rig();
            // Channel One starts unprotected, so setting a PIN also turns protection on.
            rig.Pick(1, 1).Send("CHANNEL_NEW_PINCODE 123456", "CHANGE_CHANNEL_PINCODE");
            Assert.Equal("123456", rig.Channel(0, 0).PinCode);
            rig.Until("ACTIVE_CHANNEL_PINCODE", "123456");
            rig.Until("CHANNEL_PINSECURE_FB", "1");
        }

        [Theory]
        [InlineData("v2.1")]
        [InlineData("v3.0")]
        public void Job13_ToggleAudienceMicMute(string version)
        {
            // Only the versions that show the mic outputs in Job01 are run.
            using var rig = new Rig("API_VERSION=" + version);
            rig.Pick(1, 1).Send("CHANNEL_MIC_MUTED");
            Assert.True(rig.Channel(0, 0).MicMuted);
            rig.Until("CHANNEL_MIC_MUTED_FB", "1");
        }

        [Fact]
        public void Job14_ToggleSpeakerQueue()
        {
            using var rig = new Rig();
            // Channel One starts with its queue on, so one toggle turns it off.
            rig.Pick(1, 1).Send("SPEAKER_QUEUE_ENABLE");
            Assert.False(rig.Channel(0, 0).UseQueue);
            rig.Until("SPEAKER_QUEUE_ENABLE_FB", "0");
        }

        [Fact]
        public void Job15_ClearSpeakerQueue()
        {
            using var rig = new Rig();
            rig.Pick(1, 1);
            Assert.Equal("3", rig["AUDIENCE_MIC_SPEAKER_QUEUE"]);
            rig.Send("SPEAKER_QUEUE_CLEAR");
            rig.Until("AUDIENCE_MIC_SPEAKER_QUEUE", "0");
        }

        [Fact]
        public void Job16_NextSpeaker()
        {
            using var rig = new Rig();
            rig.Pick(1, 1).Send("SPEAKER_QUEUE_NEXT");
            // The next speaker leaves the queue, so three becomes two.
            rig.Until("AUDIENCE_MIC_SPEAKER_QUEUE", "2");
        }

        [Fact]
        public void Job17_RegenerateChannelAccess_ShowsNewIdAndQrCode()
        {
            using var rig = new Rig();
            rig.Pick(1, 1);
            // Channel One's image before the regeneration, kept for the comparison below.
            var qrCode = File.ReadAllBytes("HTML/1/QRCode.png");
            rig.Send("REGENERATE_CHANNEL_ACCESS");
            Assert.NotEqual("id0", rig.Channel(0, 0).ChannelId);
            rig.Until("ACTIVE_CHANNEL_ID", rig.Channel(0, 0).ChannelId);
            // The image may be written after the new ID shows, so the host is waited on until idle
            // before the bytes are compared.
            rig.Host.WaitIdle();
            Assert.NotEqual(qrCode, File.ReadAllBytes("HTML/1/QRCode.png"));
        }

        [Fact]
        public void Job18_FailedRequestShowsError_HideErrorHidesIt()
        {
            using var rig = new Rig("API_TOKEN=wrong");
            rig.Send("GET_STATION_LIST");
            Assert.Equal("401 Unauthorized", rig["ERROR"]);
            Assert.Equal("1", rig["SHOW_ERROR"]);
            rig.Send("HIDE_ERROR");
            Assert.Equal("0", rig["SHOW_ERROR"]);
        }

        [Fact]
        public void Job19_ConnectionStateOfStation()
        {
            using var rig = new Rig();
            var manager = new MobileManager();
            manager.Init(rig.Url, "tok", "v3.0", "SSL_OFF", "", "", "1", "", 1);
            manager.GetConnectionState("A1");
            Assert.Equal("Connected", manager.sConnectionState);
            Assert.Equal(1, manager.nConnectionState);
            manager.GetConnectionState("B2");
            Assert.Equal("Disconnected", manager.sConnectionState);
            Assert.Equal(0, manager.nConnectionState);
        }
    }
}
