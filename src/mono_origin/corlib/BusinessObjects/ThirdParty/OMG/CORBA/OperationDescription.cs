/*
 * Carries the description of one operation as public mutable fields: its name, id, enclosing
 * definition, version, result TypeCode, mode, context names, parameters and exceptions. It has two
 * constructors, one empty and one that sets every field in order.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
    using System;
    /// <summary> Struct: IDLEntity: OperationDescription</summary>
    /// <version>     1.0 
    /// </version>

    public class OperationDescription : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        public System.String name;
        public System.String id;
        public System.String defined_in;
        public System.String version;
        public TypeCode result;
        public OperationMode mode; // enum
        public System.String[] contexts;
        public ParameterDescription[] parameters;
        public ExceptionDescription[] exceptions;

        /// <summary>
        /// Leaves every field at its default, so each one must be assigned afterwards.
        /// </summary>
        public OperationDescription()
        {
        }

        public OperationDescription(System.String name,
                            System.String id,
                            System.String defined_in,
                            System.String version,
                            TypeCode result,
                            OperationMode mode,
                            System.String[] contexts,
                            ParameterDescription[] parameters,
                            ExceptionDescription[] exceptions)
        {
            // The arrays are stored as given, not copied, so later changes to the caller's arrays
            // show through this object.
            this.name = name;
            this.id = id;
            this.defined_in = defined_in;
            this.version = version;
            this.result = result;
            this.mode = mode;
            this.contexts = contexts;
            this.parameters = parameters;
            this.exceptions = exceptions;
        }
    }
}
