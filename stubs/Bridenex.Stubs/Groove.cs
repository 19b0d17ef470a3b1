// Stand-in for the Groove API client, which no registry here serves. A track's preview is the
// file <previews folder>/<trackId>.mp3, the folder being the BRIDENEX_PREVIEWS setting (an
// environment variable, "previews" by default); a track with no such file has no preview. The
// service is reached over the network: with the phone offline a request fails.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Microsoft.Groove.Api.DataContract;

namespace Microsoft.Groove.Api.DataContract
{
    public class StreamResponse
    {
        /// <summary>
        /// Null when the track has no preview.
        /// </summary>
        public string Url { get; set; }
    }
}

namespace Microsoft.Groove.Api.Client
{
    public interface IGrooveClient
    {
        Task<StreamResponse> PreviewAsync(string id, string clientInstanceId, string country);
    }

    public static class GrooveClientFactory
    {
        public static IGrooveClient CreateGrooveClient(string applicationClientId, string applicationClientSecret)
        {
            return new PreviewFolderClient();
        }

        class PreviewFolderClient : IGrooveClient
        {
            public Task<StreamResponse> PreviewAsync(string id, string clientInstanceId, string country)
            {
                if (!CrossConnectivity.Current.IsConnected)
                    return Task.FromException<StreamResponse>(new HttpRequestException("No network: the preview request failed."));
                var folder = Environment.GetEnvironmentVariable("BRIDENEX_PREVIEWS") ?? "previews";
                var file = Path.GetFullPath(Path.Combine(folder, id + ".mp3"));
                return Task.FromResult(new StreamResponse { Url = File.Exists(file) ? new Uri(file).AbsoluteUri : null });
            }
        }
    }
}
