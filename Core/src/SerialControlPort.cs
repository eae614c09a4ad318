/*
 * Talks to a device over a serial port whose name is read from SerialPort.txt when the port is
 * constructed. Commands go out as two-letter codes, one uppercased character at a time, with
 * CharacterDelay ms after each; the port opens on the first write. Replies arrive on the
 * SerialPort event thread. Each reply's first character is mapped onto CPUMode, MemoryProtect or
 * InputState, and anything else becomes Data, so the base change events are raised on that thread.
 */
namespace Core {
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;

    public class SerialControlPort : ControlPort {
        private SerialPort serialPort;

        public SerialControlPort() {
            CharacterDelay = 125;
            // Throws if the file cannot be read; Trim strips surrounding whitespace and any
            // trailing newline before the name is used.
            serialPort = new SerialPort(GetSerialPortFromFile());
            serialPort.DataReceived +=
                new SerialDataReceivedEventHandler(serialPort_DataReceived);
        }

        private string GetSerialPortFromFile() {
            return File.ReadAllText("SerialPort.txt").Trim(); 
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            if (e.EventType == SerialData.Chars) {
                // ReadLine waits for the port's NewLine, so each reply is handled as a whole line.
                string data = serialPort.ReadLine();
                switch (data[0]) { // The first character sent back determines what to do next
                    case 'I':
                        // 'I' replies carry a second letter: 'U' means Up and any other letter
                        // means Down. 'M' and 'R' follow the same pattern.
                        if (data[1] == 'U') {
                            this.InputState = InputState.Up;
                        }
                        else {
                            this.InputState = InputState.Down;
                        }
                        break;
                    // Both 'G' and "RU" map to Run; 'R' followed by any other letter maps to
                    // Reset.
                    case 'G':
                        this.CPUMode = CPUMode.Run;
                        break;
                    case 'L':
                        this.CPUMode = CPUMode.Load;
                        break;
                    case 'M':
                        if (data[1] == 'W') {
                            this.MemoryProtect = MemoryProtect.Disabled;
                        }
                        else {
                            this.MemoryProtect = MemoryProtect.Enabled;
                        }
                        break;
                    case 'R':
                        if (data[1] == 'U') {
                            this.CPUMode = CPUMode.Run;
                        }
                        else {
                            this.CPUMode = CPUMode.Reset;
                        }
                        break;
                    // Any other leading character, including a digit, is stored as display data in
                    // Data.
                    default:
                        this.Data = data;
                        break;
                }
            }
        }

        /// <summary>
        /// Milliseconds WriteData waits after each character; 125 unless set.
        /// </summary>
        public int CharacterDelay { get; set; }

        public string PortName {
            get { return serialPort.PortName; }
            set { serialPort.PortName = value; }
        }

        public int BaudRate {
            get { return serialPort.BaudRate; }
            set { serialPort.BaudRate = value; }
        }

        /// <summary>
        /// Only sends the command; the CPUMode property changes solely when a reply is handled in
        /// serialPort_DataReceived.
        /// </summary>
        public override void SetCPUMode(CPUMode mode) {
            switch (mode) {
                case CPUMode.Load:
                    this.WriteData("LD");
                    break;
                case CPUMode.Reset:
                    this.WriteData("RE");
                    break;
                case CPUMode.Run:
                    this.WriteData("GO");
                    break;
            }
        }

        public override void SetINPState(InputState state) {
            if (state == InputState.Down) {
                WriteData("ID");
            }
            else {
                WriteData("IU");
            }
        }

        public override void SetMPState(MemoryProtect mp) {
            if (mp == MemoryProtect.Disabled) {
                WriteData("MW");
            }
            else {
                WriteData("MP");
            }
        }

        /// <summary>
        /// Checks IsOpen first, so repeated Start or Stop calls do nothing.
        /// </summary>
        public override void Start() {
            if (!serialPort.IsOpen) {
                serialPort.Open();
            }
        }

        public override void Stop() {
            if (serialPort.IsOpen) {
                serialPort.Close();
            }
        }

        /// <summary>
        /// A two-character command takes about twice CharacterDelay: 250 ms at the default of 125.
        /// </summary>
        public override void WriteData(string data) {
            if (!serialPort.IsOpen) {
                serialPort.Open();
            }
            foreach (char c in data) {
                // Promote any lowercase letters to uppercase
                serialPort.Write(c.ToString().ToUpperInvariant());
                // Waits CharacterDelay ms after each character.
                Thread.Sleep(CharacterDelay);
            }
        }
    }
}
