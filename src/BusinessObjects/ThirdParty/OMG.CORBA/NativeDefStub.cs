/*
 * Acts as the client-side proxy for an interface repository NativeDef object. It turns each
 * attribute read, attribute write and operation into either a remote request or a direct call on a
 * servant in the same process. Every method runs the same loop. When _is_local() is false, it
 * marshals arguments with the matching Helper, sends the request with _invoke and unmarshals the
 * reply. When it is true, it fetches the servant through _servant_preinvoke, casts it to
 * NativeDefOperations, calls it and then calls _servant_postinvoke. A RemarshalException or a null
 * servant restarts the loop, while the static _ob_ids_ and _ob_opsClass fields tie the stub to its
 * repository ids and servant interface.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	/// <summary>
	/// Implements each inherited interface only through the methods below, and declares no instance
	/// fields of its own, only the two static fields at the end.
	/// </summary>
	internal class _NativeDefStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, NativeDef, NativeDefOperations, TypedefDef, TypedefDefOperations, Contained, ContainedOperations, IDLType, IDLTypeOperations, IRObject, IRObjectOperations, Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		/// <summary>
		/// Returns the shared static array itself rather than a copy, so callers see the same five
		/// ids in the order NativeDef, TypedefDef, Contained, IRObject, IDLType.
		/// </summary>
		public override string[] _ids()
		{
			return _ob_ids_;
		}

		#region Contained_I
		/// <summary>
		/// Reads the repository id attribute: remotely it sends the request "_get_id" with no
		/// arguments and decodes the string reply with RepositoryIdHelper.
		/// </summary>
		public virtual string id()
		{
			// Loops only to retry: each pass returns, throws, or continues after a
			// RemarshalException or a null servant, so the call repeats as long as a retry is
			// asked for.
			while (true)
			{
				// Checked again on every pass, so one call can start on the remote path and finish
				// on the local one, or the reverse.
				if (!(_is_local()))
				{
					// Both streams start as null because the finally block reads _in, which stays
					// null if _request or _invoke throws before a reply arrives.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						// The true argument marks the request as expecting a response, which the
						// getter needs in order to read its result from _in.
						_out = _request("_get_id", true);
						_in = _invoke(_out);
						string __result = default(string);
						__result = RepositoryIdHelper.read(_in);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// A RemarshalException means the request must be sent again; continue
						// restarts the loop and builds a fresh request.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						// No user exception is read from this reply, so any ApplicationException
						// is reported as the system exception UNKNOWN carrying only its repository
						// id.
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// Runs on return, on retry and on throw, handing the reply stream back
						// through _releaseReply each time.
						_releaseReply(_in);
					}
				}
				else
				{
					// The operation name given here is the IDL name "id", not the wire name
					// "_get_id", and _ob_opsClass names the interface the servant must implement.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("id", _ob_opsClass);
					// A null ServantObject means no local servant can take the call now, so the
					// loop retries, where _is_local() may send it down the remote path.
					if (_so == null)
						continue;
					// The cast relies on the servant implementing NativeDefOperations, the same
					// type passed as _ob_opsClass.
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						return __servant.id();
					}
					finally
					{
						// Pairs with _servant_preinvoke and runs even when the servant throws, so
						// each successful preinvoke in a pass is closed once.
						_servant_postinvoke(_so);
					}
				}
			}
		}

		/// <summary>
		/// Sets the repository id: remotely the new value is written with RepositoryIdHelper after
		/// the "_set_id" header, and the reply is waited for but not read.
		/// </summary>
		public virtual void id(string _ob_a)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_set_id", true);
						RepositoryIdHelper.write(_out, _ob_a);
						_in = _invoke(_out);
						// Returns from inside try so the finally block still releases the reply;
						// the local path instead falls through to the return after the else block.
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("id", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						// The servant's own exceptions reach the caller unchanged on this path,
						// whereas on the remote path an ApplicationException becomes UNKNOWN.
						__servant.id(_ob_a);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				// Reached only after a local call completes; the remote branch has already
				// returned or thrown, and retries skip it through continue.
				return;
			}
		}

		/// <summary>
		/// Reads the name attribute the same way as id(), using "_get_name" and IdentifierHelper
		/// for the reply.
		/// </summary>
		public virtual string name()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_get_name", true);
						_in = _invoke(_out);
						string __result = default(string);
						__result = IdentifierHelper.read(_in);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("name", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						return __servant.name();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}

		/// <summary>
		/// Writes the name attribute: remotely the value is marshalled with IdentifierHelper after
		/// the "_set_name" header, and locally the string goes straight to the servant.
		/// </summary>
		public virtual void name(string _ob_a)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_set_name", true);
						IdentifierHelper.write(_out, _ob_a);
						_in = _invoke(_out);
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("name", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						__servant.name(_ob_a);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				return;
			}
		}

		/// <summary>
		/// Reads the version attribute through "_get_version", decoding the reply with
		/// VersionSpecHelper.
		/// </summary>
		public virtual string version()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_get_version", true);
						_in = _invoke(_out);
						string __result = default(string);
						__result = VersionSpecHelper.read(_in);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("version", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						return __servant.version();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}

		/// <summary>
		/// Writes the version attribute with VersionSpecHelper, following the same retry and
		/// release steps as id(string).
		/// </summary>
		public virtual void version(string _ob_a)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_set_version", true);
						VersionSpecHelper.write(_out, _ob_a);
						_in = _invoke(_out);
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("version", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						__servant.version(_ob_a);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				return;
			}
		}

		/// <summary>
		/// Returns the enclosing container: remotely ContainerHelper.read turns the object
		/// reference in the reply into a Container, while locally the servant's result is returned
		/// as is.
		/// </summary>
		public virtual Container defined_in()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_get_defined_in", true);
						_in = _invoke(_out);
						Container __result = default(Container);
						__result = ContainerHelper.read(_in);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("defined_in", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						return __servant.defined_in();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}

		/// <summary>
		/// Reads the scoped absolute name through "_get_absolute_name", decoding it with
		/// ScopedNameHelper.
		/// </summary>
		public virtual string absolute_name()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_get_absolute_name", true);
						_in = _invoke(_out);
						string __result = default(string);
						__result = ScopedNameHelper.read(_in);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("absolute_name", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						return __servant.absolute_name();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}

		/// <summary>
		/// Returns the repository holding this definition, read from the reply as an object
		/// reference through RepositoryHelper.
		/// </summary>
		public virtual Repository containing_repository()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_get_containing_repository", true);
						_in = _invoke(_out);
						Repository __result = default(Repository);
						__result = RepositoryHelper.read(_in);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("containing_repository", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						return __servant.containing_repository();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}

		/// <summary>
		/// Reads the definition kind, decoded by DefinitionKindHelper into a DefinitionKind value.
		/// </summary>
		public virtual DefinitionKind def_kind()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_get_def_kind", true);
						_in = _invoke(_out);
						DefinitionKind __result = default(DefinitionKind);
						__result = DefinitionKindHelper.read(_in);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("def_kind", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations __servant = (NativeDefOperations)_so.servant;
					try
					{
						return __servant.def_kind();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
		#endregion

		#region NativeDefOperations_I
		/// <summary>
		/// Reads the type attribute inherited from IDLType; here the TypeCode is read straight from
		/// the stream with read_TypeCode instead of through a Helper class.
		/// </summary>
		public virtual TypeCode type()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("_get_type", true);
						_in = _invoke(_out);
						TypeCode _result = default(TypeCode);
						_result = _in.read_TypeCode();
						return _result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("type", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations _self = (NativeDefOperations)_so.servant;
					try
					{
						return _self.type();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
		#endregion

		#region Contained_I
		/// <summary>
		/// Calls the describe operation. Unlike the attribute getters, its request name has no
		/// _get_ prefix, and the reply is a Description structure read by DescriptionHelper.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.ContainedPackage.Description describe()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("describe", true);
						_in = _invoke(_out);
						BusinessObjects.ThirdParty.OMG.CORBA.ContainedPackage.Description _result = default(BusinessObjects.ThirdParty.OMG.CORBA.ContainedPackage.Description);
						_result = BusinessObjects.ThirdParty.OMG.CORBA.ContainedPackage.DescriptionHelper.read(_in);
						return _result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						// Assigning the exception's InputStream to _in makes the finally block
						// release the stream carrying the exception reply, instead of the null
						// left by the failed _invoke.
						_in = _ex.InputStream;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("describe", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations _self = (NativeDefOperations)_so.servant;
					try
					{
						return _self.describe();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}

		/// <summary>
		/// Moves this definition into another container under a new name and version. Remotely the
		/// three arguments are written in declaration order (container, identifier, version), and
		/// the receiving side reads them in that order.
		/// </summary>
		public virtual void move(Container _ob_a0, string _ob_a1, string _ob_a2)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("move", true);
						ContainerHelper.write(_out, _ob_a0);
						IdentifierHelper.write(_out, _ob_a1);
						VersionSpecHelper.write(_out, _ob_a2);
						_in = _invoke(_out);
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						_in = _ex.InputStream;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("move", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations _self = (NativeDefOperations)_so.servant;
					try
					{
						_self.move(_ob_a0, _ob_a1, _ob_a2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				return;
			}
		}
		#endregion

		#region IRObject_I
		/// <summary>
		/// Calls destroy with no arguments and no result; the request is still sent with a response
		/// expected, so failures come back to the caller.
		/// </summary>
		public virtual void destroy()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in = null;
					try
					{
						_out = _request("destroy", true);
						_in = _invoke(_out);
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						string _id = _ex.Id;
						_in = _ex.InputStream;
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_in);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("destroy", _ob_opsClass);
					if (_so == null)
						continue;
					NativeDefOperations _self = (NativeDefOperations)_so.servant;
					try
					{
						// Runs inside the preinvoke and postinvoke pair, so _servant_postinvoke
						// still runs if the servant's destroy throws.
						_self.destroy();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				return;
			}
		}
		#endregion
		/// <summary>
		/// Repository ids reported by _ids(), five entries with NativeDef first, each of the form
		/// IDL:name:version.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[] { "IDL:omg.org/CORBA/NativeDef:1.0", "IDL:omg.org/CORBA/TypedefDef:1.0", "IDL:omg.org/CORBA/Contained:1.0", "IDL:omg.org/CORBA/IRObject:1.0", "IDL:omg.org/CORBA/IDLType:1.0" };
		/// <summary>
		/// Passed to every _servant_preinvoke call as the type a local servant must implement;
		/// being static, it is shared by all instances.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(NativeDefOperations);
	} // class _NativeDefStub
}
