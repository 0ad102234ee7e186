/*
 * Defines an exception that carries a key name, and a static helper class for turning exceptions
 * and dictionaries into text. SendToServer is an extension method: it hands the exception to
 * FB.LogException, then writes the text built by GetExceptionDetails to the console.
 */
using System;
using System.Linq;
using MimeRo.Analytics;

namespace FenroLin.Exceptions
{
	[Serializable]
	public class NoKeyAvailableException : Exception
	{
		public string KeyName;

		public NoKeyAvailableException(string keyname)
		{
			KeyName = keyname;
		}

		/// <summary>
		/// Ignores its argument and returns this exception's own ToString text.
		/// </summary>
		protected string GetExceptionDetails(Exception ex)
		{
		   return this.ToString();
		}

		/// <summary>
		/// The text holds only KeyName, so the base message and stack trace are left out.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[NoKeyAvailableException: KeyName={0}]", KeyName);
		}
	}

	public static class Debug
	{
		public static void SendToServer(this Exception ex) {
			FB.LogException(ex);
			Console.WriteLine(GetExceptionDetails(ex));
		}

		public static string DictionaryToString(System.Collections.IDictionary dictionary)
		{
			string dictionaryString = "{";
			// Each key and value is written in its string form.
			foreach (System.Collections.DictionaryEntry entry in dictionary)
			{
				dictionaryString = dictionaryString + entry.Key + " : " + entry.Value + ", ";
			}
			// TrimEnd drops the final comma and space, so entries a→1 and b→2 give "{a : 1, b :
			// 2}" and an empty dictionary gives "{}".
			return dictionaryString.TrimEnd(new char[] { ',', ' ' }) + "}";
		}

		/// <summary>
		/// Picks which exceptions to print, in this order: an AggregateException's inner exceptions
		/// if it has any, otherwise the single inner exception if there is one, otherwise the
		/// exception itself. Only one level is followed. Each chosen exception adds its ToString
		/// text and then its stack trace, joined with no separator.
		/// </summary>
		public static string GetExceptionDetails(Exception ex)
		{
			string result = null;
			System.Collections.Generic.IEnumerable<Exception> exceptions = System.Linq.Enumerable.Empty<Exception>();
			if (ex is AggregateException && ((ex as AggregateException).InnerExceptions.Any()))
			{
				exceptions = (ex as AggregateException).InnerExceptions;
			}
			else if (ex.InnerException != null)
			{
				exceptions = new Exception[] { ex.InnerException };
			}
			else
			{
				exceptions = new Exception[] { ex };
			}

			foreach (var e in exceptions)
			{
				result += e.ToString();
				result += e.StackTrace;
			}

			return result;
		}
	}
}
