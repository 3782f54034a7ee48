/*
 * Static helper for ConFactoryInfo in which the marshalling entry points (insert and extract for
 * Any, read and write for streams) throw MARSHAL and type() throws BAD_OPERATION. Only id() and
 * narrow() return a value.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP {
    internal class ConFactoryInfoHelper {

        public static void insert(OMG.CORBA.Any any, ConFactoryInfo val) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static ConFactoryInfo extract(OMG.CORBA.Any any) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static OMG.CORBA.TypeCode type() {
            throw new OMG.CORBA.BAD_OPERATION();
        }

        public static System.String id() {
            // Returns a constant repository ID string, so this is the one helper member that needs
            // no argument and cannot throw.
            return "IDL:belralin.com/OCI/FSSLIOP/ConFactoryInfo:1.0";
        }

        public static ConFactoryInfo read(OMG.CORBA.portable.InputStream _in) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static void write(OMG.CORBA.portable.OutputStream _out, ConFactoryInfo val) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static ConFactoryInfo narrow(OMG.CORBA.Object val) {
            if (val != null) {
                try {
                    return (ConFactoryInfo)val;
                } catch (System.InvalidCastException) {
                }
                // Reached only when the cast fails: a non-null object of another type becomes
                // BAD_PARAM, while a null argument returns null.
                throw new OMG.CORBA.BAD_PARAM();
            } else
                return null;
        }
    }
}
