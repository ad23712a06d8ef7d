/*
 * Checks what the shared form shows once started: the client announces its name and port to the
 * server, the arm list is loaded with 大臂 chosen, and the simulator receives the monitor query
 * before any move record.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace FenreNo.Tests
{
    [Collection("Form")]
    public class StartTests
    {
        readonly FormHost Host;

        public StartTests(FormHost Host)
        {
            this.Host = Host;
        }

        [Fact]
        public void StartLoadsTheListsAndAnnouncesTheClient()
        {
            string Announcement = Host.WaitServerMessage("NewClient#");
            Assert.Contains("Name:Participant_1;", Announcement);
            Assert.Contains("Port:" + Host.ClientEndPoint.Port + ";", Announcement);
            Assert.Equal(new[] { "大臂", "小臂" }, Host.StartTargetNames);
            Assert.Equal("大臂", Host.StartTargetName);
            // Waiting for a record whose second byte is 112 lets the start-up traffic arrive
            // before the order of records is judged.
            FormHost.WaitFor(() => { lock (Host.SimulatorRecords) return Host.SimulatorRecords.Exists(r => r[1] == 112); });
            // The monitor panel's objects (载荷 first) are asked for at start, before any move.
            lock (Host.SimulatorRecords)
            {
                int Query = Host.AllRecords.FindIndex(r => r[1] == 101 && r[2] == 9);
                int Move = Host.AllRecords.FindIndex(r => r[1] == 98 || r[1] == 100);
                Assert.True(Query >= 0 && (Move < 0 || Query < Move), "query " + Query + ", first move " + Move);
            }
        }
    }
}
