/*
 * Checks how the services manager orders services: the default catalogue order, saving a reorder
 * in the services settings container, the PinnedServicesChanged event, and recovery from a stored
 * order that is not valid JSON. NewManager builds a fresh ServicesManager that reads the stored
 * order again, which shows whether a change was saved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Shared.Core.Infrastructure;
using Shared.Core.Infrastructure.Configuration;
using Shared.Core.Infrastructure.Localization;
using Shared.Core.Infrastructure.Services;
using Shared.Core.Infrastructure.Settings;
using Xunit;

namespace App.Tests
{
    public class ServicesManagerTests
    {
        private static string[] Ids(IServicesManager manager) => manager.GetOrderedServices().Select(s => s.Id).ToArray();

        private static ServicesManager NewManager() => new ServicesManager(Locator.Instance.Resolve<IConfigurationManager>(), Locator.Instance.Resolve<IStrings>());

        [Fact]
        public async Task ReorderingPersistsAndRaisesPinnedServicesChanged()
        {
            await TestEnvironment.StartAsync();
            // Clearing the stored order makes the manager fall back to its default catalogue
            // order.
            new CrossSettingsContainer("services").AddOrUpdateValue("order", null);
            var manager = Locator.Instance.Resolve<IServicesManager>();

            // Each read without a saved order starts its own unawaited write of the default order,
            // so the catalogue is read once here and a later write cannot undo the reorder below.
            var services = manager.GetOrderedServices();
            Assert.Equal(new[] { "learning", "functions", "samples", "news", "people", "communities", "newsletters" }, services.Select(s => s.Id));
            Assert.Equal("Learning", services[0].Name);
            // Waits up to five seconds for the default order to appear in storage before the
            // reorder.
            SpinWait.SpinUntil(() => new CrossSettingsContainer("services").GetValueOrDefault("order", null) != null, 5000);

            var pinned = new List<string>();
            manager.PinnedServicesChanged += (sender, args) => pinned.AddRange(args.PinnedServices.Select(s => s.Id));
            // The event reports the first three ids after the move: news, learning and functions.
            await manager.ReorderServicesAsync("news");

            Assert.Equal(new[] { "news", "learning", "functions" }, pinned);
            Assert.Equal("news", Ids(NewManager())[0]);

            pinned.Clear();
            // Moving services that sit beyond the first three leaves the pinned set as it was, so
            // the test expects no event.
            await manager.ReorderServicesAsync("communities", "people");
            Assert.Empty(pinned);
        }

        [Fact]
        public async Task AStoredOrderThatDoesNotParseReadsAsNoOrder()
        {
            await TestEnvironment.StartAsync();
            // A stored order that does not parse is read as no order: reordering still starts from
            // the default order, and a fresh manager then reads news first.
            new CrossSettingsContainer("services").AddOrUpdateValue("order", "not json [");
            await NewManager().ReorderServicesAsync("news");
            Assert.Equal("news", Ids(NewManager())[0]);

            new CrossSettingsContainer("services").AddOrUpdateValue("order", "not json [");
            // Writing unparsable text again and reading it with a fresh manager gives the default
            // order, with learning first.
            Assert.Equal("learning", Ids(NewManager())[0]);
        }
    }
}
