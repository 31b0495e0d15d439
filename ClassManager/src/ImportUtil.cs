/*
 * Splits one line of import text into fields separated by commas or semicolons. Each GetField call
 * returns the next field and shortens the caller's string past it, so repeated calls walk the
 * whole line.
 */
using System;

namespace ClassManager
{
	/// <summary>
	/// Splits delimited import lines into fields.
	/// </summary>
	public class ImportUtil
	{
		public ImportUtil()
		{
		}

		/// <summary>
		/// Skips leading whitespace. A quoted field may contain delimiters; text after Len
		/// characters and anything up to the next delimiter is discarded. Example: for "Smith,
		/// J";42 it returns Smith, J and leaves 42 in Str.
		/// </summary>
		public string GetField(ref string Str, int Len)
		{
			int        i;
			char[]     buf;
			string     strRet;
			
			i = 0;
			strRet = "";
			buf = Str.ToCharArray();
			if (buf.Length==0) return "";
			//....Check for " and delimiters , ;
			while (i<buf.Length && char.IsWhiteSpace(buf[i])) 
			{ i++; }

			if (i<buf.Length && buf[i] == '\"') 
			{
				i++;
				while(i<buf.Length && buf[i] != '\"' && strRet.Length < Len)
				{
					strRet = strRet  + buf[i].ToString();
					i++;
				}
				while(i<buf.Length && buf[i] != '\"') 
				{
					i++;
				}
				while(i<buf.Length && buf[i] != ',' && buf[i] != ';')
				{
					i++;
				}
				i++;
			}
			else 
			{
				while(i<buf.Length && buf[i] != ',' && buf[i] != ';' && strRet.Length < Len)
				{
					strRet = strRet  + buf[i].ToString();
					i++;
				}
				if (i<buf.Length && buf[i] != ',' && buf[i] != ';')
				{
					while (i<buf.Length && buf[i] != ',' && buf[i] != ';')
					{
						i++;
					}
				}
				i++;
			}
			
			if (i < buf.Length)
			{
				Str = Str.Substring(i);
			}
			else 
			{
				Str="";
			}

			strRet = strRet.Trim();
		
			return(strRet);
	

		}
	}
}
