using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Json;

namespace Shared.Core.Infrastructure.Queries
{
    /// <summary>
    /// Runs a data source query over HTTP: GET its URL with the RapidAPI headers from the custom
    /// configuration, within the networking timeout, and reads the JSON answer. There is no cache,
    /// so BypassCache changes nothing.
    /// </summary>
    public class HttpQueryExecutor<TQuery, TResult> : IQueryExecutor<TQuery, TResult> where TQuery : DataSourceQuery
    {
        private static readonly HttpClient Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        public async Task<TResult> ExecuteAsync(TQuery query)
        {
            var configuration = query.ConfigurationManager;
            using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(configuration.Manifest.NetworkingTimeout)))
            using (var request = new HttpRequestMessage(HttpMethod.Get, RequestAddress.For(query.Url)))
            {
                request.Headers.Add("X-RapidAPI-Host", configuration.Custom.GetString("RapidApiHost"));
                request.Headers.Add("X-RapidAPI-Key", configuration.Custom.GetString("RapidApiKey"));
                using (var response = await Client.SendAsync(request, timeout.Token))
                {
                    response.EnsureSuccessStatusCode();
                    return JsonNetSerializer.DeserializeObject<TResult>(await response.Content.ReadAsStringAsync());
                }
            }
        }
    }

    /// <summary>
    /// Where a request goes: the configured address, or, when the environment variable
    /// CONTENT_API_URL is set, the same path and query at that base address.
    /// </summary>
    public static class RequestAddress
    {
        public static Uri For(string url)
        {
            var uri = new Uri(url);
            var baseAddress = Environment.GetEnvironmentVariable("CONTENT_API_URL");
            return string.IsNullOrEmpty(baseAddress) ? uri : new Uri(new Uri(baseAddress), uri.PathAndQuery);
        }
    }
}
