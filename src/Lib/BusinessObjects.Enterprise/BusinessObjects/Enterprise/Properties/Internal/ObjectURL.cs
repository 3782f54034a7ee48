/*
 * Wraps an ObURL and exposes its path, protocol and properties. Both constructors make sure the
 * properties are held in an SDKPropertyBag, so the Properties cast to IProperties relies on that.
 */
using System;

using static BusinessObjects.Enterprise.Exception.SDKException;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.Properties.Internal
{
	public class ObjectURL
	{
		public virtual IProperties Properties
		{
			get
			{
				return (IProperties)m_url.Properties;
			}
		}

		public virtual string Path
		{
			get
			{
				return m_url.Path;
			}
			set
			{
				m_url.Path = value;
			}
		}

		public virtual string Protocol
		{
			get
			{
				return m_url.Protocol;
			}
			set
			{
				m_url.Protocol = value;
			}
		}

		public ObjectURL()
		{
			m_url = new ObURL();
			m_url.Properties = new SDKPropertyBag();
		}

		public ObjectURL( string url )
		{
			try {
				m_url = new ObURL( url );
				// The parsed properties are copied into a new SDKPropertyBag, which then replaces
				// the parsed bag.
				PropertyBag bag = new SDKPropertyBag();
				bag.putAll( m_url.Properties );
				m_url.Properties = bag;
			} catch( SILibException slex ) {
				throw new BusinessObjects.Enterprise.Exception.SDKException.UriFormatException( url, slex );
			}
		}

		public override string ToString()
		{
			return m_url.ToString();
		}

		private ObURL m_url;
	}
}
