/*
 * Orders objects case-insensitively, with one exception: two strings whose trimmed forms both
 * contain a dot compare as equal when the part before the first dot and the part after the last
 * dot each match, ignoring case.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
	/// <summary>
	/// File Repository Comparator
	/// </summary>
	internal class FRSComparator : System.Collections.CaseInsensitiveComparer, System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(System.Object o1, System.Object o2)
		{
			return compare(o1, o2);
		}
		
		public virtual int compare(System.Object o1, System.Object o2)
		{
			int ret;
			if (o1 is System.String && o2 is System.String)
			{
				System.String str1 = ((String)o1).Trim();
				System.String str2 = ((String)o2).Trim();
				
				int pos1 = str1.IndexOf('.');
				int pos2 = str2.IndexOf('.');
				if (pos1 != - 1 && pos2 != - 1)
				{
					//
					// Filter cluster specific names.
					//
					System.String frsName1 = str1.Substring(0, (pos1) - (0));
					System.String frsName2 = str2.Substring(0, (pos2) - (0));
					if (frsName1.ToUpper().Equals(frsName2.ToUpper()))
					{
						//
						// Filter extensions !!!
						//
						pos1 = str1.LastIndexOf('.');
						pos2 = str2.LastIndexOf('.');
						System.String extension1 = str1.Substring(pos1 + 1);
						System.String extension2 = str2.Substring(pos2 + 1);
						// Example: frs.node1.txt and FRS.node2.TXT give 0 here whatever lies
						// between the dots; frs.node1.txt and frs.node1.doc fall through to the
						// base comparison.
						if (extension1.ToUpper().Equals(extension2.ToUpper()))
						{
							return 0;
						}
					}
				}
			}
			// The untrimmed originals are compared here, so surrounding spaces count in this
			// fallback.
			ret = base.Compare(o1, o2);
			return ret;
		}
	}
}
