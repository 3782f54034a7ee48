using System;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Makes the unpackers of nested bags.
	/// </summary>
	public interface IBagUnpackerFactory
	{
		IBagUnpacker makeUnpacker();
	}
}
