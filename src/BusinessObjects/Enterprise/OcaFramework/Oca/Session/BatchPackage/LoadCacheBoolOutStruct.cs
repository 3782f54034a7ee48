namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "LoadCacheBoolOutStruct"
    /// </summary>

    internal class LoadCacheBoolOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        /// <summary>
        /// Right is false after the default constructor; the other constructor sets it directly.
        /// </summary>
        public bool Right;

        public LoadCacheBoolOutStruct()
        {
        }

        public LoadCacheBoolOutStruct (bool Right)
        {
            this.Right = Right;
        }
    }
}
