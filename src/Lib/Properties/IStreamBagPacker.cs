using System;
using System.IO;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Packs a property bag onto a text stream.
	/// </summary>
	public interface IStreamBagPacker
	{
		void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w);
		void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w, int clearMask, int setMask);
	}
}
