// Stand-in for a MobileConnect station's REST API (a device that can't be had here). It answers every
// call that MobileConnect.MobileManager makes, from state loaded from a JSON file and kept in memory.
// Start: dotnet run --project stubs/StationServer -- <state.json> <url>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using QRCoder;

namespace StationServer
{
    public class Channel
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool Hidden { get; set; }
        public bool StreamAvailable { get; set; }
        public bool PinSecured { get; set; }
        public string PinCode { get; set; } = "";
        public string ChannelId { get; set; }
        public bool MicEnabled { get; set; }
        public bool MicMuted { get; set; }
        public bool UseQueue { get; set; }
        public int Speakers { get; set; }
    }

    public class Station
    {
        public string Name { get; set; }
        public string SerialNumber { get; set; }
        public string ConnectionState { get; set; }
        public List<Channel> Channels { get; set; } = new();
    }

    public class State
    {
        public string ApiToken { get; set; }
        public List<Station> Stations { get; set; } = new();
    }

    public static class Server
    {
        static readonly string[] Versions = { "v2.0", "v2.1", "v3.0" };

        public static void Main(string[] args)
        {
            var app = Start(args[0], args[1]);
            Console.WriteLine("Station stand-in listening on " + string.Join(", ", app.Urls));
            app.WaitForShutdown();
        }

        /// <summary>Starts the server on the URL; the state is a service of the returned app.</summary>
        public static WebApplication Start(string stateFile, string url)
        {
            var state = JsonSerializer.Deserialize<State>(File.ReadAllText(stateFile), JsonSerializerOptions.Web);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            builder.Services.AddSingleton(state);
            var app = builder.Build();

            var api = app.MapGroup("/public/api/{version}").AddEndpointFilter(async (context, next) =>
            {
                var request = context.HttpContext.Request;
                if (!Versions.Contains(request.RouteValues["version"]))
                    return Results.NotFound();
                if (request.Headers.Authorization != "Basic " + state.ApiToken)
                    return Results.Unauthorized();
                lock (state)
                    return next(context).AsTask().GetAwaiter().GetResult();
            });

            Station Find(string sn) => state.Stations.FirstOrDefault(s => s.SerialNumber == sn);
            IResult OnStation(string sn, Func<Station, object> answer) =>
                Find(sn) is Station s ? Results.Ok(answer(s)) : Results.NotFound();
            IResult OnChannel(string sn, string i, Func<Channel, IResult> act) =>
                Find(sn)?.Channels.FirstOrDefault(c => c.Index.ToString() == i) is Channel c ? act(c) : Results.NotFound();

            api.MapGet("/stations", () => state.Stations.Select(s => new { s.Name, s.SerialNumber }));
            api.MapGet("/stations/{sn}/connectionState", (string sn) => OnStation(sn, s => new { s.ConnectionState }));
            api.MapGet("/stations/{sn}/channels", (string sn) => OnStation(sn, s => s.Channels.Select(c => new { c.Name, c.Index })));

            const string channel = "/stations/{sn}/channels/{i}";
            api.MapGet(channel, (string version, string sn, string i) => OnChannel(sn, i, c => Results.Ok(Details(c, version))));
            api.MapPut(channel, (string version, string sn, string i, JsonObject body) => OnChannel(sn, i, c =>
            {
                if (body["name"] != null) c.Name = (string)body["name"];
                if (body["enabled"] != null) c.Enabled = (bool)body["enabled"];
                if (body["hidden"] != null) c.Hidden = (bool)body["hidden"];
                if (body["pinSecured"] != null) c.PinSecured = (bool)body["pinSecured"];
                var mic = body["audienceMic"];
                var muted = version == "v3.0" ? "speakerMuted" : "muted";
                if (mic?[muted] != null) c.MicMuted = (bool)mic[muted];
                if (mic?["useQueue"] != null) c.UseQueue = (bool)mic["useQueue"];
                return Results.Ok();
            }));

            api.MapGet(channel + "/security/pin", (string sn, string i) => OnChannel(sn, i, c => Results.Ok(new { c.PinCode })));
            api.MapPut(channel + "/security/pin", (string sn, string i, JsonObject body) => OnChannel(sn, i, c =>
            {
                var pin = body["pinCode"];
                if (pin == null)
                    c.PinCode = Random.Shared.Next(1000000).ToString("D6");
                else if ((string)pin is { Length: 6 } digits && digits.All(char.IsAsciiDigit))
                    c.PinCode = digits;
                else
                    return Results.BadRequest();
                c.PinSecured = true;
                return Results.Ok();
            }));
            api.MapDelete(channel + "/security/pin", (string sn, string i) => OnChannel(sn, i, c =>
            {
                c.PinCode = "";
                c.PinSecured = false;
                return Results.Ok();
            }));

            api.MapGet(channel + "/access", (string sn, string i) => OnChannel(sn, i, c => Results.Ok(new { c.ChannelId })));
            api.MapPost(channel + "/access", (string sn, string i) => OnChannel(sn, i, c =>
            {
                c.ChannelId = Guid.NewGuid().ToString("N").Substring(0, 12);
                return Results.Ok();
            }));
            api.MapGet(channel + "/access/qrcode.png", (HttpRequest request, string sn, string i) => OnChannel(sn, i, c =>
            {
                var link = $"{request.Scheme}://{request.Host}/join/{c.ChannelId}";
                return Results.File(PngByteQRCodeHelper.GetQRCode(link, QRCodeGenerator.ECCLevel.M, 10), "image/png");
            }));

            api.MapGet(channel + "/audienceMic/numberOfSpeakers", (string sn, string i) => OnChannel(sn, i, c => Results.Text(c.Speakers.ToString())));
            api.MapPost(channel + "/audienceMic/nextSpeaker", (string sn, string i) => OnChannel(sn, i, c =>
            {
                c.Speakers = Math.Max(0, c.Speakers - 1);
                return Results.Ok();
            }));
            api.MapPost(channel + "/audienceMic/clearSpeakers", (string sn, string i) => OnChannel(sn, i, c =>
            {
                c.Speakers = 0;
                return Results.Ok();
            }));

            app.Start();
            return app;
        }

        /// <summary>A channel's details; audienceMic as the API version names it, none on v2.0.</summary>
        static JsonObject Details(Channel c, string version)
        {
            var details = new JsonObject
            {
                ["name"] = c.Name, ["index"] = c.Index, ["enabled"] = c.Enabled, ["hidden"] = c.Hidden,
                ["pinSecured"] = c.PinSecured, ["streamAvailable"] = c.StreamAvailable
            };
            if (version == "v2.1")
                details["audienceMic"] = new JsonObject { ["enabled"] = c.MicEnabled, ["muted"] = c.MicMuted };
            if (version == "v3.0")
                details["audienceMic"] = new JsonObject { ["active"] = c.MicEnabled, ["speakerMuted"] = c.MicMuted, ["useQueue"] = c.UseQueue };
            return details;
        }
    }
}
