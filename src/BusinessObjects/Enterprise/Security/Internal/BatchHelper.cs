using System;
using System.Collections;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage;
using Exc = BusinessObjects.Enterprise.Exception;
namespace BusinessObjects.Enterprise.Security.Internal
{
	
	/// <summary>
	/// Queues BatchInChunk requests and sends them to the server in one Process call. While Active
	/// is true, submissions accumulate until process() is called.
	/// </summary>
	internal class BatchHelper
	{
		public virtual bool Active
		{
			get
			{
				return m_isActive;
			}
			
			set
			{
				m_isActive = value;
			}
			
		}
		private ArrayList m_input = new ArrayList();
		private ArrayList m_output = new ArrayList();
		private SessionBatchOperations m_batchStub;
		private bool m_isActive;
		private BatchOutputListener m_listener;
		
		internal BatchHelper(SessionBatchOperations batchStub, BatchOutputListener listener)
		{
			m_input = new ArrayList();
			m_batchStub = batchStub;
			m_listener = listener;
		}
		
		internal interface BatchOutputListener
		{
			void  batchOutput(BatchHelper helper);
		}
		
		/// <summary> Submit a <code>BatchInChuck</code> to be executed - either accumulated for later mass
		/// processing or being executed imediately, depending on the settings.
		///
		/// </summary>
		/// <param name="chunk">
		/// - a batch request for execution
		/// </param>
		/// <returns> CeSecStatus.CE_SEC_OK in case
		///          the request is accepted for execution or for later batch processing or
		/// 		  CeSecStatus.CE_SEC_GRANTED in case the request if accepted but
		///    	      is to be processed later explicitly by the user (see Active member)
		/// </returns>
		public virtual int submit(BatchInChunk chunk)
		{
			m_input.Add(chunk);
			int status;
			
			// When the helper is inactive, each chunk is sent at once, so submit blocks for the
			// server round trip.
			if (!m_isActive)
			{
				process();
				status = CeSecStatus.CE_SEC_OK;
			}
			else
				status = CeSecStatus.CE_SEC_GRANTED;
			
			return status;
		}
		
		public virtual void  clear()
		{
			m_input.Clear();
			// Clearing also ends batch mode. Output from the last process() is kept.
			m_isActive = false;
		}
		
		public virtual BatchOutChunk this[int index]
		{
			get
			{
				return (BatchOutChunk) m_output[index];
			}
			
		}
		
		public virtual IEnumerator input()
		{
			return m_input.GetEnumerator();
		}
		
		public virtual IEnumerator output()
		{
			return m_output.GetEnumerator();
		}
		
		public virtual int outputSize()
		{
			return m_output.Count;
		}
		
		public virtual void  process()
		{
			// If the server call fails, the abuse is rethrown as an SDKException. Queued input
			// then stays, because clear() is not reached.
			try
			{
				if (m_input.Count > 0)
				{
					var inputChunk = new BatchInChunk[m_input.Count];
					Array.Copy(m_input.ToArray(), 0, inputChunk, 0, m_input.Count);
					
					
					var outHolder = new BatchOutStreamHolder();
					m_batchStub.Process(inputChunk, outHolder);
					
					BatchOutChunk[] outChunk = outHolder.value_Renamed;
					// The new results replace the earlier output instead of being appended to it.
					m_output = new ArrayList(outChunk);
					// The listener runs before clear(), so it can still enumerate input() next to
					// output().
					if (m_listener != null)
					{
						m_listener.batchOutput(this);
					}
					
					clear();
				}
				// Batch mode ends even when nothing was queued.
				m_isActive = false;
			}
			catch (oca_abuse except)
			{
				// yeah, yeah I know - if you can think of a better mapping !!??
				throw Exc.SDKException.map(except);
			}
		}
	}
}
