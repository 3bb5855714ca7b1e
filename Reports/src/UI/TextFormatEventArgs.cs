/*
 * Event payload carrying a value and its format string, both read-only, plus text that a handler
 * may replace.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public class TextFormatEventArgs : EventArgs {
		private string text;
		private object value;
		private string format;
		public string Text { 
			get { return this.text;}
			set { this.text = value;}
		}
		public object Value { get { return this.value;}}
		public string Format { get { return this.format;}}

		/// <summary>
		/// Internal, so only this assembly creates instances; the arguments come as text, format,
		/// value.
		/// </summary>
		internal TextFormatEventArgs(string text, string format, object value)
		{
			this.text = text;
			this.format = format;
			this.value = value;
		}
	}
}
