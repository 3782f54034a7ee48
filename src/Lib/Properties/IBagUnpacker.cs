using System;
using System.Collections;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Enumerates the properties of a packed bag.
	/// </summary>
	public interface IBagUnpacker : IEnumerator
	{
		void initialize(object src);
		IBagUnpackerFactory NestedUnpackerFactory { get; }
	}
}
