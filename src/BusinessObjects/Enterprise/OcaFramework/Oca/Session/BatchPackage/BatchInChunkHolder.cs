/*
 * Wraps one BatchInChunk in a Streamable, the usual CORBA holder form, so it can be filled from or
 * written to a stream by code that works only with Streamable. _read, _write and _type all pass
 * straight to BatchInChunkHelper.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage {
	internal class BatchInChunkHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		/// <summary>
		/// This field is public and mutable. It stays null after the parameterless constructor
		/// until _read runs or a caller sets it, and _write passes it on as it is.
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk value_Renamed;
		
		public BatchInChunkHolder() {
		}
		
		public BatchInChunkHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk initial) {
			value_Renamed = initial;
		}
		
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunkHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunkHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type() {
			return BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunkHelper.type();
		}
	}
}
