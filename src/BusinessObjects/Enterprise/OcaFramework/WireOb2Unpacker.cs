using System;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary> Unpacks the 2nd version of the OCA wire string
	/// ("2:NAME=value,flags&amp;..."): the 3rd version with plain names.
	/// </summary>
	public class WireOb2Unpacker : WireOb3Unpacker, IBagUnpacker
	{
		private static readonly IBagUnpackerFactory s_v2UnpackerFactory = new WireOb2UnpackerFactory();

		private class WireOb2UnpackerFactory : IBagUnpackerFactory
		{
			public virtual IBagUnpacker makeUnpacker()
			{
				return new WireOb2Unpacker();
			}
		}

		/// <summary>
		/// This class lists IBagUnpacker again, so interface calls reach this member and nested
		/// bags are also read as version 2.
		/// </summary>
		public new IBagUnpackerFactory NestedUnpackerFactory
		{
			get
			{
				return s_v2UnpackerFactory;
			}
		}

		/// <summary>
		/// Rewriting the tag sends the base into its "3&amp;" branch. Passing "2:" through would
		/// make the base build another WireOb2Unpacker, which would land here again without end.
		/// </summary>
		public override void initialize(object src)
		{
			String str = (String) src;
			// both version tags are 2 characters long
			base.initialize(str.StartsWith("2:") ? "3&" + str.Substring(2) : str);
		}

		protected internal override int unpackID(String name)
		{
			return IDHelper.nameToID(name);
		}
	}
}
