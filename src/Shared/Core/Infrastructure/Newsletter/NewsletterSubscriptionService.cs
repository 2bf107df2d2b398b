using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Json;
using Shared.Core.Infrastructure.Queries;

namespace Shared.Core.Infrastructure.Newsletter
{
    /// <summary>
    /// Signs an e-mail address up for the newsletter.
    /// </summary>
    public interface INewsletterSubscriptionService
    {
        Task Subscribe(string email);
    }

    /// <summary>
    /// Posts the address and the ListIds of the custom NewsletterConfiguration to its
    /// CreateSubscriberEndpoint with its APIKey; an answer other than success throws.
    /// </summary>
    public class NewsletterSubscriptionService : INewsletterSubscriptionService
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly IConfigurationManager configurationManager;

        public NewsletterSubscriptionService(IConfigurationManager configurationManager)
        {
            this.configurationManager = configurationManager;
        }

        public async Task Subscribe(string email)
        {
            var configuration = this.configurationManager.Custom.GetDictionary("NewsletterConfiguration");
            var body = JsonNetSerializer.SerializeObject(new { email, lists = configuration.GetList("ListIds").Int32Values });
            using (var request = new HttpRequestMessage(HttpMethod.Post, RequestAddress.For(configuration.GetString("CreateSubscriberEndpoint"))))
            {
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                request.Headers.Add("X-Api-Key", configuration.GetString("APIKey"));
                using (var response = await Client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                }
            }
        }
    }
}
