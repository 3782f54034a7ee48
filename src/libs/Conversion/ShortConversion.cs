namespace BusinessObjects.CELIB.Conversion
{	
	/// <summary>
	/// converts short to object
	/// </summary>
	public class ShortConversion
	{	
		/// <summary>
		/// converts string to a short value object
		/// </summary>
        /// <param name="s">string</param>
		/// <returns></returns>
		public static object parseShort(string s)
		{
			object returnObject = IntegerConversion.parseInteger (s);
			return (returnObject);
		}
	}
}
