/*
 * Helper for ConnectorInfo with the same shape as ConFactoryInfoHelper: insert, extract, read and
 * write throw MARSHAL, and type() throws BAD_OPERATION. That leaves id() and narrow() as the only
 * members that return anything. The file holds only the helper class, not ConnectorInfo itself.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP {
    internal class ConnectorInfoHelper {

        public static void insert(OMG.CORBA.Any any, ConnectorInfo val) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static ConnectorInfo extract(OMG.CORBA.Any any) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static OMG.CORBA.TypeCode type() {
            throw new OMG.CORBA.BAD_OPERATION();
        }

        public static System.String id() {
            // Constant repository ID for ConnectorInfo.
            return "IDL:belralin.com/OCI/FSSLIOP/ConnectorInfo:1.0";
        }

        public static ConnectorInfo read(OMG.CORBA.portable.InputStream _in) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static void write(OMG.CORBA.portable.OutputStream _out, ConnectorInfo val) {
            throw new OMG.CORBA.MARSHAL();
        }

        public static ConnectorInfo narrow(OMG.CORBA.Object val) {
            if (val != null) {
                try {
                    return (ConnectorInfo)val;
                } catch (System.InvalidCastException) {
                }
                // A non-null object that fails the ConnectorInfo cast lands here, and a null
                // argument returns null.
                throw new OMG.CORBA.BAD_PARAM();
            } else
                return null;
        }
    }
}
