/*
 * NUnit fixture for tracing whose setup builds directory and jar paths from the "JDK_HOME" and
 * "SI_MAIN" parameters. Both tests are ignored and throw if they are run.
 */
using System;
using System.IO;
using NUnit.Framework;
using System.Text;
using BusinessObjects.Enterprise.Lib.Tracing;

using BusinessObjects.Enterprise.Test;

namespace BusinessObjects.Enterprise.Lib.Tracing.Test
{
	[TestFixture]
	public class LogTest : CrystalTestCase
	{
		private String m_jdkHome;
		private String m_siMain;
		private String m_testClassPath;
		private String m_log4jJar;
		private String m_celibJar;

		public LogTest()
		{
		}

		[TestFixtureSetUp]
		override public void fixtureSetUp()
		{
			base.fixtureSetUp();
			m_jdkHome = getParameter("JDK_HOME");
			m_siMain = getParameter("SI_MAIN");
			// Each path is SI_MAIN followed by the listed names, joined with the platform
			// directory separator.
			m_testClassPath = appendPath(m_siMain, new String[] { "ant-build", "test_classes" });
			m_log4jJar = appendPath(m_siMain, new String[] { "shared", "libJAR", "log4j.jar" });
			m_celibJar = appendPath(m_siMain, new String[] { "ant-jars-out", "celib.jar" });
		}

		[Test][Ignore("A placeholder: it throws by design (it drove a Java VM).")]
		public void testNotUsingLog()
		{
			throw new System.Exception();
		}

		[Test][Ignore("A placeholder: it throws by design (it drove a Java VM).")]
		public void testUsingLog()
		{
			throw new System.Exception();
		}

		private String appendPath(String path, String[] names)
		{
			StringBuilder pathBuilder = new StringBuilder(path);
			
			for (int idx = 0; idx < names.Length; idx++)
			{
				// For example, "C:\si" with {"ant-build", "test_classes"} gives
				// "C:\si\ant-build\test_classes" on Windows; an empty names array returns the path
				// unchanged.
				pathBuilder.Append(Path.DirectorySeparatorChar.ToString() + names[idx]);
			}
			
			return pathBuilder.ToString();
		}
		
		private String makeClassPath(String[] paths)
		{
			StringBuilder builder = new StringBuilder();
			
			for (int idx = 0; idx < paths.Length; idx++)
			{
				String path = paths[idx];
				// The first entry gets no separator, so {"a", "b"} becomes "a;b" on Windows, and
				// an empty array gives an empty string.
				if (idx == 0)
					builder.Append(path);
				else
					builder.Append(Path.PathSeparator.ToString() + path);
			}
			
			return builder.ToString();
		}
	}
}
