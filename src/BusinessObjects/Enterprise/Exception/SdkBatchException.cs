using System;
using System.Collections;
using System.Text;

using BusinessObjects.Enterprise.Lib;

namespace BusinessObjects.Enterprise.Exception
{
	/// <summary>
	/// This class is thrown by SDK to inform about multiple errors that occurred for the single operation.
	/// <p><see cref="BusinessObjects.Enterprise.Exception.SdkBatchException.Exceptions"/> provide 
	/// a complete report about SDK errors.</p> 
	/// </summary>
	public class SdkBatchException: SDKException
	{
		/// <summary>
		/// This is a private copy made in the constructor. Exceptions returns it directly, so
		/// callers can modify this copy.
		/// </summary>
		private IList m_exceptions;


		/// <summary>
		/// This method returns a list of individual exceptions occurred during batch operation. 
		/// </summary>
		public virtual System.Collections.IList Exceptions
		{
			get
			{
				return m_exceptions;
			}
		}


		/// <summary>
		/// This method returns the detailed message for <c>SdkBatchExcetion</c>. The detailed
		/// message contains details concerning individual errors.
		/// </summary>
		public override String Detail
		{
			get
			{
				StringBuilder buf = new StringBuilder();
				buf.Append(base.getMessage());
				buf.Append('\n');

				for (int i = 0; i < m_exceptions.Count; i++)
				{
					// Every list element must be an SDKException, or this cast throws
					// InvalidCastException.
					SDKException e = (SDKException)m_exceptions[i];
					String msg = ResMgr.GetString("detail");

                    string exmsg = System.Convert.ToString(i + 1);

                    String line = System.String.Format(msg, new Object[]{exmsg, e.Detail});

                    buf.Append(line);
					buf.Append('\n');
				}

				return buf.ToString();
			}
		}

		/// <summary>
		/// The "description" resource receives the error count. The exceptions argument must be
		/// non-null because Count is read here.
		/// </summary>
		internal SdkBatchException(System.Collections.IList exceptions):base(
			"description", 
			new String[]{System.Convert.ToString(exceptions.Count)}, 
			null)
		{
			// This copies the list, so later changes to the caller's list do not affect this
			// exception.
			m_exceptions = new ArrayList(exceptions);
		}

		public override System.String getMessage()
		{
			// This has the same layout as Detail, but uses the "message" resource and each inner
			// getMessage() instead of Detail.
			StringBuilder builder = new StringBuilder();
			builder.Append(base.getMessage());
			builder.Append('\n');

			for (int i = 0; i < m_exceptions.Count; i++)
			{
				SDKException e = (SDKException)m_exceptions[i];
			    String msg = ResMgr.GetString("message");

                string exmsg = System.Convert.ToString(i + 1);

                String line = System.String.Format(msg, new Object[] { exmsg, e.getMessage() });

                builder.Append(line);
				builder.Append('\n');
			}

			return builder.ToString();
		}
	}
}
