/*
 * Builds the card streams lazily from the layout factories registered under the runtime class
 * name, and loads them through one shared LoadAsync. LoadAsync marks the page busy, clears any
 * earlier error, awaits the load, then rebuilds Cards from a fresh list that each stream's
 * Behaviour places its cards into, in stream order. StartAsync lets the subclass configure the
 * streams and then loads all of them; LoadNextPageAsync loads only streams that can page further.
 * A failure leaves Cards as it was and records an error whose retry runs the same load again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Core.Infrastructure.Collections;
using Shared.Core.Infrastructure.Extensions;
using Shared.Core.Infrastructure.Layout;

namespace Shared.Core.ViewModels.Content
{
    /// <summary>
    /// Base of the card pages: builds the streams that the layout gives the page (named after the
    /// view model's class) once, lets the subclass configure them, loads them and places their
    /// cards by each stream's behaviour.
    /// </summary>
    public abstract class BaseCardsViewModel : BaseViewModel, ITitleProvider, ISelectableViewModel
    {
        private CardStreams streams;

        public ObservableCollectionWithRange<ContentCardViewModel> Cards { get; } = new ObservableCollectionWithRange<ContentCardViewModel>();

        public string Title { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// True if at least one stream can page further; reading it builds the streams if they do
        /// not exist yet.
        /// </summary>
        public bool CanLoadMore => this.Streams.Any(s => s.CanPageMoreCards());

        protected CardStreams Streams
        {
            get
            {
                // Built once per instance. GetType().Name is the concrete subclass's name, so each
                // page kind gets its own factories, and one Random is shared by all of them.
                if (this.streams == null)
                {
                    var random = new Random();
                    this.streams = new CardStreams();
                    foreach (var factory in CardLayout.GetFactories(this.GetType().Name))
                    {
                        factory.CreateCardStream(random, this.streams);
                    }
                }

                return this.streams;
            }
        }

        public override Task StartAsync()
        {
            // Runs on every start, before the load, so the subclass's settings, such as a topic
            // id, reach the streams that are about to load.
            this.ConfigureStreams(this.Streams);
            return this.LoadAsync(() => Task.WhenAll(this.Streams.Select(s => s.LoadCardsAsync())));
        }

        public Task LoadNextPageAsync()
        {
            // Streams that cannot page further are skipped. If none can, Task.WhenAll over an
            // empty set completes at once and Cards is still rebuilt from what the streams hold.
            return this.LoadAsync(() => Task.WhenAll(this.Streams.Where(s => s.CanPageMoreCards()).Select(s => s.LoadCardsOfNextPageAsync())));
        }

        /// <summary>
        /// Sets what the page's streams load (a query path, search text or address).
        /// </summary>
        protected virtual void ConfigureStreams(CardStreams streams)
        {
        }

        private async Task LoadAsync(Func<Task> load)
        {
            var busy = this.BusyContext.SetBusy();
            try
            {
                // Cleared before the load so that a retry hides the previous error while it runs.
                this.ErrorContext.ClearError();
                await load();
                var cards = new List<ContentCardViewModel>();
                foreach (var stream in this.Streams)
                {
                    // Streams are placed one after another into the same list, each by its own
                    // behaviour. The list is complete before Cards changes, so the view sees one
                    // clear followed by one range add.
                    stream.Behaviour.Place(cards, stream.Cards);
                }

                this.Cards.Clear();
                this.Cards.AppendRange(cards);
            }
            catch (Exception ex)
            {
                // The retry captures the same load delegate, so a failed next-page load retries
                // the next page rather than the whole start. Action cannot await, so the returned
                // task is passed to LogAndContinueOnFaulted.
                this.ErrorContext.SetError(ex, () => this.LoadAsync(load).LogAndContinueOnFaulted());
            }
            finally
            {
                // In finally so the busy count drops whether the load succeeds or fails.
                busy.Done();
            }
        }
    }
}
