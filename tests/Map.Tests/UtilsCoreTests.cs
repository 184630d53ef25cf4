/*
 * Tests the core utilities: ObservableStack's change events, the order in which Bindable's
 * SetProperty runs previews, listeners and one-shot listeners, string and number helpers, JSON
 * path parsing and the bidirectional-text helpers. The nested Model exposes one int property
 * routed through SetProperty so Bindable's hooks can be observed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using Map.Utils;
using Utils;
using Xunit;

namespace Map.Tests
{
    public class UtilsCoreTests
    {
        /// <summary>
        /// Value's setter passes the backing field by ref to SetProperty, which stores the value
        /// and raises the hooks.
        /// </summary>
        private class Model : Bindable
        {
            private int value;

            public int Value
            {
                get { return this.value; }
                set { this.SetProperty(ref this.value, value); }
            }
        }

        [Fact]
        public void StackPopsLastPushedAndRaisesCollectionChangeBeforeCount()
        {
            var stack = new ObservableStack<string>();
            var events = new List<string>();
            // Records collection events as +item@index, -item@index or the action name. The
            // PropertyChanged handler reads Count as it fires, which shows the count is already
            // updated.
            stack.CollectionChanged += (s, e) => events.Add(e.Action == NotifyCollectionChangedAction.Add ? "+" + e.NewItems[0] + "@" + e.NewStartingIndex
                : e.Action == NotifyCollectionChangedAction.Remove ? "-" + e.OldItems[0] + "@" + e.OldStartingIndex : e.Action.ToString());
            stack.PropertyChanged += (s, e) => events.Add(e.PropertyName + "=" + stack.Count);

            stack.Push("a");
            stack.Push("b");
            Assert.Equal("b", stack.Peek());
            Assert.Equal("b", stack.Pop());
            // "b" is pushed at index 1 and popped from index 1, so the top of the stack is the
            // last index. Each collection event comes before its Count change.
            Assert.Equal(new[] { "+a@0", "Count=1", "+b@1", "Count=2", "-b@1", "Count=1" }, events);

            events.Clear();
            stack.Clear();
            stack.Clear();
            // A second Clear on an empty stack still raises Reset but no Count change. Pop on an
            // empty stack throws InvalidOperationException without raising any event, so the count
            // stays 3.
            Assert.Equal(new[] { "Reset", "Count=0", "Reset" }, events);
            Assert.Throws<InvalidOperationException>(() => stack.Pop());
            Assert.Equal(3, events.Count);
        }

        [Fact]
        public void SetPropertyPreviewsThenStoresThenRunsListenersBeforePropertyChanged()
        {
            var model = new Model { Value = 1 };
            var order = new List<string>();
            model.PreviewFor<int>("Value", (oldValue, newValue) => order.Add("preview " + oldValue + "->" + newValue + " stored " + model.Value));
            model.ListenFor("Value", () => order.Add("listener " + model.Value));
            model.PropertyChanged += (s, e) => order.Add("changed " + e.PropertyName);

            // Assigning the value already stored raises nothing at all.
            model.Value = 1;
            Assert.Empty(order);

            model.Value = 2;
            // The preview sees the old stored value (1), the listener sees the new one (2), and
            // PropertyChanged fires last.
            Assert.Equal(new[] { "preview 1->2 stored 1", "listener 2", "changed Value" }, order);
        }

        [Fact]
        public void OneShotListenerRunsOnceEvenWhenItChangesThePropertyAndStopListeningRemovesOneRegistration()
        {
            var model = new Model();
            int oneShots = 0;
            int listens = 0;
            Action listener = () => listens++;
            // The one-shot sets Value to 10 from inside its own run and is not run again by that
            // nested change. The listener is registered twice, so the changes to 5 and then 10
            // give 4 calls.
            model.ListenForOneShot("Value", () =>
            {
                oneShots++;
                model.Value = 10;
            });
            model.ListenFor("Value", listener);
            model.ListenFor("Value", listener);

            model.Value = 5;
            Assert.Equal(1, oneShots);
            Assert.Equal(10, model.Value);
            Assert.Equal(4, listens);

            // Only one of the two registrations is removed, so the change to 11 adds a single
            // call.
            model.StopListeningFor("Value", listener);
            model.Value = 11;
            Assert.Equal(1, oneShots);
            Assert.Equal(5, listens);
        }

        [Fact]
        public void StringHelpersKeepTheirEdgeCasesAndNumbersStayInvariantUnderACommaCulture()
        {
            // IsEmpty is true only for null and "", while IsNullOrWhiteSpace also accepts " ".
            // Only uppercase "A" counts as a start label and uppercase "B" as an end label.
            Assert.True(((string)null).IsEmpty());
            Assert.True(string.Empty.IsEmpty());
            Assert.False(" ".IsEmpty());
            Assert.True(" ".IsNullOrWhiteSpace());
            Assert.True("A".IsStartLabel());
            Assert.False("a".IsStartLabel());
            Assert.True("B".IsEndLabel());
            Assert.False("A".IsEndLabel());

            var saved = CultureInfo.CurrentCulture;
            try
            {
                // A clone of the invariant culture with a comma decimal separator and U+2212 as
                // the minus sign; ToInvarientString must still give "." and the ASCII hyphen.
                var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                comma.NumberFormat.NumberDecimalSeparator = ",";
                comma.NumberFormat.NegativeSign = "\u2212";
                CultureInfo.CurrentCulture = comma;
                Assert.Equal("-122.35", (-122.35).ToInvarientString());
                Assert.Equal("-3", (-3).ToInvarientString());
            }
            finally
            {
                // CurrentCulture is per thread, so it is restored in finally to keep a failed
                // assertion from affecting later tests on this thread.
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void JsonPathsSplitIntoKeysAndIndexesAndMalformedPathsGiveNull()
        {
            // Names become strings and bracketed numbers become ints, and consecutive brackets are
            // allowed. Null, an empty segment, a non-numeric index and text right after a bracket
            // each give null.
            Assert.Equal(new object[] { "resourceSets", 0, "resources", 1, "address", "locality" }, JsonHelper.ParsePath("resourceSets[0].resources[1].address.locality"));
            Assert.Equal(new object[] { "a", 2, 3 }, JsonHelper.ParsePath("a[2][3]"));
            foreach (var path in new[] { null, "a..b", "a[x]", "a[0]b" })
            {
                Assert.Null(JsonHelper.ParsePath(path));
            }
        }

        [Fact]
        public void TrimStripsDirectionMarksAtTheEndsOnlyAndRemoveStripsThemEverywhere()
        {
            // "en" wraps text in U+202A…U+202C and "ar" in U+202B…U+202C; the inner U+200E is
            // kept, and an empty string stays empty.
            string decorated = new BiDiHelper("en").DecorateIfNotEmpty("+1 (425)\u200E 555-0100");
            Assert.Equal("\u202A+1 (425)\u200E 555-0100\u202C", decorated);
            Assert.Equal("\u202B+1\u202C", new BiDiHelper("ar").DecorateIfNotEmpty("+1"));
            Assert.Equal("", new BiDiHelper("ar").DecorateIfNotEmpty(""));

            // TrimFlowChars strips only the outer marks, while RemoveFlowChars also drops the
            // inner U+200E. ConvertToTelString also removes spaces, parentheses and hyphens before
            // adding "tel:". Input of nothing but marks gives "" without any prefix.
            Assert.Equal("+1 (425)\u200E 555-0100", BiDiHelper.TrimFlowChars(decorated));
            Assert.Equal("+1 (425) 555-0100", BiDiHelper.RemoveFlowChars(decorated));
            Assert.Equal("tel:+14255550100", Helper.ConvertToTelString(decorated));
            Assert.Equal("", Helper.ConvertToTelString("\u202A\u202C"));
        }
    }
}
