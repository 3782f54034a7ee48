/*
 * Client-side proxy for the OSCAFactory interface: each operation either marshals a request to a
 * remote object or, when the object is in the same process, calls the servant directly. Every
 * method runs the same retry loop. On the remote path it builds a request, writes any arguments in
 * order, invokes, and reads the typed reply, and a RemarshalException restarts the loop. Most
 * operations turn a server user exception into connection_failure when its repository id matches
 * and into UNKNOWN otherwise, and release the reply stream in a finally block. On the local path
 * the servant comes from _servant_preinvoke and is always paired with _servant_postinvoke.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
#pragma warning disable 1591

namespace BusinessObjects.Enterprise.OcaFramework.ImplServ
{
	/// <summary>
	/// Every OSCAFactory operation below works through the ObjectImpl base methods (_is_local,
	/// _request, _invoke, _releaseReply, _servant_preinvoke, _servant_postinvoke) rather than
	/// holding its own connection state.
	/// </summary>
	internal class _OSCAFactoryStub : ObjectImpl, OSCAFactory
	{
		#region OSCAFactoryOperations Members

		/// <summary>
		/// Returns the server's version as a wide string. The pattern in this method is repeated by
		/// every other operation here.
		/// </summary>
		public virtual System.String getVersion()
		{
			// The loop exists only to retry. Each path leaves by returning or throwing, and
			// continue starts the call over from the _is_local check.
			while (true)
			{
			    // _is_local is checked again on every pass, so a retry can switch between the
			    // remote path and the in-process path.
			    if (!_is_local())
			    {
			        // Both streams start null so the finally block can release _input even when
			        // _request or _invoke throws before a reply exists.
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            // The true flag asks for a reply, and the operation name must match the
			            // server's operation name exactly.
			            _output = _request("getVersion", true);
			            // _invoke sends the request and returns the reply stream, or throws
			            // RemarshalException or ApplicationException instead.
			            _input = _invoke(_output);
			            return _input.read_wstring();
			        }
			        catch (RemarshalException)
			        {
			            // RemarshalException means the request has to be sent again, possibly to a
			            // different target, so the whole call is rebuilt from scratch.
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            // This is a user exception raised by the server, and its repository id
			            // decides how the caller sees it.
			            string _id = _ex.Id;
			            // Keeping the exception's stream in _input lets the finally block release
			            // it as well.
			            _input = _ex.InputStream;
			            // connection_failure is the only user exception this operation maps; its
			            // helper reads the fields from the exception stream.
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                // Any other id becomes a CORBA UNKNOWN system exception that carries
			                // that id in its message.
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            // Runs on every exit from the remote path, including continue, so each
			            // attempt's reply stream is handed back.
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        // Asks the ORB for the in-process servant, passing the operations interface
			        // type that the servant must implement.
			        ServantObject _so = _servant_preinvoke("getVersion", _ob_opsClass);
			        // A null result means no servant can be used in-process, so the loop retries
			        // and checks _is_local again.
			        if (_so != null)
			        {
			            // The cast relies on _ob_opsClass having been passed when the servant was
			            // obtained.
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.getVersion();
			            }
			            finally
			            {
			                // Every successful preinvoke is paired with postinvoke, even if the
			                // servant throws.
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Reads the OCA schema version as a CORBA float (System.Single), with the same retry,
		/// exception and local-call handling as getVersion.
		/// </summary>
		public virtual System.Single getOCASchema()
		{

			while (true)
			{
			    // Nothing is marshalled besides the operation name, since getOCASchema takes no
			    // arguments.
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("getOCASchema", true);
			            _input = _invoke(_output);
			            // The reply holds just this float, read with read_float to match the
			            // Single return type.
			            return _input.read_float();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("getOCASchema", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                // In-process calls return the servant's value directly, with no
			                // marshalling.
			                return _self.getOCASchema();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Asks whether the server is ready and returns the reply decoded as a CORBA boolean.
		/// </summary>
		public virtual System.Boolean isServerReady()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("isServerReady", true);
			            _input = _invoke(_output);
			            return _input.read_boolean();
			        }
			        catch (RemarshalException)
			        {
			            // As in every operation here, a remarshal simply resends the call; no
			            // argument state has to be rebuilt because none is sent.
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        // The operation name given to preinvoke matches the one sent on the remote
			        // path.
			        ServantObject _so = _servant_preinvoke("isServerReady", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.isServerReady();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Asks whether a server shutdown is pending; only the operation name differs from
		/// isServerReady.
		/// </summary>
		public virtual System.Boolean isServerShutdownPending()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            // No arguments follow the request header, so _invoke is called right away.
			            _output = _request("isServerShutdownPending", true);
			            _input = _invoke(_output);
			            return _input.read_boolean();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("isServerShutdownPending", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.isServerShutdownPending();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Asks whether the server is shareable, read as a boolean reply.
		/// </summary>
		public virtual System.Boolean isShareable()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("isShareable", true);
			            _input = _invoke(_output);
			            return _input.read_boolean();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                // The decoded connection_failure carries errNum, severity and reason
			                // from the server.
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("isShareable", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.isShareable();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Asks whether the server terminates when idle; it has the same structure as the other
		/// boolean queries.
		/// </summary>
		public virtual System.Boolean isTerminateOnIdle()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("isTerminateOnIdle", true);
			            _input = _invoke(_output);
			            return _input.read_boolean();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            // Released here on every attempt, just as in the other operations.
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("isTerminateOnIdle", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.isTerminateOnIdle();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            // Keeps looping as long as _is_local stays true and preinvoke keeps
			            // returning null.
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Returns the service names as a string array decoded by SeqNamesHelper, the same helper
		/// newServices uses to write its argument arrays.
		/// </summary>
		public virtual string[] getServices()
		{
		    while (true)
		    {
		        if (!_is_local())
		        {
		            OutputStream _output = null;
		            InputStream _input = null;
		            try
		            {
		                _output = _request("getServices", true);
		                _input = _invoke(_output);
		                // SeqNamesHelper.read decodes the sequence of names that forms the whole
		                // reply body.
		                return BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.read(_input);
		            }
		            catch (RemarshalException)
		            {
		                continue;
		            }
		            catch (ApplicationException _ex)
		            {
		                string _id = _ex.Id;
		                _input = _ex.InputStream;
		                if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
		                {
		                    throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
		                }
		                else
		                {
		                    throw new UNKNOWN("Unexpected User Exception: " + _id);
		                }
		            }
		            finally
		            {
		                _releaseReply(_input);
		            }
		        }
		        else
		        {
		            ServantObject _so = _servant_preinvoke("getServices", _ob_opsClass);
		            if (_so != null)
		            {
		                OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
		                try
		                {
		                    // The local path returns whatever array the servant returns, without
		                    // going through SeqNamesHelper.
		                    return _self.getServices();
		                }
		                finally
		                {
		                    _servant_postinvoke(_so);
		                }
		            }
		            else
		            {
		                continue;
		            }
		        }
		    }
		}

		/// <summary>
		/// Creates a service and returns a CORBA object reference; _ob_a0 and _ob_a1 are sent as
		/// two wide strings.
		/// </summary>
		public virtual Object newService(System.String _ob_a0, System.String _ob_a1)
		{
			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("newService", true);
			            // Arguments are written after _request and before _invoke, in parameter
			            // order, which is the order the server reads them.
			            _output.write_wstring(_ob_a0);
			            _output.write_wstring(_ob_a1);
			            _input = _invoke(_output);
			            // read_Object decodes an object reference from the reply rather than a
			            // plain value.
			            return _input.read_Object();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                // If the server raises connection_failure, the caller gets it decoded
			                // rather than wrapped in UNKNOWN.
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("newService", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                // Local calls hand the same two strings to the servant unchanged.
			                return _self.newService(_ob_a0, _ob_a1);
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Returns version information as a wide string, using the same path as getVersion.
		/// </summary>
		public virtual System.String versionInfo()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("versionInfo", true);
			            _input = _invoke(_output);
			            // The wide-string reply is read with read_wstring, as in getVersion.
			            return _input.read_wstring();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("versionInfo", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.versionInfo();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Returns the server start time as a wide string; no parsing happens here.
		/// </summary>
		public virtual System.String startTime()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("startTime", true);
			            _input = _invoke(_output);
			            return _input.read_wstring();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("startTime", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.startTime();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Works like newService but for the newBrowser operation: two wide-string arguments go in
		/// and one object reference comes out.
		/// </summary>
		public virtual Object newBrowser(System.String _ob_a0, System.String _ob_a1)
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("newBrowser", true);
			            // The two strings are written in parameter order before the request is
			            // sent.
			            _output.write_wstring(_ob_a0);
			            _output.write_wstring(_ob_a1);
			            _input = _invoke(_output);
			            return _input.read_Object();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("newBrowser", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                // Local creation goes straight to the servant's newBrowser with the
			                // same arguments.
			                return _self.newBrowser(_ob_a0, _ob_a1);
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Sends a 16-bit argument and expects an empty reply. Unlike the other operations, it maps
		/// every user exception to UNKNOWN, connection_failure included.
		/// </summary>
		public virtual void killServer(System.Int16 _ob_a0)
		{
		    while (true)
		    {
		        if (!_is_local())
		        {
		            OutputStream _output = null;
		            InputStream _input = null;
		            try
		            {
		                _output = _request("killServer", true);
		                _output.write_ushort(_ob_a0);
		                _input = _invoke(_output);
		                // The reply carries no value, but _invoke must still return before the
		                // call counts as done; _input is then released in finally.
		                return;
		            }
		            catch (RemarshalException)
		            {
		                continue;
		            }
		            catch (ApplicationException _ex)
		            {
		                string _id = _ex.Id;
		                _input = _ex.InputStream;
		                // No user exception id is recognized here, so any user exception becomes
		                // UNKNOWN with its id in the message.
		                throw new UNKNOWN("Unexpected User Exception: " + _id);
		            }
		            finally
		            {
		                _releaseReply(_input);
		            }
		        }
		        else
		        {
		            ServantObject _so = _servant_preinvoke("killServer", _ob_opsClass);
		            if (_so != null)
		            {
		                OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
		                try
		                {
		                    // The servant call has no result, so control falls through to
		                    // postinvoke and then to the return below.
		                    _self.killServer(_ob_a0);
		                }
		                finally
		                {
		                    _servant_postinvoke(_so);
		                }
		                // Returns only after postinvoke has run; an exception from the servant
		                // skips this return but not the finally.
		                return;
		            }
		            else
		            {
		                continue;
		            }
		        }
		    }
		}

		/// <summary>
		/// Returns the maximum connection count, decoded with read_long, a 32-bit CORBA long that
		/// matches Int32.
		/// </summary>
		public virtual System.Int32 maxConnects()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("maxConnects", true);
			            _input = _invoke(_output);
			            return _input.read_long();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("maxConnects", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.maxConnects();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Returns the current connection count; it has the same shape as maxConnects and differs
		/// only in the operation name.
		/// </summary>
		public virtual System.Int32 currentConnects()
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("currentConnects", true);
			            _input = _invoke(_output);
			            // maxConnects and currentConnects are separate calls, so their two values
			            // are not read as one snapshot.
			            return _input.read_long();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("currentConnects", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                return _self.currentConnects();
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Sends one wide-string argument and reads the schema version for it as a float.
		/// </summary>
		public virtual System.Single getServiceSchema(System.String _ob_a0)
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("getServiceSchema", true);
			            // _ob_a0 is the only argument and is written before the request is sent.
			            _output.write_wstring(_ob_a0);
			            _input = _invoke(_output);
			            return _input.read_float();
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("getServiceSchema", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                // The in-process call passes the name straight through to the servant.
			                return _self.getServiceSchema(_ob_a0);
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            continue;
			        }
			    }
			}
		}

		/// <summary>
		/// Batch form of newService: two string arrays go out as SeqNames sequences and a sequence
		/// of object references comes back.
		/// </summary>
		public virtual Object[] newServices(System.String[] _ob_a0, System.String[] _ob_a1)
		{

			while (true)
			{
			    if (!_is_local())
			    {
			        OutputStream _output = null;
			        InputStream _input = null;
			        try
			        {
			            _output = _request("newServices", true);
			            // Both arrays are written with the same helper, _ob_a0 first, which is the
			            // order the server reads them.
			            BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.write(_output, _ob_a0);
			            BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.write(_output, _ob_a1);
			            _input = _invoke(_output);
			            // The reply is decoded by SeqObjectsHelper into an object array.
			            return BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.SeqObjectsHelper.read(_input);
			        }
			        catch (RemarshalException)
			        {
			            continue;
			        }
			        catch (ApplicationException _ex)
			        {
			            string _id = _ex.Id;
			            _input = _ex.InputStream;
			            if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.id()))
			            {
			                throw BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.read(_input);
			            }
			            else
			            {
			                throw new UNKNOWN("Unexpected User Exception: " + _id);
			            }
			        }
			        finally
			        {
			            _releaseReply(_input);
			        }
			    }
			    else
			    {
			        ServantObject _so = _servant_preinvoke("newServices", _ob_opsClass);
			        if (_so != null)
			        {
			            OSCAFactoryOperations _self = (OSCAFactoryOperations) _so.servant;
			            try
			            {
			                // Local creation returns the servant's array directly, with no
			                // SeqObjectsHelper decoding.
			                return _self.newServices(_ob_a0, _ob_a1);
			            }
			            finally
			            {
			                _servant_postinvoke(_so);
			            }
			        }
			        else
			        {
			            // As elsewhere, a null servant sends control back to the _is_local check.
			            continue;
			        }
			    }
			}
		}

		#endregion

		#region _ObjectImplDerivedClassUtilityMembers

		/// <summary>
		/// Repository ids that this stub reports through _ids; the single entry identifies the
		/// OSCAFactory interface type.
		/// </summary>
		private static readonly string[] _ob_ids_ = {"IDL:img.galteto.com/ImplServ/OSCAFactory:3.1"};

		/// <summary>
		/// Returns the shared static array rather than a new one on each call.
		/// </summary>
		public override string[] _ids()
		{
			return _ob_ids_;
		}

		/// <summary>
		/// Passed to every _servant_preinvoke call so that the in-process servant implements
		/// OSCAFactoryOperations, which the casts then rely on.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof (OSCAFactoryOperations);

		#endregion _ObjectImplDerivedClassUtilityMembers
	}
}
#pragma warning restore 1591
