using System;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary> Packs a property bag into the 2nd version of the OCA wire
	/// string ("2:NAME=value,flags&amp;..."), the form WireOb2Unpacker reads.
	/// </summary>
	public class WireOb2Packer : WireOb3Packer
	{
		/// <summary>
		/// Only the header differs; entries keep the 3rd-version layout.
		/// </summary>
		protected internal override String Version
		{
			get
			{
				return "2:";
			}
		}

		/// <summary>
		/// Ids travel as plain names rather than 6-bit digits.
		/// </summary>
		protected internal override String packID(int id)
		{
			return IDHelper.idToName(id);
		}
	}
}
