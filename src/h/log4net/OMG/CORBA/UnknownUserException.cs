namespace BusinessObjects.ThirdParty.OMG.CORBA {
    /// <summary>A user exception thrown if an unknown user exception is received from the server.</summary>
    internal class UnknownUserException : BusinessObjects.ThirdParty.OMG.CORBA.UserException {
        /// <summary>The encapsulated unknown exception.</summary>
        public Any except;

        public UnknownUserException() {
        }

        public UnknownUserException(Any any) {
            except = any;
        }
    }
}
