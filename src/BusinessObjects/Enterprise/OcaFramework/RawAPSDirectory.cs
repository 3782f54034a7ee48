/*
 * Finds servers by querying an InfoStore service obtained through the service manager and returns
 * one property bag per matching server. find gets and narrows the stub, can expand the spec's
 * group into server names with buildServerGroupInfo, and builds a query from the spec's kind and
 * name. It runs the query through doQuery, which reads every batch and converts objects with
 * unpackToBag, then sets the cluster name and group ID on each bag. Server and CORBA errors become
 * framework exceptions, and the stub is freed in a finally block on every path.
 */
using System;
using System.Text;
using System.Collections;

using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Collections;

using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Represents a Directory implementation that talks to AdaptiveProcessigServer
	/// through is raw (unmanaged) interface.  This class performs query to aps
	/// to obtain server attributes.
	/// </summary>	
	public class RawAPSDirectory : IDirectory
	{
		/// <summary>
		/// This is the SI_ID of the row that supplies SI_CLUSTER_NAME. find removes that row before
		/// returning the server bags.
		/// </summary>
		private const int CLUSTER_INFO_OBJID = 4;

		private static readonly ILogger LOG = TraceManager.getLogger(typeof(RawAPSDirectory).FullName);

		///<summary>
		/// returns list of servers guaranteed to posses the specified attribute
		/// </summary>
		public virtual IPropertyBag[] find(ServerSpec spec, String uri, String queryIDsString, int mode)
		{
			String svr = spec.APS;
			String target = spec.Name;
			String kind = spec.Kind;
			String cluster = spec.Cluster;
			
			if (LOG.isDebugEnabled())
				LOG.debug("Directory.find() - svr = " + svr + " target = " + target + " uri = " + uri);			
		
			InfoStoreEx3 stub = null;

			try
			{
				// Asks the APS named in the spec for its InfoStore. If the result is null, find
				// returns an empty array instead of throwing.
				BusinessObjects.ThirdParty.OMG.CORBA.Object ob = ServiceMgrFactory.ServiceMgr.getUnmanagedService("InfoStore", new ServerSpec(svr, "aps", svr, cluster), uri);
				if (ob == null) 
					return new IPropertyBag[0];

				stub = InfoStoreEx3Helper.narrow(ob);
				LOG.assertNotNull(stub, "stub");

				Set serverGroupInfo = null;
				
				// When GroupMode is nonzero, this builds the members of spec.Group and of all
				// nested subgroups. Each server is later tested for membership by its SI_NAME.
				if (spec.GroupMode != 0)
				{
					ArrayList l = new ArrayList();
					l.Add(spec.Group);
					serverGroupInfo = new Set(buildServerGroupInfo(l, stub, 
						new ArrayList()));
				}

				StringBuilder whereClause = new StringBuilder();

				// When kind is empty or "aps", the cluster row is joined to the query with OR so
				// one round trip returns both. For example, kind "aps" with exact target "x" gives
				// "(SI_ID=4) OR (SI_PARENTID=16 AND SI_SERVER_KIND = 'aps' AND SI_NAME = 'x')".
				// Because ", SI_CLUSTER_NAME" is appended, queryIDsString must already name at
				// least one field.
				if ("" == kind || "aps" == kind ) 
				{
					queryIDsString += ", SI_CLUSTER_NAME";
					whereClause.Append("(SI_ID=");
					whereClause.Append(CLUSTER_INFO_OBJID); //since the cluster query is a union...
					whereClause.Append(") OR ");
				}

				whereClause.Append("(SI_PARENTID=16");

				// kind and target must not be null here, because methods are called on them
				// directly.
				if (!kind.Equals(""))
				{
					whereClause.Append(" AND SI_SERVER_KIND = '");
					whereClause.Append(escapeQueryValue(kind));
					whereClause.Append("'");
				}

				if (target.Length > 0)
				{
					// Any mode other than EXACT_MODE uses like, so wildcard characters in the
					// target pass through. Only single quotes are escaped.
					if (mode == IDirectory_Fields.EXACT_MODE)
					{
						whereClause.Append(" AND SI_NAME = '");
						whereClause.Append(escapeQueryValue(target));
						whereClause.Append("'");
					}
					else
					{
						whereClause.Append(" AND SI_NAME like '");
						whereClause.Append(escapeQueryValue(target));
						whereClause.Append("'");
					}
				}
				
				whereClause.Append(')');

				StringBuilder query = new StringBuilder();
				query.Append("SELECT ");
				query.Append(queryIDsString);
				query.Append(" FROM CI_SYSTEMOBJS WHERE ");
				query.Append(whereClause.ToString());
				query.Append(" ORDER BY SI_NAME ASC");
				
				// An empty result arrives as null, so both null and zero count as not found.
				ArrayList csProps = doQuery(stub, query.ToString());
				if (csProps == null || csProps.Count == 0)
					throw new  OCAFrameworkException.NotFoundInDirectoryException(target, null);

				if ("" == kind || "aps" == kind) 
				{
					// separate the cluster name from the returned properties
					String clusterName = null;
					// The loop breaks right after Remove, because changing the ArrayList and then
					// going on with the enumeration would make the enumerator throw.
					foreach(PropertyBag p in csProps)
					{
						if (p.GetInt(OcaPropertyIDs.SI_ID) == CLUSTER_INFO_OBJID)
						{
							clusterName = p.GetString(OcaPropertyIDs.SI_CLUSTER_NAME);
							csProps.Remove(p);
							break;
						}
					}

					// This fails when the cluster row is missing or when it was the only row
					// returned.
					if (clusterName == null || csProps.Count == 0)
						throw new OCAFrameworkException.NotFoundInDirectoryException(target, null);

					// Set the name of the cluster that all the returned 
					// properties belong to.
					foreach (PropertyBag p in csProps)
						p.SetProperty(OcaPropertyIDs.SI_CLUSTER_NAME, '@' + clusterName);
				}
				
				//set the group for the servers returned
				foreach(PropertyBag p in csProps)
				{
					// Every returned bag gets a GROUP_ID: spec.Group if its name is in the
					// expanded group set, otherwise 0.
					String name = p.GetString(OcaPropertyIDs.SI_NAME);									 
					if (serverGroupInfo != null
						&& serverGroupInfo.Contains(name))
					{
						p.SetProperty(OcaPropertyIDs.GROUP_ID, spec.Group);
					}
					else
					{
						p.SetProperty(OcaPropertyIDs.GROUP_ID, 0);
					}
				}

				return (IPropertyBag[])csProps.ToArray(typeof(IPropertyBag));
			}
			catch (Oca.oca_abuse e)
			{
				LOG.warn("find(): server error", e);				
				throw new OCAFrameworkException.ServerErrorException(svr, e);
			}
			catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
			{
				LOG.warn("find(): communication error", e); 								
				throw new OCAFrameworkException.CommunicationErrorException(svr, e);
			}
			finally 
			{
				// A failure to free the stub is only logged, so it does not replace the result or
				// an exception already in flight.
				if (stub != null)
				{
					try
					{
						stub.free();
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
					{
						LOG.warn("find(): failed to release resource", e); 								
					} // try
				} // if
			} // finally
		} // find()

		/// <summary>
		/// escapes single quotes of a value placed inside a quoted query literal
		/// </summary>
		private static String escapeQueryValue(String value)
		{
			// Doubles each single quote so the value stays inside its quoted literal, e.g. a'b
			// becomes a''b. A null value is returned as null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Walks the group tree one level per call. history is shared across the recursion and
		/// holds every group ID already queried, so repeated and cyclic groups are skipped. For
		/// example, groups [5, 7] with history [5] query only 7. If every ID is already in history,
		/// no query runs and an empty list is returned. A level whose query finds nothing throws
		/// ServerGroupNotFoundException.
		/// </summary>
		private ArrayList buildServerGroupInfo(
			ArrayList groups,
			InfoStoreEx3 stub,
			ArrayList history)
		{
			ArrayList groupMembers = new ArrayList();
			StringBuilder id = new StringBuilder();

			//build the group id
			//we need to query for group member attribute and group member information for sub group
			//group member information signifies the server within this group.
			//sub group member information signifies other sub group
			foreach(int groupID in groups)
			{
				if (history.Contains(groupID))
					continue;

				id.Append(groupID);
				id.Append(',');

				history.Add(groupID);
			}

			if (id.Length > 0)
			{
				// Drops the trailing comma, e.g. "5,7," becomes "5,7".
				String queryID = id.ToString(0, id.Length  - 1);
				StringBuilder query = new StringBuilder("SELECT SI_GROUP_MEMBERS, SI_SUBGROUPS FROM CI_SYSTEMOBJECTS WHERE SI_OBTYPE = 17 AND SI_ID in (");

				query.Append(queryID);
				query.Append(')');

				IList props = doQuery(stub, query.ToString());
				if (props == null || props.Count == 0)
					throw new OCAFrameworkException.ServerGroupNotFoundException(queryID, "", null);


				//build the list full of server groups that have servers
				ArrayList nextLevelGroups = new ArrayList();
				foreach(PropertyBag pb in props)
				{
					PropertyBag servers = pb.GetPropertyBag(OcaPropertyIDs.SI_GROUP_MEMBERS);
					PropertyBag groupI = pb.GetPropertyBag(OcaPropertyIDs.SI_SUBGROUPS); 									

					// Direct server members go into the result, and subgroup IDs feed the next
					// level.
					if (servers != null)
					{
						ICollection c = new PropertyArrayHelper(servers, 
							OcaPropertyIDs.SI_TOTAL);
						groupMembers.AddRange(c);
					}

					if (groupI != null)
					{
						ICollection c  = new PropertyArrayHelper(groupI, 
							OcaPropertyIDs.SI_TOTAL);

						nextLevelGroups.AddRange(c);
					}
				}
				
				// The recursion ends because history only grows, so each group is queried at most
				// once.
				if (nextLevelGroups.Count > 0)
					groupMembers.AddRange(buildServerGroupInfo(nextLevelGroups,
						stub,
						history));
			}
						
			return groupMembers;
		}

		/// <summary>
		/// performs query on the infostore
		/// </summary>
		private ArrayList doQuery(InfoStoreEx3 stub, String query)
		{
			InfoWireObjects3Holder objectWireHolder = new InfoWireObjects3Holder();
			InfoObjectWireIteratorEx3Holder iteratorHolder = new InfoObjectWireIteratorEx3Holder();
			ArrayList info = null;
			
			try 
			{
				stub.queryEx3(IServiceMgr_Fields.CURRENT_VERSION, 0, 
					query.ToString(),
					objectWireHolder,
					iteratorHolder);
			
				// When the first batch is empty, the iterator is not consulted at all.
				if (objectWireHolder.value_Renamed.Length > 0)
				{
					InfoObjectWireIteratorEx3 iter = iteratorHolder.value_Renamed;
					info = new ArrayList();

					//create the unpacker
					IBagUnpacker unpacker = new WireOb3Unpacker();
					unpackToBag(objectWireHolder.value_Renamed, 
						unpacker, info);
				
					if (iter != null)
					{
						BooleanHolder haveMore = new BooleanHolder();
						// The do-while fetches at least one more batch before it checks haveMore.
						do 
						{
							iter.getNextBatchEx3(IServiceMgr_Fields.CURRENT_VERSION, 
								objectWireHolder, haveMore);
					
							unpackToBag(objectWireHolder.value_Renamed, 
								unpacker, info);
						} while (haveMore.value_Renamed);
					}
				}
			} 
			finally 
			{
				//release the iterator and results.
				if (iteratorHolder.value_Renamed != null)
					iteratorHolder.value_Renamed.free();
			}

			return info;
		}

		/// <summary>
		/// converts info object to a property bag
		/// </summary>
		private void unpackToBag(info_wire_ob3[] objects, 
			IBagUnpacker unpacker,
			ArrayList props)
		{
			// The one unpacker is reused and initialized again for each object. Objects whose uid
			// is 0 are skipped.
			for (int i = 0; i < objects.Length; ++i)
			{
				info_wire_ob3 ob = objects[i];
				if (ob.uid != 0)
				{
					PropertyBag p = new FrameworkPropertyBag();
					unpacker.initialize(objects[i].propBag);
					p.unpack(unpacker);

					// SI_NAME and SI_ID are set after unpacking, so they replace any values with
					// the same IDs that came from the bag.
					p.SetProperty(OcaPropertyIDs.SI_NAME, objects[i].name);
					p.SetProperty(OcaPropertyIDs.SI_ID,objects[i].uid);

					props.Add(p);
				}							
			}		
		}
	} // RawAPSDirectory
}
