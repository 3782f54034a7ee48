/*
 * Reports on one live FSSLIOP connection by reading the socket, certificate chain and cipher held
 * in its Transport_impl, and keeps the callbacks to run when that connection closes. One of two
 * constructors records whether the connection came from a connector or an acceptor. Each method
 * takes lock(this). Once _OB_destroy clears transport_, the address, port, certificate and cipher
 * queries throw NO_RESOURCES, while connector_info and acceptor_info still answer.
 */
using System;
using IPAddress = System.Net.IPAddress;
using IPEndPoint = System.Net.IPEndPoint;
using IOException = System.IO.IOException;
using ConnectorInfo = BusinessObjects.ThirdParty.BELRALIN.OCI.ConnectorInfo;
using AcceptorInfo = BusinessObjects.ThirdParty.BELRALIN.OCI.AcceptorInfo;
using TransportInfo = BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo;
using BusinessObjects.ThirdParty.BELRALIN.FSSL;
using BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP;

namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{

	sealed class TransportInfo_impl:BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TransportInfo
	{
		
		/// <summary>
		/// Only the field matching the constructor used is assigned; the other stays null.
		/// </summary>
		private BusinessObjects.ThirdParty.BELRALIN.OCI.ConnectorInfo connectorInfo_;
		private BusinessObjects.ThirdParty.BELRALIN.OCI.AcceptorInfo acceptorInfo_;
		private Transport_impl transport_;
		private System.Collections.ArrayList closeCBVec_;
		
		private void  InitBlock()
		{
			closeCBVec_ = new System.Collections.ArrayList();
		}

        public int id()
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
				s += "\nlocal address: ";
				s += addr().ToString();
				s += ":";
				short port = this.port();
				// port() returns a wrapped short, so a negative value is shifted back by 65536: a
				// local port of 50000 arrives as -15536 and prints as 65535 - 15536 + 1 = 50000.
				s += (port < 0 ? 65535 + port + 1 : port);
				s += "\nremote address: ";
				s += remote_addr().ToString();
				s += ":";
				short rport = remote_port();
				s += (rport < 0 ? 65535 + rport + 1 : rport);
				return s;
			}
		}
		
		public  BusinessObjects.ThirdParty.BELRALIN.OCI.ConnectorInfo connector_info()
		{
			lock(this)
			{
				return connectorInfo_;
			}
		}
		
		public  BusinessObjects.ThirdParty.BELRALIN.OCI.AcceptorInfo acceptor_info()
		{
			lock(this)
			{
				return acceptorInfo_;
			}
		}
		
		/// <summary>
		/// Adds a callback only if the same reference is not already present; remove_close_cb drops
		/// the first match and ignores callbacks that are absent.
		/// </summary>
		public  void  add_close_cb(CloseCB cb)
		{
			lock(this)
			{
				int n = closeCBVec_.Count;
				for (int i = 0; i < n; i++)
				{
					if (closeCBVec_[i] == cb)
						return ;
				}
				closeCBVec_.Add(cb);
			}
		}
		
		public  void  remove_close_cb(CloseCB cb)
		{
			lock(this)
			{
				int n = closeCBVec_.Count;
				for (int i = 0; i < n; i++)
				{
					if (closeCBVec_[i] == cb)
					{
						closeCBVec_.RemoveAt(i);
						return ;
					}
				}
			}
		}
		
		public  IPAddress addr()
		{
			lock(this)
			{
				if (transport_ == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES();
				return ((IPEndPoint)transport_.socket_.LocalEndPoint).Address;
			}
		}
		public  short port()
		{
			lock(this)
			{
				if (transport_ == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES();
				int port;
				port = ((IPEndPoint)transport_.socket_.LocalEndPoint).Port;
				// The unchecked int-to-short cast wraps ports above 32767 to negative values, e.g.
				// 40000 becomes -25536; describe undoes this for display.
				return (short) port;
			}
		}
		
		public  IPAddress remote_addr()
		{
			lock(this)
			{
				if (transport_ == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES();
				return ((IPEndPoint)transport_.socket_.RemoteEndPoint).Address;
			}
		}

        public short remote_port()
        {
            lock (this)
            {
                if (transport_ == null)
                    throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES();
                int port = ((IPEndPoint)transport_.socket_.RemoteEndPoint).Port;
                return (short)port;
            }
        }
		
		public  BusinessObjects.ThirdParty.BELRALIN.FSSL.Certificate[] certificate_chain()
		{
			lock(this)
			{
				if (transport_ == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES();
				// The chain and cipher are read from the transport at call time rather than
				// captured when this object was built.
				return transport_.chain_;
			}
		}
		
		public  int negotiated_cipher()
		{
			lock(this)
			{
				if (transport_ == null)
					throw new BusinessObjects.ThirdParty.OMG.CORBA.NO_RESOURCES();
				return transport_.cipher_;
			}
		}
		
		/// <summary>
		/// Stores the connector's info so that code holding only this connection can reach the
		/// connector that opened it.
		/// </summary>
		internal TransportInfo_impl(Transport_impl transport, Connector connector)
		{
			InitBlock();
			transport_ = transport;
			connectorInfo_ = connector.get_info();
		}
		
		internal TransportInfo_impl(Transport_impl transport, Acceptor acceptor)
		{
			InitBlock();
			transport_ = transport;
			acceptorInfo_ = acceptor.get_info();
		}
		
		/// <summary>
		/// Runs close callbacks in registration order while holding the lock; an exception from one
		/// skips the remaining ones and propagates to the caller.
		/// </summary>
		internal void  _OB_callCloseCB(BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo info)
		{
			lock(this)
			{
				int n = closeCBVec_.Count;
				for (int i = 0; i < n; i++)
				{
					CloseCB cb = (CloseCB) closeCBVec_[i];
					cb.close_cb(info);
				}
			}
		}
		
		internal void  _OB_destroy()
		{
			lock(this)
			{
				transport_ = null;
			}
		}
	}
}
