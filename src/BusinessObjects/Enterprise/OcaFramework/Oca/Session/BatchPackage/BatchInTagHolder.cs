/*
 * Streamable wrapper for a single BatchInTag, filled and written through BatchInTagHelper, with
 * _type reporting the enum TypeCode.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage {
	internal class BatchInTagHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		/// <summary>
		/// May be null until it is set. _write hands it to BatchInTagHelper.write, which reads its
		/// integer through value_Renamed().
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag value_Renamed;
		
		public BatchInTagHolder() {
		}
		
		public BatchInTagHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTag initial) {
			value_Renamed = initial;
		}
		
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type() {
			return BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInTagHelper.type();
		}
	}
}
