using System;
using System.IO;

namespace BusinessObjects.CELIB.classloader
{
	public partial class ClassLoaderHelper
	{
		private partial class AnonymousClassIClassLoader
		{
			/// <summary>The file that getResourceAsStream opens for a name, as a Uri.</summary>
			public virtual Uri getResource(String name)
			{
				using (FileStream stream = (FileStream) getResourceAsStream(name))
				{
					return new Uri(stream.Name);
				}
			}
		}
	}
}
