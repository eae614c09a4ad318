/*
 * Runs the serial and parallel control ports end to end through a Presenter. The serial tests
 * start a Python board process and read each line it prints to see what the port sent. They feed
 * replies back by calling the port's private receive handler. The parallel test presets and reads
 * I/O address 888 directly. Dispose kills any board process that was started.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using Core;
using UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The serial link against the board stand-in (the test command preloads the
    /// pseudo-terminal shim), the parallel link against the inpout32 stand-in.
    /// </summary>
    public class LinkTests : IDisposable
    {
        /// <summary>
        /// Out32 writes a value at an I/O address and Inp32 reads one back; the parallel test uses
        /// them around the port's own writes.
        /// </summary>
        [DllImport("inpout32.dll")]
        private static extern void Out32(int address, int value);
        [DllImport("inpout32.dll")]
        private static extern int Inp32(int address);

        private readonly MainView view = new MainView();
        private Process board;

        public void Dispose() {
            view.Dispose();
            if (board != null) {
                board.Kill();
            }
        }

        /// <summary>
        /// Starts the board stand-in, which writes SerialPort.txt here, and joins a Presenter to a
        /// SerialControlPort on it; the Presenter sends RE.
        /// </summary>
        private Presenter StartSerial(out SerialControlPort port) {
            ProcessStartInfo start = new ProcessStartInfo("python3",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/board.py"));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            board = Process.Start(start);
            // Waits for the board's first line so the port is created only after the board is
            // running.
            Assert.StartsWith("board on", BoardLine());
            port = new SerialControlPort();
            return new Presenter(view, port);
        }

        /// <summary>
        /// Reads one stdout line and fails the test if none comes within 5 seconds, so a silent
        /// board can't hang the run.
        /// </summary>
        private string BoardLine() {
            var line = board.StandardOutput.ReadLineAsync();
            Assert.True(line.Wait(5000), "the board stand-in printed nothing");
            return line.Result;
        }

        [Fact]
        public void SerialSendsCommandsAndBytesInUpperCase() {
            SerialControlPort port;
            Presenter presenter = StartSerial(out port);
            presenter.CPUMode = CPUMode.Run;
            presenter.SendData("ab");
            // Lines arrive in send order: RE from the Presenter's constructor, GO for Run, then
            // the byte ab upper-cased.
            Assert.Equal("RE", BoardLine());
            Assert.Equal("GO", BoardLine());
            Assert.Equal("AB", BoardLine());
            port.Stop();
        }

        [Fact]
        public void SerialRepliesSetThePortState() {
            SerialControlPort port;
            StartSerial(out port);
            List<string> states = new List<string>();
            // "" reads the reply to the Presenter's RE.
            foreach (string command in new[] { "", "RU", "RE", "GO", "LD", "MW", "MP", "ID", "IU", "5a" }) {
                port.WriteData(command);
                Reply(port);
                states.Add(port.CPUMode + " " + port.MemoryProtect + " " + port.InputState + " " + port.Data);
            }
            // Each state is read right after its reply is handled. Data stays empty until the 5a
            // reply and reads back as 5A. MW is the one reply that turns protect Disabled and MP
            // turns it back on, while ID and IU move the input state.
            Assert.Equal(new[] { "Reset Enabled Up ", "Run Enabled Up ", "Reset Enabled Up ", "Run Enabled Up ",
                "Load Enabled Up ", "Load Disabled Up ",
                "Load Enabled Up ", "Load Enabled Down ", "Load Enabled Up ", "Load Enabled Up 5A" }, states);
            port.Stop();
        }

        /// <summary>
        /// Raises the port's DataReceived handler, the one step Mono's SerialPort leaves out.
        /// </summary>
        private static void Reply(SerialControlPort port) {
            // Builds the event args through their non-public constructor with SerialData.Chars,
            // then calls the handler with a null sender.
            object args = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(SerialData) }, null).Invoke(new object[] { SerialData.Chars });
            typeof(SerialControlPort).GetMethod("serialPort_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(port, new object[] { null, args });
        }

        [Fact]
        public void ParallelWritesZeroTo888ForResetAndBytesOnly() {
            Presenter presenter = new Presenter(view, new ParallelControlPort());
            // Presets 5 so the test can tell which calls write 888: Load leaves it at 5, while
            // Reset clears it to 0.
            Out32(888, 5);
            presenter.CPUMode = CPUMode.Load;
            Assert.Equal(5, Inp32(888));
            presenter.CPUMode = CPUMode.Reset;
            Assert.Equal(0, Inp32(888));
            Out32(888, 5);
            // Sending a byte also leaves 888 at 0 after the preset of 5.
            presenter.SendData("AB");
            Assert.Equal(0, Inp32(888));
            // Unlike mode and data, protect can't be set over the parallel port.
            Assert.Throws<NotSupportedException>(() => presenter.MemoryProtect = MemoryProtect.Disabled);
        }
    }
}
