/*
 * Gathers the SDK exceptions raised during one operation, flattening any SdkBatchException into
 * its members so the list holds only individual exceptions. AssembleExceptions turns the list into
 * null, the single exception, or a new SdkBatchException, and close throws that result when there
 * is one.
 */
using System;
using System.Collections;

using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;


namespace BusinessObjects.Enterprise
{
    public class SDKExceptionsCollector
    {
	    private IList m_list;


	    public virtual Exception.SDKException AssembleExceptions
	    {
		    get
		    {
                if (m_list.Count == 1)
			    {
				    return (SDKException) m_list[0];
			    }
                if (m_list.Count > 1)
			    {
				    // SdkBatchException copies the list, so later collect or remove calls leave
				    // the returned exception unchanged.
				    return new SdkBatchException(m_list);
			    }

			    return null;
		    }
	    }


	    public SDKExceptionsCollector(SDKExceptionsCollector other)
	    {
            // Copies the list of references; the exceptions themselves are shared with the other
            // collector.
            m_list = new System.Collections.ArrayList(other.m_list);
	    }

	    public SDKExceptionsCollector()
	    {
		    m_list = new System.Collections.ArrayList();
	    }


	    public virtual SDKException get_Renamed(int index)
	    {
		    return (SDKException) m_list[index];
	    }

	    public virtual int size()
	    {
		    return m_list.Count;
	    }


	    public virtual void collect(SDKException e)
	    {
            // The members of a batch are added one by one, which keeps the list flat.
            if (e is SdkBatchException)
		    {
			    SdkBatchException be = (SdkBatchException) e;
			    foreach (object item in be.Exceptions)
			    {
				    m_list.Add(item);
			    }
		    }
		    else
		    {
			    m_list.Add(e);
		    }
	    }

	    public virtual SDKException remove(int index)
	    {
		    SDKException e = (SDKException) m_list[index];
		    m_list.RemoveAt(index);
		    return e;
	    }

	    public virtual int indexOf(SDKException e)
	    {
		    // Returns -1 when e is not in the list.
		    return m_list.IndexOf(e);
	    }


	    public virtual void close()
	    {
		    Exception.SDKException e = AssembleExceptions;

		    // Returns without throwing when nothing was collected.
		    if (e != null)
		    {
			    throw e;
		    }
	    }
    }
}
