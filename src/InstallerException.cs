/*
 * An ApplicationException subtype built from a message, an inner exception, or both.
 */
using System;

namespace IxriLin {
	public class InstallerException : ApplicationException {
		/// <summary>
		/// Copies the inner exception's message, so a null oEx throws NullReferenceException here.
		/// </summary>
		public InstallerException(Exception oEx)
			: base(oEx.Message, oEx) {
		}

		public InstallerException(string message, Exception oEx)
			: base(message, oEx) {
		}

		public InstallerException(string message)
			: base(message) { }
	}
}
