/*
 * Keeps one ThreadContext per thread in a thread-local data slot, holding a TrustDecider that code
 * on that thread can set and later read back.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
      using System;
      public class ThreadContext
      {
	    static System.LocalDataStoreSlot s_slot = System.Threading.Thread.AllocateDataSlot();
	    private TrustDecider m_decider;
	    
	    public TrustDecider getTrustDecider()
	    {
		return m_decider;
	    }
	    
	    public void setTrustDecider(TrustDecider decider)
	    {
		m_decider = decider;
	    }
	    
	    public static ThreadContext instance()
	    {
		ThreadContext tc = (ThreadContext) System.Threading.Thread.GetData(s_slot);
		
		// The first call on a thread creates and stores the object; later calls on that thread
		// return the same one.
		if (tc == null)
		{
		    tc = new ThreadContext();
		    System.Threading.Thread.SetData(s_slot, tc);
		}
		
		return tc;
	    }
      }
}
