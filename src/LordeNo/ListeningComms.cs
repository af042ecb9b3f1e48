using System;
using System.Globalization;
using System.Linq;
using System.IO.Ports;
using System.Timers;

namespace LordeNo {
    /// <summary>
    /// Wraps one serial port that the caller polls with ListenForTorque. ReceivingData tells
    /// whether recent polls have been returning lines.
    /// </summary>
    public class ListeningComms {
        const int DEFAULT_BAUD_RATE = 230400;
        /// <summary>
        /// 0..7,C,1,DEG,NA
        /// char [0]    - Measurement mode. Digit 0~7, C or A (Peak/CINT/CPEAK/ANGLE/BREAK/BREAK-p/FRICTL/FRC-S/ErrorCode)
        /// char [1]    - Digit = Peak Torque, "------" or "fffff.f" or "  Error" or "!Error!" or "-Error-
        /// char [2]    - Unit
        /// char [3]    - Angle(ignored)
        /// char [4]    - Digit = Peak Torque Percentage of Span, Span Value
        /// Reading example:	0,0,N.m,0,13.3
        /// </summary>
        private const byte MEASUREMENT_MODE = 0;    // index of data portion of comm string
        private const byte TORQUE_VALUE = 1;        // torque value
        private const byte TORQUE_UNITS = 2;        // torque units
        private const byte ANGLE_VALUE_IGNORED = 3; // angle value (ignored)
        private const byte SPAN_VALUE = 4;          // span value
        public bool Listening { get { return serialPort.IsOpen; } }
        public bool ReceivingData { get; private set; } // state of the connection (whether connection is on or not)
        public string MeasurementMode { get; private set; }
        public bool StartOfPeakReading { get; set; }
        public bool EndOfPeakReading { get; set; }
        public string Port { get { return serialPort.PortName; } set { serialPort.PortName = value; } }
        public int BaudRate { get { return serialPort.BaudRate; } set { serialPort.BaudRate = value; } }
        private SerialPort serialPort = new SerialPort();   // serial port, defaults to COM1
        private System.Timers.Timer timerDelayedOff = new System.Timers.Timer();    // created delayed off to smooth data transfer link state
        public ListeningComms(string portName = "") {   // comm port name connected to Lanrevan Value Series Digital Analyzer
            try {
                if (serialPort.IsOpen) serialPort.Close();  // close port if already open
            } catch { }
            BaudRate = DEFAULT_BAUD_RATE;    // set desired baud rate for serial port communication (all else stayed default)
            // An empty name keeps the SerialPort default port name.
            if (portName != string.Empty) Port = portName;   // if desired com port specified, set it accordingly
            serialPort.DataBits = 8;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.Handshake = Handshake.None;
            ReceivingData = false;
            StartOfPeakReading = false; // haven't seen start/end of peak reading
            EndOfPeakReading = false;
            // create delayed off timer by 50 mSec to be able to catch EOL from tool otherwise Start Trigger could be chewed up
            timerDelayedOff.AutoReset = false;  // one-shot timer
            timerDelayedOff.Interval = 50;
            timerDelayedOff.Enabled = false;
            // The handler runs on a thread-pool thread, so ReceivingData can change from outside
            // the polling thread.
            timerDelayedOff.Elapsed += TimerDelayedOff_Elapsed;
        }

        public void StartListening() {
            if (serialPort.IsOpen) return;  // if already open, nothing else to do
            try {
                serialPort.Open();
                Logging.AddEvent(LogEvent.TYPE.INFO, "StartListening", "Listening on Com Port " + Port, "", "");
                // Drop bytes buffered before listening, so the first poll sees only lines sent
                // after opening.
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                StartOfPeakReading = false;
                EndOfPeakReading = false;
            } catch (Exception e) {
                Logging.AddEvent(LogEvent.TYPE.ERR, "StartListening", "Exception opening Com Port " + Port + ": " + e.Message, "", "");
            }
        }

        /// <summary>
        /// Clears both flags so that the caller waits for a new peak. This class never sets them
        /// true.
        /// </summary>
        public void ListenForNewPeakReading() {
            StartOfPeakReading = false;
            EndOfPeakReading = false;
        }

        public void StopListening() {
            if (!serialPort.IsOpen) return; // if not listening, nothing else to do
            try {
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                StartOfPeakReading = false; // reset peak reading state
                EndOfPeakReading = false;
                serialPort.Close();
                Logging.AddEvent(LogEvent.TYPE.INFO, "StopListening", "Closed Com Port " + Port, "", "");
            } catch (Exception e) {
                Logging.AddEvent(LogEvent.TYPE.ERR, "StopListening", "Exception opening Com Port " + Port + ": " + e.Message, "", "");
            }
        }

        /// <summary>
        /// Waits until there's a capture of torque, from rundown:
        /// 0..7,C,1,DEG,NA
        /// char [0]    - Measurement mode. Digit 0~7, C or A (Peak/CINT/CPEAK/ANGLE/BREAK/BREAK-p/FRICTL/FRC-S/ErrorCode)
        /// char [1]    - Digit = Peak Torque, "------" or "fffff.f" or "  Error" or "!Error!" or "-Error-
        /// char [2]    - Unit
        /// char [3]    - Angle(ignored)
        /// char [4]    - Digit = Peak Torque Percentage of Span, Span Value
        /// Reading example:	0,0,N.m,0,13.3
        /// or
        /// Retrieve Peak Data (Torque in Peak Mode) print out ------, fffff.f, " Error", !Error", -Error"
        /// Retrieve Torque Data print out 215.5
        /// Retrieve Angle Data print out 60.6.
        /// Retrieve Shunt Calibration Data print 0 for step 0 to 5, and 1 for step 6.
        /// </summary>
        /// <returns></returns>
        public TorqueSample ListenForTorque()
        {
            TorqueSample torque = new TorqueSample();
            if (!Listening)  // not listening? get out
            {
                ReceivingData = false;
                return torque;
            }
            // A partial line with no newline makes ReadLine throw a TimeoutException after 100 ms.
            // This is caught below and treated as no data.
            serialPort.ReadTimeout = 100;
            try {
                string commData = string.Empty;
                // Every complete buffered line is read, but only the newest is kept. Earlier
                // readings in the same poll are lost.
                while (serialPort.BytesToRead > 0) {  // keep the last line read from the buffer
                    commData = serialPort.ReadLine();
                }
                if (commData != string.Empty) {   // have any data left? comm string can be empty on last line of read
                    string[] commDataSet = commData.Split(',');   // split data to what is needed
                    // A line with fewer than three fields is ignored: ReceivingData is unchanged
                    // and the sample stays 0 with empty units.
                    if (commDataSet.Length >= 3) {  // need at least mode/torque/units
                        ReceivingData = true;
                        timerDelayedOff.Enabled = false;    // data arrived, so no postponed ReceivingData = false
                        MeasurementMode = commDataSet[MEASUREMENT_MODE];
                        // torque value
                        if (!double.TryParse(commDataSet[TORQUE_VALUE], NumberStyles.Float, CultureInfo.InvariantCulture, out double res)) {
                            torque.Torque = 0;  // it's an issue if it won't parse as it should be parseable
                        } else {
                            torque.Torque = res;
                        } // and add units back to it as well
                        torque.Units = commDataSet[TORQUE_UNITS];
                    }
                    // Span comes only from the fifth field. The angle field at index 3 is skipped.
                    if (commDataSet.Length >= 5) {  // if there's also span - take it in as well
                        if (!double.TryParse(commDataSet[SPAN_VALUE], NumberStyles.Float, CultureInfo.InvariantCulture, out double span)) {
                            torque.Span = 0;  // it's an issue if it won't parse as it should be parseable
                        } else {
                            torque.Span = span;
                        }
                    }
                } else {
                    timerDelayedOff.Enabled = true;   // prepare for postponed ReceivingData = false for 50 msec
                }
            } catch (TimeoutException) {
                ReceivingData = false;
            } catch (Exception e) {
                Logging.AddEvent(LogEvent.TYPE.ERR, "ListenForTorque", "Exception waiting for data on " + Port + ": " + e.Message, "", "");
                ReceivingData = false;  // any issues like port disconnects or whatnot, then we aren't receiving data
            }
            return torque;
        }

        private void TimerDelayedOff_Elapsed(object sender, ElapsedEventArgs e) {
            timerDelayedOff.Enabled = false;
            ReceivingData = false;  // if timed out on 50 msec, show off
        }
    }
}
