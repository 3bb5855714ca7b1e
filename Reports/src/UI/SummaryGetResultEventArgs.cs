/*
 * Event payload that gives a handler the list of calculated values and lets it write back a Result
 * and a Handled flag.
 */
using System;
using System.Collections;

namespace DevExpress.XtraReports.UI {
    public class SummaryGetResultEventArgs : EventArgs {
        private object result;
        private bool handled;
        private ArrayList calculatedValues;

		/// <summary>
		/// The list reference is stored as passed, so CalculatedValues exposes the caller's own
		/// list.
		/// </summary>
		public SummaryGetResultEventArgs(ArrayList calculatedValues) { 
			this.calculatedValues = calculatedValues;
		}
		public ArrayList CalculatedValues { get { return calculatedValues; } }
		public object Result {
			get { return result; }
			set { result = value; }
		}
		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}
    }
}
