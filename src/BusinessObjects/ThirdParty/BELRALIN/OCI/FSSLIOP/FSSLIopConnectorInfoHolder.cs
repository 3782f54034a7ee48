/*
 * Describes one connector to callers and keeps its connect callbacks. It reads the connector's
 * host_ and port_ through a back reference, and Connector_impl calls _OB_callConnectCB after
 * building each transport. Every public method takes lock(this). Once _OB_destroy clears the back
 * reference, remote_addr, remote_port and describe throw NO_RESOURCES.
 */
using System;
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{

	sealed class ConnectorInfo_impl:BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConnectorInfo
	{
		
		private BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector_impl connector_;
		/// <summary>
		/// add_connect_cb skips a callback whose reference is already present, but the constructor
		/// copies the initial array as it is.
		/// </summary>
		private System.Collections.ArrayList connectCBVec_;

        private void  InitBlock()
		{
			connectCBVec_ = new System.Collections.ArrayList();
		}
		public  int id()
		{
			return BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TAG_FSSLIOP_Fields.value_Renamed;
		}

		public  int tag()
		{
			return BusinessObjects.ThirdParty.BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed;
		}

		public  System.String describe()
		{
			lock(this)
			{
				System.String s = "id: TAG_FSSLIOP";
				s += "\nremote address: ";
				s += remote_addr().ToString();
				s += ":";
				short port = remote_port();
				// remote_port gives a signed short, and this line maps it back: port 40000 arrives
				// as -25536, and 65535 + (-25536) + 1 = 40000.
				s += (port < 0 ? 65535 + port + 1 : port);
				return s;
			}
		}
		
		public  void  add_connect_cb(BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConnectCB cb)
		{
			lock(this)
			{
				int n = connectCBVec_.Count;
				for (int i = 0; i < n; i++)
				{
					if (connectCBVec_[i] == cb)
						return ;
				}
				connectCBVec_.Add(cb);
			}
		}
		
		/// <summary>
		/// Removes the first entry with the same reference; a callback that is not present is
		/// ignored.
		/// </summary>
		public  void  remove_connect_cb(BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConnectCB cb)
		{
			lock(this)
			{
				int n = connectCBVec_.Count;
				for (int i = 0; i < n; i++)
				{
					if (connectCBVec_[i] == cb)
					{
						connectCBVec_.RemoveAt(i);
						return ;
					}
				}
			}
		}

		public  System.Net.IPAddress remote_addr()
		{
			lock(this)
			{
				if (connector_ == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES("No connector");
				try
				{
					// Resolved anew on every call, so each describe performs a DNS lookup; a
					// lookup failure becomes COMM_FAILURE.
					return System.Net.Dns.Resolve(connector_.host_).AddressList[0];
				}
				catch (System.Exception ex)
				{
					throw new BusinessObjects.ThirdParty.OMG.CORBA.COMM_FAILURE(BusinessObjects.ThirdParty.BELRALIN.OB.MinorCodes.describeCommFailure(1330577422) + ": " + ex.ToString(), 1330577422, BusinessObjects.ThirdParty.OMG.CORBA.CompletionStatus.COMPLETED_NO);
				}
			}
		}
		
		public short remote_port()
		{
			lock(this)
			{
				if (connector_ == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES("No connector");
				int port = connector_.port_;
				// Ports above 32767 are shifted into the negative short range, e.g. 40000 - 65535
				// - 1 = -25536.
				return (port >= 32768)?(short) (port - 65535 - 1):(short) port;
			}
		}
		
		internal ConnectorInfo_impl(BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.Connector_impl connector, BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConnectCB[] cb)
		{
			InitBlock();
			connector_ = connector;
			for (int i = 0; i < cb.Length; i++)
			{
				connectCBVec_.Add(cb[i]);
			}
		}
		
		/// <summary>
		/// Runs callbacks in list order while holding the lock. An exception from one skips the
		/// rest and reaches Connector_impl, which then closes the new transport.
		/// </summary>
		internal void  _OB_callConnectCB(BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo info)
		{
			lock(this)
			{
				int n = connectCBVec_.Count;
				for (int i = 0; i < n; i++)
				{
					BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConnectCB cb = (BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConnectCB) connectCBVec_[i];
					cb.connect_cb(info);
				}
			}
		}
		
		internal void  _OB_destroy()
		{
			lock(this)
			{
				connector_ = null;
			}
		}
	}
}
