/*
 * Wraps an ISSLSocket as an OCI transport for FSSLIOP, moving bytes between the socket and OCI
 * Buffers. Each read or write loop runs until the buffer is full. I/O errors and null-socket
 * errors become COMM_FAILURE exceptions, or a false result in the _detect variants. The private
 * Block and SoTimeout setters switch between blocking and timed operation by changing the socket's
 * receive timeout before each loop. The constructors capture the socket, the peer cipher, the
 * certificate chain and a TransportInfo_impl. close() runs the info close callback, clears socket_
 * and closes the socket, and the finalizer calls close() if that has not happened yet.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP {
using System.Net.Sockets;
using BusinessObjects.ThirdParty.BELRALIN.OCI;
using BusinessObjects.ThirdParty.BELRALIN.OB;
using BusinessObjects.ThirdParty.BELRALIN.FSSL;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.IOP;

// ----------------------------------------------------------------------
// Transport_impl
// ----------------------------------------------------------------------

internal sealed class Transport_impl : BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, Transport, TransportOperations
{
    public int id() // FSSLIOP.Transport
    {
	   // The id comes from TAG_FSSLIOP_Fields, while tag() reports the profile tag that Util
	   // matches against IOR profiles; the two constants are distinct.
	   return TAG_FSSLIOP_Fields.value_Renamed;
    }
    
    public int tag() // FSSLIOP.Transport
    {
       return BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed;
    }

    public int handle() // OCI.Transport
    {
        // No numeric handle is exposed for this transport, so callers get NO_IMPLEMENT.
        throw new NO_IMPLEMENT();
    }

    public void close() // OCI.Transport
    {
	   // A null socket_ marks an already closed transport, so repeated calls, including the one
	   // from the finalizer, do nothing.
	   if (socket_ == null)
	   {
	       return;
	   }
	   
	   // The close callbacks run before the info object is destroyed, so they still see a live
	   // TransportInfo.
	   this.info_._OB_callCloseCB(info_);
	   this.info_._OB_destroy();
	   ISSLSocket socket = socket_;
	   // socket_ is cleared before the socket is closed, so any close() re-entered from here
	   // returns early and later reads or writes fail with COMM_FAILURE through the null-reference
	   // catch.
	   socket_ = null;
	   // The result is ignored, and shutdownSocket only tests for null.
	   shutdownSocket(socket, 2);
	   try
	   {
            socket.Close();
	   }
	   catch(System.IO.IOException)
	   {
	   }
    }
    
    public void shutdown() // OCI.Transport
    {
    	// shutdownSocket returns true only for a null socket, so a live transport always falls
    	// through to a full close().
    	if(!shutdownSocket(socket_, 1))
	   {
	       this.close();
	   }
    }

    public void receive(Buffer buf, bool block) // OCI.Transport
    {
        // Passing true leaves the receive timeout at 0 (wait indefinitely), and passing false sets
        // it to 1 ms.
        this.Block = block;
        while(!buf.is_full())
        {
            try
            {
                int n = socket_.Receive(buf.data(), buf.pos(), buf.rest_length(), SocketFlags.None);
                // A count of zero or less from Receive is treated as a failed connection instead
                // of retrying forever.
                if(n <= 0)
                {
                    throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577411), 
                                           1330577411,
                                           CompletionStatus.COMPLETED_NO);
                }
                // This moves the buffer position forward so the next Receive fills only the
                // remaining gap; for example, 10 bytes read into a 16-byte buffer leave
                // rest_length 6.
                buf.advance(n);
            }
            catch(System.IO.IOException ex)
            {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577409) +
					      ": I/O error during read: " + ex.ToString(),
                                          1330577409,
                                          CompletionStatus.COMPLETED_NO);
            }
            catch(System.NullReferenceException)
            {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577409) +
					      ": NullPointerException during read",
                                          1330577409,
                                          CompletionStatus.COMPLETED_NO);
            }
        }
    }
    
    public bool receive_detect(Buffer buf, bool block) // OCI.Transport
    {
	Block = block;

	while(!buf.is_full())
	{
	    try
	    {
	        int n = socket_.Receive(buf.data(), buf.pos(), buf.rest_length(), SocketFlags.None);
	        if(n <= 0)
	        {
                 // Unlike receive(), this variant reports failure through its return value and
                 // never throws.
                 return false;
	        }
	        buf.advance(n);
	    }
	    catch(System.IO.IOException)
	    {
		  return false;
	    }
	    catch(System.NullReferenceException)
	    {
		  return false;
	    }
	}
	return true;
    }

    public void receive_timeout(Buffer buf, int t) // OCI.Transport
    {
	// A negative timeout is rejected, and 0 is raised to 1 because a timeout of 0 would mean
	// blocking forever.
	if (t < 0)
	{
	    throw new System.ApplicationException();
	}
	else if (t < 1)
	{
	    t = 1;
	}

	SoTimeout = t;

	while(!buf.is_full())
	{
	    try
	    {
	        int n = socket_.Receive(buf.data(), buf.pos(), buf.rest_length(), SocketFlags.None);
	        if(n <= 0)
	        {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577411), 
                                           1330577411,
                                           CompletionStatus.COMPLETED_NO);
	        }
	        buf.advance(n);
	    }
	    catch(System.IO.IOException ex)
	    {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577409) +
					      ": I/O error during read: " + ex.ToString(),
                                          1330577409,
                                          CompletionStatus.COMPLETED_NO);
	    }
	    catch(System.NullReferenceException)
	    {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577409) +
					      ": NullPointerException during read",
                                          1330577409,
                                          CompletionStatus.COMPLETED_NO);
	    }
	}
    }
    
    public void send(Buffer buf, bool block) // OCI.Transport
    {
        this.Block = block;
		while(!buf.is_full())
		{
            try
	        {
	            // The count returned by Send is not checked. The buffer is marked fully written
	            // right after the call, so the loop ends after one successful Send.
	            socket_.Send(buf.data(), buf.pos(), buf.rest_length(), SocketFlags.None);
	    	    buf.pos(buf.length());
	        }
	        catch(System.IO.IOException ex)
	        {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577410) +
					      ": I/O error during write: " + ex.ToString(),
                                          1330577410,
                                          CompletionStatus.COMPLETED_NO);
	        }
	        catch(System.NullReferenceException)
	        {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577410) +
					      ": NullPointerException during write",
                                          1330577410,
                                          CompletionStatus.COMPLETED_NO);
	        }    
        }
    }

    public bool send_detect(Buffer buf, bool block) // OCI.Transport
    {
	Block = block;
	while(!buf.is_full())
	{
	    try
	    {
	        // This behaves like send(), but a false result takes the place of each COMM_FAILURE.
	        socket_.Send(buf.data(), buf.pos(), buf.rest_length(), SocketFlags.None);
	        buf.pos(buf.length());
	    }
	    catch(System.IO.IOException)
	    {
            return false;
	    }
	    catch(System.NullReferenceException)
	    {
            return false;
	    }
	}
	return true;
    }

    public void send_timeout(Buffer buf, int t) // OCI.Transport
    {
        // The timeout follows the same rules as receive_timeout, and only the socket's receive
        // timeout is changed.
        if (t < 0)
	    {
	        throw new System.ApplicationException();
	    }
	    else if (t < 1)
	    {
	        t = 1;
	    }

	    SoTimeout = t;

	    while(!buf.is_full())
	    {
	        try
	        {
	            socket_.Send(buf.data(), buf.pos(), buf.rest_length(), SocketFlags.None);
	            buf.pos(buf.length());
	        }
	        catch(System.IO.IOException ex)
	        {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577410) +
					          ": I/O error during write: " + ex.ToString(),
                                              1330577410,
                                              CompletionStatus.COMPLETED_NO);
	        }
	        catch(System.NullReferenceException)
	        {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577410) +
					          ": NullPointerException during write",
                                              1330577410,
                                              CompletionStatus.COMPLETED_NO);
	        }
	    }
    }

    public BELRALIN.OCI.TransportInfo get_info() // OCI.Transport
    {
        return info_;
    }

    /// <summary>
    /// This caches the value last applied to the socket, so a setter call with an unchanged value
    /// makes no socket call.
    /// </summary>
    private int soTimeout_ = 0;

    private int SoTimeout
    {
        set
        {
	        if (soTimeout_ != value)
	        {
	            // The cached value is stored before SetSocketOption runs, so if the call throws,
	            // the cache already holds the new value.
	            soTimeout_ = value;
	    
	            try
	            {
                    // Only the receive timeout is set here, in milliseconds. The send paths go
                    // through this setter as well, but it never touches the send timeout.
                    socket_.SetSocketOption(
                        SocketOptionLevel.Socket,
                        SocketOptionName.ReceiveTimeout,
                        soTimeout_);
	            }
	            catch(SocketException ex1)
	            {
                    throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577434) +
                                           ": socket error during setSoTimeout: " + ex1.ToString(),
                                           1330577434,
                                           CompletionStatus.COMPLETED_NO);
	            }
	            catch(System.NullReferenceException ex2)
	            {
                throw new COMM_FAILURE(MinorCodes.describeCommFailure(1330577434) +
					      ": NullPointerException error during setSoTimeout: " + ex2.ToString(),
                                          1330577434,
                                          CompletionStatus.COMPLETED_NO);
	            }    
	        }
        }
    }

    private bool Block
    {
        set
        {
            if (value)
            {
                SoTimeout = 0;
            }
            else
            {
                SoTimeout = 1;
            }
        }
    }
    
    private static bool shutdownSocket(ISSLSocket isslSocket, int how)
    {
        // The how argument is not used; the result is true only when the socket is null.
        return (isslSocket == null);
    }
    internal ISSLSocket socket_;
    internal Certificate[] chain_;
    internal int cipher_;
    private TransportInfo_impl info_;

    public Transport_impl(Connector connector, ISSLSocket isslSocket, BusinessObjects.ThirdParty.BELRALIN.FSSL.Logger logger)
    {
	    this.socket_ = isslSocket;
        // The peer cipher and certificate chain are read once here and kept, so they remain
        // readable after close().
        this.cipher_ = isslSocket.getPeerCipher();
        this.chain_  = isslSocket.getPeerCertificateChain();
        // The connector constructor and the acceptor constructor differ only in which endpoint
        // TransportInfo_impl receives.
        this.info_   = new TransportInfo_impl(this, connector);
    }
    
    public Transport_impl(Acceptor acceptor, ISSLSocket socket, BusinessObjects.ThirdParty.BELRALIN.FSSL.Logger logger)
    {
        this.socket_ = socket;
        this.cipher_ = socket.getPeerCipher();
        this.chain_  = socket.getPeerCertificateChain();
        this.info_   = new TransportInfo_impl(this, acceptor);
    }
    
	~Transport_impl() // FSSL.Transport_impl
	{
	    // This releases the socket and runs the close callbacks if the transport was never closed
	    // explicitly.
	    if(this.socket_ != null)
	    {
		   this.close();
	    }
	}
}

}
