using System;

namespace IxriLin.Exceptions
{
	/// <summary>
	/// This class provides customized ExceptionHandling
	/// </summary>
	public class ExceptionHandling : System.ApplicationException
	{
		/// <summary>
		/// Adds no members beyond ApplicationException.
		/// </summary>
		public ExceptionHandling()
		{

		}
	}
}
