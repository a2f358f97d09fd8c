/*
 * Unit tests for the non-visual types, none of which needs a shown form. They cover Host's change
 * event and its name-based equality, and which TaskGroup and TaskItem setters raise
 * PropertyChanged. They also check that the string table has text for every id, and that MyDebug
 * writes timed lines to the trace listeners.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace GarmeRia.Tests
{
    public class HostTests
    {
        [Fact]
        public void StatusSetRaisesConnectionChangedWithTheNewValue()
        {
            Host host = new Host("alpha");
            List<Host.eConnectionStatus> seen = new List<Host.eConnectionStatus>();
            host.ConnectionChanged += source => seen.Add(((Host)source).ConnectionStatus);

            host.ConnectionStatus = Host.eConnectionStatus.CONNECTING;
            // Setting the same status twice raises the event twice, so the setter does not compare
            // with the old value.
            host.ConnectionStatus = Host.eConnectionStatus.CONNECTING;

            Assert.Equal(new List<Host.eConnectionStatus> { Host.eConnectionStatus.CONNECTING, Host.eConnectionStatus.CONNECTING }, seen);
        }

        [Fact]
        public void HostsAreEqualByNameOnly()
        {
            Host connected = new Host("alpha");
            connected.ConnectionStatus = Host.eConnectionStatus.CONNECTED;

            // Equality ignores the status: a connected host equals a fresh one of the same name
            // and hashes the same.
            Assert.True(connected == new Host("alpha"));
            Assert.Equal(connected.GetHashCode(), new Host("alpha").GetHashCode());
            Assert.True(connected != new Host("beta"));
            Assert.False(connected == null);
            // Two hosts built without a name are equal as well.
            Assert.True(new Host() == new Host());
        }
    }

    public class TaskTests
    {
        [Fact]
        public void PropertyChangedComesFromThePropertiesThatRaiseIt()
        {
            TaskGroup group = new TaskGroup("Tasks", "hint");
            TaskItem item = new TaskItem("Run", "hint", null);
            List<object> sources = new List<object>();
            // sources.Add fits the handler's single object parameter, so the list records each
            // sender in order.
            group.PropertyChanged += sources.Add;
            item.PropertyChanged += sources.Add;

            group.Caption = "Other";
            group.Visible = false;
            group.Expanded = false;
            item.SmallImageIndex = 2;
            item.Caption = "Stop";
            item.Hint = "other";
            item.Visible = false;
            item.Enabled = false;

            // The test expects two events from the group's three setters and four from the item's
            // five.
            Assert.Equal(new object[] { group, group, item, item, item, item }, sources);
        }
    }

    public class StringTableTests
    {
        [Fact]
        public void EveryIdHasItsText()
        {
            foreach (Str id in Enum.GetValues(typeof(Str)))
                Assert.False(string.IsNullOrEmpty(StringTable.GetString(id)), id.ToString());

            Assert.Equal("< Back", StringTable.GetString(Str.BTN_WIZARD_BACK));
            Assert.Equal("Context:", new StringTable()[Str.LABEL_CONTEXT]);
            // Format returns the text unchanged when it holds no placeholder for the argument.
            Assert.Equal("Context:", StringTable.Format(Str.LABEL_CONTEXT, "unused"));
        }
    }

    public class MyDebugTests
    {
        class Recorder : TraceListener
        {
            public List<string> Lines = new List<string>();
            /// <summary>
            /// Write is ignored, so only the WriteLine calls are recorded, one per line.
            /// </summary>
            public override void Write(string message) { }
            public override void WriteLine(string message) { Lines.Add(message); }
        }

        [Fact]
        public void EachLineGoesToTheListenersWithItsTimes()
        {
            Recorder recorder = new Recorder();
            Trace.Listeners.Add(recorder);
            try
            {
                MyDebug.MyOutputDebugStr("first");
                // The 300 ms pause gives the second line a measurable delta.
                Thread.Sleep(300);
                MyDebug.MyOutputDebugStr("second");
            }
            finally
            {
                Trace.Listeners.Remove(recorder);
            }

            Assert.Equal(2, recorder.Lines.Count);
            // Each line reads {total} - {since the previous line} - text, both in seconds with
            // three decimals, e.g. "{12.345} - {0.301} - second".
            Regex line = new Regex(@"^\{(\d+\.\d{3})\} - \{(\d+\.\d{3})\} - (\w+)$");
            Match first = line.Match(recorder.Lines[0]), second = line.Match(recorder.Lines[1]);
            Assert.True(second.Success, recorder.Lines[1]);
            Assert.Equal("second", second.Groups[3].Value);
            double delta = double.Parse(second.Groups[2].Value);
            // The delta must cover the 300 ms sleep; up to one second is allowed for a slow
            // machine.
            Assert.InRange(delta, 0.3, 1.0);
            // The second total must be at least the first plus the delta, with 1 ms of slack for
            // rounding to three decimals.
            Assert.True(double.Parse(second.Groups[1].Value) >= double.Parse(first.Groups[1].Value) + delta - 0.001);
        }
    }
}
