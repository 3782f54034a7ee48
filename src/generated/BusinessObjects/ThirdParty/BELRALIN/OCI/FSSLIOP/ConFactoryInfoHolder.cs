/*
 * Holder that carries one ConFactoryInfo in the public value_Renamed field. Its Streamable methods
 * all throw, so the value can be set only through the one-argument constructor or by assigning the
 * field directly.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP {
    internal class ConFactoryInfoHolder : OMG.CORBA.portable.Streamable {
        //
        // Instance members 
        //

        public ConFactoryInfo value_Renamed;

        //
        // Constructor(s)
        //

        public ConFactoryInfoHolder() {
        }

        //
        // BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable interface
        //

        public void _read(OMG.CORBA.portable.InputStream _in) {
            // Stream input is not supported here, so _read never fills value_Renamed.
            throw new OMG.CORBA.MARSHAL();
        }

        public void _write(OMG.CORBA.portable.OutputStream _out) {
            throw new OMG.CORBA.MARSHAL();
        }

        public OMG.CORBA.TypeCode _type() {
            throw new OMG.CORBA.BAD_OPERATION();
        }

        //
        // Constructor
        //
        public ConFactoryInfoHolder(ConFactoryInfo initial) {
            // Stores the reference exactly as passed.
            value_Renamed = initial;
        }
    }
}
