/*
 * Holds one torque reading: its value, unit text and span, which default to zero and empty.
 */
using System;

namespace LordeNo {
    public class TorqueSample {
        public double Torque { get; set; }
        public string Units { get; set; }
        public double Span { get; set; }
        public TorqueSample() {
            Torque = 0;
            Units = string.Empty;
            Span = 0;
        }
        public TorqueSample(double torqueValue, string torqueUnits, double spanValue) {
            Torque = torqueValue;
            Units = torqueUnits;
            Span = spanValue;
        }
        public string Formatted() {
            // Adds no separator and formats the number in the current culture, so 13.3 with "N.m"
            // gives "13.3N.m".
            return string.Format("{0}{1}", Torque, Units);
        }
    }
}
