/*
 * Keeps a process-wide set of paths to delete, which callers add to or remove from under a lock on
 * that set. Cleaner's Run deletes files, sends directories to deleteAll, ignores each failure and
 * then empties the set.
 */
using System;
using System.Collections;
using System.IO;
using BusinessObjects.Enterprise.Lib.Collections;
namespace BusinessObjects.Enterprise.Lib.IO
{
	public class FileCleaner
	{
		/// <summary>
		/// Shared by all callers, and every access locks this set object itself, so registration
		/// cannot interleave with a Run pass.
		/// </summary>
		private static BusinessObjects.Enterprise.Lib.Collections.Set m_toBeCleanup = new BusinessObjects.Enterprise.Lib.Collections.Set();
		
		private class Cleaner
		{
			public virtual void  Run()
			{
				try
				{
					System.Collections.IEnumerator iterator;
					// The lock is held through the loop and the Clear, so a path registered during
					// a pass waits and survives the Clear.
					lock (FileCleaner.m_toBeCleanup)
					{
						iterator = FileCleaner.m_toBeCleanup.GetEnumerator();
						System.String path;
						System.IO.FileInfo file;
						while (iterator.MoveNext())
						{
							path = (System.String) iterator.Current;
							file = new System.IO.FileInfo(path);
							try
							{
								if (System.IO.File.Exists(file.FullName))
								{
									if (System.IO.File.Exists(file.FullName))
									{
										System.IO.File.Delete(file.FullName);
									}
									else if (System.IO.Directory.Exists(file.FullName))
									{
										System.IO.Directory.Delete(file.FullName);
									}
								}
								else if (System.IO.Directory.Exists(file.FullName))
								{
									deleteAll(file);
								}
							}
							catch (System.Exception)
							{
							}
						}
						// The set is cleared even when deletes failed, so failed paths are not
						// tried again.
						FileCleaner.m_toBeCleanup.Clear();
					}
				}
				catch (System.Exception)
				{
				}
			}
			private static void  deleteAll(System.IO.FileInfo dir)
			{
				throw new System.SystemException();
			}
		}
		public static void  registerCleanupTarget(System.String path)
		{
			// Null paths are ignored.
			if (path != null)
			{
				lock (m_toBeCleanup)
				{
					m_toBeCleanup.Add(path);
				}
			}
		}
		
		public static void  unregisterCleanupTarget(System.String path)
		{
			if (path != null)
			{
				lock (m_toBeCleanup)
				{
					m_toBeCleanup.Remove(path);
				}
			}
		}
	}
}
