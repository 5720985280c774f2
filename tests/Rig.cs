// The station stand-in on a free loopback port with this test's state, and the module started and
// driven through the example's host, as the SIMPL program joins it.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Example;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using StationServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public sealed class Rig : IDisposable
    {
        const string StateJson = """
            { "apiToken": "tok", "stations": [
              { "name": "Hall A", "serialNumber": "A1", "connectionState": "Connected", "channels": [
                { "index": 0, "name": "One", "enabled": true, "streamAvailable": true, "channelId": "id0",
                  "micEnabled": true, "useQueue": true, "speakers": 3 },
                { "index": 1, "name": "Two", "enabled": true, "streamAvailable": true, "pinSecured": true, "pinCode": "654321",
                  "channelId": "id1", "micEnabled": true, "micMuted": true, "useQueue": true, "speakers": 5 },
                { "index": 2, "name": "Three", "hidden": true, "channelId": "id2", "micEnabled": true, "micMuted": true, "speakers": 7 } ] },
              { "name": "Hall B", "serialNumber": "B2", "connectionState": "Disconnected", "channels": [
                { "index": 0, "name": "Main", "enabled": true, "channelId": "idB" } ] } ] }
            """;

        public readonly WebApplication App;
        public readonly State State;
        public readonly Host Host = new Host();

        /// <summary>Starts with v3.0, SSL_OFF, QRCODEID 1 and INTEGRATION_MODE 1; later parameters win.</summary>
        public Rig(params string[] parameters)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, StateJson);
            App = Server.Start(file, "http://127.0.0.1:0");
            File.Delete(file);
            State = App.Services.GetRequiredService<State>();
            Directory.CreateDirectory("HTML/1");
            Directory.CreateDirectory("Html/1");
            Host.Start(new[] { "IP_HOSTNAME=" + Url, "API_TOKEN=tok", "API_VERSION=v3.0", "AUTHENTICATION=SSL_OFF",
                "USERNAME=admin", "PASSWORD=secret", "QRCODEID=1", "VC4_ROOMID=", "INTEGRATION_MODE=1" }.Concat(parameters));
        }

        public string Url => App.Urls.First();

        public Channel Channel(int station, int index) => State.Stations[station].Channels[index];

        /// <summary>The output's last value, or null when it never changed.</summary>
        public string this[string output] => Host.Outputs.TryGetValue(output, out var value) ? value : null;

        public Rig Send(params string[] lines)
        {
            foreach (var line in lines)
                Host.Send(line);
            return this;
        }

        /// <summary>Lists the stations, then picks a station and a channel by button.</summary>
        public Rig Pick(int station, int channel) => Send("GET_STATION_LIST", $"SELECT_STATION {station}", $"SELECT_CHANNEL {channel}");

        /// <summary>Polls the output until it has the value, for 5 s at most.</summary>
        public void Until(string output, string expected)
        {
            var end = DateTime.UtcNow.AddSeconds(5);
            while (this[output] != expected && DateTime.UtcNow < end)
                Thread.Sleep(20);
            Assert.Equal(expected, this[output]);
        }

        public void Dispose()
        {
            Host.WaitIdle();
            App.StopAsync().Wait();
        }
    }
}
