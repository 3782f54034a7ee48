/*
 * Wraps a failed InfoStore call (oca_abuse) as an SDK exception and reads batch commit errors from
 * its supplementary data. FailedObjectID and BatchErrorIDs extract the BatchError structure when
 * it is present. getString turns a commit batch error into one formatted message built from
 * per-failure resource strings, and defers to the base class for everything else.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	using Any = BusinessObjects.ThirdParty.OMG.CORBA.Any;
	using oca_abuse = BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse;
	using message_id = BusinessObjects.Enterprise.OcaFramework.Oca.message_id;
	using message_type = BusinessObjects.Enterprise.OcaFramework.Oca.message_type;
	using message_union = BusinessObjects.Enterprise.OcaFramework.Oca.message_union;
	using BatchError = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage.BatchError;
	using BatchErrorHelper = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage.BatchErrorHelper;
	using SDKException = BusinessObjects.Enterprise.Exception.SDKException;
	using IntHolder = BusinessObjects.Enterprise.Holder.Internal.IntHolder;
	using ResMgr = BusinessObjects.Enterprise.Lib.ResMgr;

	internal class InfoStoreException : SDKServerException
	{
		/// <summary> INFOSTORE ERROR CODES</summary>
		private const int IDS_ERR_I_UNDEFINED = 48160;
		/// <summary>
		/// Server failure codes are offset from this base; getResourceID shifts them onto the
		/// IDS_ERR_I_UNDEFINED range.
		/// </summary>
		private const int E_OCA_I_INFOSTORE_UNDEFINED = 7680;
		private const int IDS_ERR_I_COMMIT = 48162;

		public override int FailedObjectID
		{
			get
			{
				// extract out the batch error
				Any any = ((oca_abuse)Cause).supplErrInfo;
				// Its first failed item is reported only when the supplementary data is a struct
				// of the BatchError type; otherwise the base class decides.
				if ((any != null) && (any.type().kind().value_Renamed() == BusinessObjects.ThirdParty.OMG.CORBA.TCKind._tk_struct) && (any.type().equivalent(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage.BatchErrorHelper.type())))
				{
					BatchError be = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage.BatchErrorHelper.extract(any);
					// only one failure - the aborted (i.e. first) one
					// so try searching for the matching object ID
					return be.failedItems[0];
				}
				return base.FailedObjectID;
			}

		}
		public virtual int[] BatchErrorIDs
		{
			get
			{
				oca_abuse abuse = (oca_abuse)Cause;
				message_union[] messages = abuse.messages;
				Any any = abuse.supplErrInfo;

				message_type t = messages[0].discriminator();
				if (t.Equals(message_type.mt_id))
				{
					message_id id = messages[0].msgId();
					// IDs are produced only for a commit error message with no string arguments
					// that carries supplementary data. Any other shape yields an empty array,
					// never null.
					if ((any != null) && id.num_strings == 0 && id.msgId == IDS_ERR_I_COMMIT)
					{
						BatchError batchException = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage.BatchErrorHelper.extract(any);
						int[] errorCodes = new int[batchException.failureCodes.Length];
						for (int i = 0; i < batchException.failureCodes.Length; i++)
						{
							errorCodes[i] = getResourceID(batchException.failureCodes[i]);
						}
						return errorCodes;
					}
				}

				return new int[0];
			}

		}

		protected internal InfoStoreException(oca_abuse e) : base(e)
		{
		}

		public static SDKException map(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
		{
			return new InfoStoreException(e);
		}

		/// <summary>
		/// Checks for a BatchException before attempting to return a string.
		/// </summary>
		internal override string getString(BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] messages, IntHolder indexHolder)
		{
			Any any = ((oca_abuse)Cause).supplErrInfo;
			// Anything but a BatchError attached to exactly one message is formatted by the base
			// class.
			if ((any == null) || (any.type().kind().value_Renamed() != 15) || !(any.type().equivalent(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage.BatchErrorHelper.type())) || messages.Length != 1)
			{
				return base.getString(messages, indexHolder);
			}

			message_type t = messages[0].discriminator();
			// The index is advanced past the one message consumed here; it is reset to 0 when the
			// base class must format the message itself.
			indexHolder.set_Renamed(indexHolder.get_Renamed() + 1);
			if (t.Equals(message_type.mt_id))
			{
				message_id id = messages[0].msgId();
				if (id.num_strings != 0 || id.msgId != IDS_ERR_I_COMMIT)
				{
					indexHolder.set_Renamed(0);
					return base.getString(messages, indexHolder);
				}

				// special case extraction of batch error information
				string baseMessage = ResMgr.GetString(System.Convert.ToString(IDS_ERR_I_COMMIT));
				// Each failure code becomes one format argument, looked up through
				// convertToString.
				BatchError batchException = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage.BatchErrorHelper.extract(any);
				string[] args = new string[batchException.failedItems.Length];
				for (int i = 0; i < batchException.failureCodes.Length; i++)
				{
					args[i] = convertToString(batchException.failureCodes[i]);
				}
				return System.String.Format(baseMessage, args);
			}
			if (t.Equals(message_type.mt_string))
			{
				return messages[0].msgString();
			}
			// A message of any other kind yields an empty string.
			return "";
		}

		private string convertToString(int errorCode)
		{
			int r = getResourceID(errorCode);
			string msg = ResMgr.GetString(r.ToString());
			if (msg == null)
			{
				// A code with no resource text falls back to the Unknown message, given the
				// resource ID and an empty string as arguments.
				msg = System.String.Format(ResMgr.GetString("Unknown"), new string[]{r.ToString(), string.Empty});
			}
			return msg;
		}

		private int getResourceID(int errorCode)
		{
			// Example: failure code 7682 gives 7682 - 7680 + 48160 = 48162, the IDS_ERR_I_COMMIT
			// ID.
			return errorCode - E_OCA_I_INFOSTORE_UNDEFINED + IDS_ERR_I_UNDEFINED;
		} 
	}
}
