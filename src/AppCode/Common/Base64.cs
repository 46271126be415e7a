/*
 * Converts strings to and from Base64 through a given encoding, defaulting to UTF-8 when it is
 * null.
 */
using System;
using System.Text;

namespace Com.TELMEBEX.AppCode.Common
{
	public sealed class Base64
	{
		public static string EncodeBase64(Encoding encode, string source)
		{
			if (source == null) return "";
			byte[] bytes = (encode ?? Encoding.UTF8).GetBytes(source);
			return Convert.ToBase64String(bytes);
		}

		public static string EncodeBase64(string source)
		{
			if (string.IsNullOrEmpty(source) == true) return "";
			return Base64.EncodeBase64(Encoding.UTF8, source);
		}

		public static string DecodeBase64(Encoding encode, string result)
		{
			// Null comes back as null here but as an empty string from the one-argument overload;
			// malformed input makes FromBase64String throw FormatException.
			if (string.IsNullOrEmpty(result) == true) return result;
			return (encode ?? Encoding.UTF8).GetString(Convert.FromBase64String(result));
		}

		public static string DecodeBase64(string result)
		{
			if (string.IsNullOrEmpty(result) == true) return "";
			return Base64.DecodeBase64(Encoding.UTF8, result);
		}
	}
}
