/*
 * Drives the whole panel as a user would: a MainView is joined to a Presenter and an
 * OfflineControlPort, and buttons are found by name and clicked. Results are read back from the
 * port's state, the status text, the hex display and the key colors. File loads run on another
 * thread, so Load records the port's change events under a lock and pumps messages until protect
 * comes back on. xUnit builds a fresh instance, view and port for each test, and the assembly
 * attribute runs all tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using bLib.Controls;
using Core;
using UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The panel through MainView, Presenter and OfflineControlPort, joined as Program joins them.
    /// </summary>
    public class PanelTests : IDisposable
    {
        private readonly MainView view = new MainView();
        private readonly OfflineControlPort port = new OfflineControlPort();
        private readonly List<string> seen = new List<string>();

        public PanelTests() {
            new Presenter(view, port);
            view.Show();
            // Pumps pending messages so the Reset sent at construction is shown before any test
            // checks it.
            Application.DoEvents();
        }

        public void Dispose() {
            view.Dispose();
        }

        private Control Find(string name) {
            // Searches child controls recursively; a missing name throws at [0] rather than giving
            // null.
            return view.Controls.Find(name, true)[0];
        }

        private void Click(string name) {
            ((Button)Find(name)).PerformClick();
        }

        private string Status {
            get { return Find("textInfo").Text; }
        }

        [Fact]
        public void StartShowsResetAndSendsItToThePort() {
            Assert.Equal("Membership Card Control Panel", view.Text);
            Assert.Equal(CPUMode.Reset, port.CPUMode);
            Assert.Equal("RESET", Status);
            Assert.Equal("00", Find("hexDisplay").Text);
            Assert.Equal(Color.DodgerBlue, Find("keyReset").BackColor);
        }

        [Fact]
        public void ModeKeysSetThePortModeAndShowIt() {
            Click("keyRun");
            Assert.Equal(CPUMode.Run, port.CPUMode);
            Assert.Equal("RUNNING", Status);
            Assert.Equal(Color.DodgerBlue, Find("keyRun").BackColor);
            Assert.Equal(Color.SlateGray, Find("keyReset").BackColor);
            Click("keyReset");
            Assert.Equal(CPUMode.Reset, port.CPUMode);
            Assert.Equal("RESET", Status);
        }

        [Fact]
        public void MPKeyTogglesProtectAndTheLoadStatus() {
            Click("keyLoad");
            // In Load mode the status follows protect: Disabled shows LOADING and Enabled shows
            // READING. The MP key is blue only while protect is Enabled.
            Click("keyMP");
            Assert.Equal(MemoryProtect.Disabled, port.MemoryProtect);
            Assert.Equal("LOADING", Status);
            Assert.Equal(Color.SlateGray, Find("keyMP").BackColor);
            Click("keyMP");
            Assert.Equal(MemoryProtect.Enabled, port.MemoryProtect);
            Assert.Equal("READING", Status);
            Assert.Equal(Color.DodgerBlue, Find("keyMP").BackColor);
        }

        [Fact]
        public void LoadStatusReadsProtectSetBeforeIt() {
            Click("keyLoad");
            Assert.Equal("READING", Status);
            Click("keyReset");
            // Toggling MP during Reset leaves RESET shown, but the Disabled state it sets is read
            // when Load comes next.
            Click("keyMP");
            Assert.Equal("RESET", Status);
            Click("keyLoad");
            Assert.Equal("LOADING", Status);
        }

        [Fact]
        public void HexKeysShiftIntoTheByteSentAndShown() {
            // Each key shifts in one digit, 00 then 0A then AB, and the byte reaches the port as
            // well.
            Click("keyA");
            Assert.Equal("0A", Find("hexDisplay").Text);
            Click("keyB");
            Assert.Equal("AB", port.Data);
            Assert.Equal("AB", Find("hexDisplay").Text);
        }

        [Fact]
        public void InputButtonIsDownOnlyWhileHeld() {
            Button input = (Button)Find("buttonINP");
            // Simulates the press through the protected OnMouseDown and OnMouseUp, since
            // PerformClick gives no separate down and up.
            Mouse(input, "OnMouseDown");
            Assert.Equal(InputState.Down, port.InputState);
            Assert.Equal(Color.LimeGreen, input.BackColor);
            Mouse(input, "OnMouseUp");
            Assert.Equal(InputState.Up, port.InputState);
            Assert.Equal(Color.ForestGreen, input.BackColor);
        }

        [Fact]
        public void FileLoadSendsEachDataByteBetweenLoadAndReset() {
            // The record :02000000C4F149 holds two data bytes, C4 and F1. Each is sent, then
            // pulsed Down and Up on input, all between protect off with Load and Reset with
            // protect back on.
            Assert.Equal(new[] { "Disabled", "Load", "C4", "Down", "Up", "F1", "Down", "Up", "Reset", "Enabled" },
                Load(":02000000C4F149\n:00000001FF\n"));
            Assert.Equal("RESET", Status);
        }

        [Fact]
        public void FileLoadPairsDigitsOfDataRecordsAcrossLines() {
            // By the expected result, the odd digit runs ABC and D join into the bytes AB and CD,
            // while the blank line and the type 04 record add none.
            Assert.Equal(new[] { "Disabled", "Load", "AB", "Down", "Up", "CD", "Down", "Up", "Reset", "Enabled" },
                Load(":01000000ABCFF\n\n:02000004FFFFFC\n:01000000DFF\n:00000001FF\n"));
        }

        [Fact]
        public void QLedLightsWhilePortQIsTrue() {
            port.QState = true;
            Assert.True(((LED)Find("ledQ")).Active);
            port.QState = false;
            Assert.False(((LED)Find("ledQ")).Active);
        }

        private static void Mouse(Control control, string method) {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Loads the text as a file and records the port's changes until protect is back on,
        /// pumping messages meanwhile, since the loading thread Invokes onto the form.
        /// </summary>
        private List<string> Load(string text) {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            // These handlers may run on the loading thread, so Record and Recorded share a lock on
            // seen.
            port.CPUModeChanged += (s, e) => Record(port.CPUMode.ToString());
            port.MPModeChanged += (s, e) => Record(port.MemoryProtect.ToString());
            port.INPStateChanged += (s, e) => Record(port.InputState.ToString());
            port.DataChanged += (s, e) => Record(port.Data);
            view.Presenter.LoadFromFile(file);
            DateTime end = DateTime.Now.AddSeconds(20);
            // Enabled is the last change a load makes, so its arrival ends the wait. The 20 second
            // limit stops a stuck load from hanging the run; the test then fails on the list.
            while (!Recorded("Enabled") && DateTime.Now < end) {
                Application.DoEvents();
            }
            File.Delete(file);
            return seen;
        }

        private void Record(string change) {
            lock (seen) {
                seen.Add(change);
            }
        }

        private bool Recorded(string change) {
            lock (seen) {
                return seen.Contains(change);
            }
        }
    }
}
