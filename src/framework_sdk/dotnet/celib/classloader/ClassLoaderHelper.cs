using System;
using System.IO;

namespace BusinessObjects.CELIB.classloader
{
	/// <summary>	This class exists as a convenience for all other classes.
    /// It loads .Net types by name and opens resource streams from the
    /// sdk, celib and plugins folders.
    /// </summary>
    /// 
    public partial class ClassLoaderHelper
    {
        private interface IClassLoader
        {
            Type loadClass(string name);
            Stream getResourceAsStream(string name);
            Uri getResource(string resource);
        }

        private static IClassLoader s_classLoader;


        static ClassLoaderHelper()
        {
            s_classLoader = new AnonymousClassIClassLoader();
        }

        public static Type loadClass(String name)
        {
            return s_classLoader.loadClass(name);
        }


        public static Stream getResourceAsStream(String name)
        {
            return s_classLoader.getResourceAsStream(name);
        }

        public static Uri getResource(String resource)
        {
            return s_classLoader.getResource(resource);
        }

        private partial class AnonymousClassIClassLoader : IClassLoader
        {
            public virtual Type loadClass(String name)
            {
                return Type.GetType(name);
            }

            public virtual Stream getResourceAsStream(String name)
            {
                // We search 3 locations in the program's folder for a file
                // (and we'll use the first match)
                //  1. The sdk folder
                //  2. The celib folder
                //  3. The plugins folder
                Stream retStrm;
                try
                {
                    String fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdk", name);
                    retStrm = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                }
                catch (Exception)
                {
                    try
                    {
                        String fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "celib", name);
                        retStrm = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            String fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins", name);
                            retStrm = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                }

                return retStrm;
            }
        }
    }
}
