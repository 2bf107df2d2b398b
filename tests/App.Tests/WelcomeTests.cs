/*
 * Tests the welcome flow, which moves from a topics step to a newsletter step and raises Completed
 * when it ends. StartFlowAsync counts Completed events, and CaptureLog reads the analytics and
 * error lines written to Console.Error. The subscription request is checked in the output of the
 * shared content API fixture. Another test points CONTENT_API_URL at a dead endpoint, and a third
 * checks that Completed fires only once when the flow is ended repeatedly.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Welcome;
using Shared.Core.ViewModels;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// In xUnit, test classes in one collection share the ContentApiFixture instance and do not run
    /// in parallel with each other.
    /// </summary>
    [Collection("ContentApi")]
    public class WelcomeTests
    {
        private readonly ContentApiFixture contentApi;

        public WelcomeTests(ContentApiFixture contentApi)
        {
            this.contentApi = contentApi;
        }

        /// <summary>
        /// The returned closure reads the counter when called, so a test can check how many times
        /// Completed fired at any later point.
        /// </summary>
        private static async Task<(WelcomeFlowBuilder, Func<int>)> StartFlowAsync()
        {
            await TestEnvironment.StartAsync();
            var flow = Locator.Instance.Resolve<WelcomeFlowBuilder>();
            var completed = 0;
            flow.Completed += (sender, args) => completed++;
            return (flow, () => completed);
        }

        /// <summary>
        /// Console.Error is swapped for a synchronized writer because log lines may come from other
        /// threads. The finally block restores the original writer even when the action throws.
        /// </summary>
        private static string CaptureLog(Action action, Func<string, bool> until)
        {
            var log = new StringWriter();
            var error = Console.Error;
            Console.SetError(TextWriter.Synchronized(log));
            try
            {
                action();
                // When the predicate never matches, this returns after 10000 ms with whatever was
                // logged, and the assertions after it report the failure.
                SpinWait.SpinUntil(() => until(log.ToString()), 10000);
                return log.ToString();
            }
            finally
            {
                Console.SetError(error);
            }
        }

        [Fact]
        public async Task NextGoesFromTopicsToNewsletterAndSubscribingEndsTheFlowAtOnce()
        {
            var (flow, completed) = await StartFlowAsync();
            var topics = flow.CurrentStep;
            Assert.IsType<TopicsWelcomeViewModel>(topics);
            Assert.Equal(("Pick the topics you want to follow", "Done"), (topics.Title, topics.ContinueText));

            var log = CaptureLog(() =>
            {
                topics.LogImpression();
                topics.LogNextButtonClick();
                topics.GoToNext();
            }, l => l.Contains("WelcomeClick"));
            Assert.Contains("WelcomeImpression ExploreTopics", log);
            Assert.Contains("WelcomeClick ExploreTopics Next", log);

            var newsletter = Assert.IsType<NewsletterSubscriptionWelcomeViewModel>(flow.CurrentStep);
            newsletter.SubscribeToNewsletter("a@b.example");
            // Subscribing ends the flow at once, before the request reaches the API, so the test
            // waits for the fixture output only afterwards.
            Assert.Equal(1, completed());
            Assert.Null(flow.CurrentStep);

            SpinWait.SpinUntil(() => this.contentApi.Output.Contains("a@b.example"), 10000);
            Assert.Contains("subscriber a@b.example lists 1,3", this.contentApi.Output);
        }

        [Fact]
        public async Task WithTheNewsletterEndpointDownTheFlowStillEndsAndTheFailureIsLogged()
        {
            var (flow, completed) = await StartFlowAsync();
            flow.CurrentStep.GoToNext();
            var newsletter = (NewsletterSubscriptionWelcomeViewModel)flow.CurrentStep;
            // The old value is saved so the finally block can restore it for the other tests in
            // the collection.
            var address = Environment.GetEnvironmentVariable("CONTENT_API_URL");
            Environment.SetEnvironmentVariable("CONTENT_API_URL", "http://127.0.0.1:1");
            try
            {
                var log = CaptureLog(() => newsletter.SubscribeToNewsletter("down@b.example"), l => l.Contains("HttpRequestException"));
                Assert.Equal(1, completed());
                // Even when the request fails, Completed has still fired once, and the exception
                // is logged as an error.
                Assert.Contains("[Error] Task: System.Net.Http.HttpRequestException", log);
            }
            finally
            {
                Environment.SetEnvironmentVariable("CONTENT_API_URL", address);
            }
        }

        [Fact]
        public async Task TheFlowEndsOnce()
        {
            var (flow, completed) = await StartFlowAsync();
            // Skipping twice and then transitioning again must not raise Completed more than once.
            flow.Skip();
            flow.Skip();
            await flow.TransitionToNextAsync(false);
            Assert.Equal(1, completed());
        }
    }
}
