namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	/// <summary>
	/// Generated from IDL definition of struct "Int64sWire"
	/// </summary>
	internal class Int64sWire : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int MS;
		public int LS;
		public Int64sWire()
		{
		}
		public Int64sWire(int MS, int LS)
		{
			this.MS = MS;
			this.LS = LS;
		}
	}
}
