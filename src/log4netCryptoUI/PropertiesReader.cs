/*
 * Reads name=value lines from an ISO-8859-1 stream into a Hashtable, trimming both the name and
 * the value. Blank lines, lines without '=', and lines whose name is empty are skipped.
 */
using System;
using System.IO;
using System.Collections;
namespace com.crystaldecisions.celib.io
{
	public class PropertiesReader
	{
		public static System.Collections.IDictionary readProperties(System.IO.Stream stream)
		{
			System.Collections.IDictionary properties = new System.Collections.Hashtable();
			//in .NET, we don't need input stream reader here
			System.IO.StreamReader input = new System.IO.StreamReader(new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("iso-8859-1")).BaseStream, new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("iso-8859-1")).CurrentEncoding);
			
			while (true)
			{
				System.String line = input.ReadLine();
				if (line == null)
				{
					break;
				}
				
				line = line.Trim();
				if (line.Length == 0)
				{
					continue;
				}
				
				// Only the first '=' splits the line, so "a=b=c" gives name "a" and value "b=c".
				System.Int32 equalPos = line.IndexOf('=');
				if (equalPos == - 1)
				{
					//invalid
					continue;
				}
				
				System.String name = line.Substring(0, (System.Math.Min(line.Length, equalPos)) - (0));
				name = name.Trim();
				if (name.Length == 0)
				{
					// invalid
					continue;
				}

				// A later line with the same name overwrites the earlier value.
				properties[name] = line.Substring(equalPos + 1).Trim();
			}
			
			return properties;
		}
	}
}
