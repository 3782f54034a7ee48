/*
 * Represents a failure reported by the server, keeping the server's oca_abuse record as its cause.
 * getMessage starts with the base message and then walks the record's message list with a shared
 * cursor. getString decodes one entry per call and recursively consumes the string arguments of
 * resource-ID entries. ErrorCode and Detail read the code and the details straight from the same
 * record.
 */
using System;
using System.Text;

using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Holder.Internal;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.OcaFramework.Oca;


namespace BusinessObjects.Enterprise
{
	public class SDKServerException: SDKException
	{

        /// <summary>
		/// This method returns the error code returned by server. 
		/// </summary>
		public virtual int ErrorCode
		{
			get
			{
				oca_abuse e = (oca_abuse)Cause;
				// Returns 0 when there is no cause.
				return e != null ? e.errCode : 0;
			}			
		}


		/// <summary>
		/// This property returns an ID of the object that caused exception.
		/// </summary>
		public virtual int FailedObjectID
		{
			get
			{
				return 0;
			}			
		}

		/// <summary>
		/// This method returns the detailed message for this exception.
		/// </summary>
		public override String Detail
		{
            get
            {
                StringBuilder buf = new StringBuilder(getMessage());

                oca_abuse abuse = (oca_abuse)Cause;

                // The details line is added only when the record has details.
                if (abuse != null && abuse.details != null)
                {
                    buf.Append("\n");

                    String str = ResMgr.GetString("server_exception_details");
                    buf.Append(System.String.Format(str, abuse.details));
                    buf.Append('\n');
                }

                return buf.ToString();
            }
		}

		/// <summary>
		/// The server's details text is the single parameter of the description resource; e must be
		/// non-null because e.details is read here.
		/// </summary>
		internal SDKServerException(oca_abuse e) : base("server_exception_description", new String[] { e.details }, e)
		{
		}

        internal static new SDKException map(oca_abuse e)
        {
            return new SDKServerException(e);
        }

		public override String getMessage()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(base.getMessage());
			builder.Append('\n');

			oca_abuse abuse = (oca_abuse) Cause;

			if (abuse != null)
			{
				IntHolder indexHolder = new IntHolder();
				indexHolder.set_Renamed( 0 );

			    message_union[] messages = abuse.messages;
				// Each getString call moves the cursor past one top-level entry and all of its
				// argument entries, so the loop writes one line per top-level message.
				while (indexHolder.get_Renamed() < messages.Length)
				{
                    builder.Append(getString(messages, indexHolder));
					builder.Append('\n');
				}
			}

			return builder.ToString();
		}

		internal virtual String getString(message_union[] messages, IntHolder indexHolder)
		{
			int index = indexHolder.get_Renamed();
			message_type type = messages[index].discriminator();
			// The cursor moves before any arguments are read, so the recursive calls start at the
			// next entry.
			indexHolder.set_Renamed( index + 1 );

			String result;
			// For messages [id(msgId 5, 2 strings), "a", "b"], entry 0 is read here, its two
			// arguments use up entries 1 and 2, and the cursor ends at 3.
			if (type.Equals(message_type.mt_id))
			{
				message_id id = messages[index].msgId();

				String format = ResMgr.GetString(Convert.ToString(id.msgId));
                String[] args = new String[id.num_strings];

				for (int i = 0; i < id.num_strings; i++)
				{
					args[i] = getString(messages, indexHolder);
				}

				// When no format is found for the ID, a generic format is filled with the numeric
				// ID and the arguments, each followed by a space.
				if (format == null)
				{					
                    format = ResMgr.GetString("server_exception_unknown");

                    StringBuilder buf = new StringBuilder();
					for (int i = 0; i < args.Length; i++)
                    {   
					    Object o = args[i];
						buf.Append(o);
                        buf.Append(' ');
                    }

                    result = String.Format(format, new String[] { Convert.ToString(id.msgId), buf.ToString() });
				}
				else
				{
					result = System.String.Format(format, args);
				}
			}
			else if (type.Equals(message_type.mt_string))
			{
				result = messages[index].msgString();
			}
			else 
			{
				// Any other discriminator yields empty text.
				result = "";
			}
            
			return result;
		}
	}
}
