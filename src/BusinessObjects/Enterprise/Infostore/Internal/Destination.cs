using System;
using System.Text;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary>
	/// Wraps one destination's child bag. Cleanup is kept on the SchedulingInfo shared with the
	/// other destinations, not in this bag.
	/// </summary>
	internal class Destination : IDestination
	{
		internal static readonly int SI_PROGID = PropertyIds.SI_PROGID;
		private BusinessObjects.Enterprise.Lib.Properties.PropertyBag m_Bag;
		private SchedulingInfo m_schedulingInfo;
		public virtual string Name
		{
			get
			{
				return m_Bag.GetString(SI_PROGID);
			}
			set
			{
				m_Bag.addItem(SI_PROGID, value, 0);
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this destination is using the system default options that the source object is
		/// configured to use.
		/// </summary>
		public virtual bool SystemDefaultOptionsUsed
		{
			get
			{
				PropertyBag options = m_Bag.GetPropertyBag(PropertyIds.SI_DEST_SCHEDULEOPTIONS);
				// A missing options entry and an empty one both count as defaults. Clear and
				// initialize leave an empty bag, which reads as true here.
				return (options == null || options.Count <= 0);
			}
		}


		/// <summary>
		/// Sets the destination property bag from the given plugin.
		/// </summary>
		public void setFromPlugin(IDestinationPlugin plugin)
		{
			//copy bag
			BusinessObjects.Enterprise.Properties.IProperties sourcePropertyBag = plugin.Properties;
			BusinessObjects.Enterprise.Properties.IProperties thisPropertyBag = Properties;

			//Properties.SI_PROGID
			if (sourcePropertyBag.GetProperty(SI_PROGID) == null) {
				// Checked before any write, so this bag is left as it was when the plugin has no
				// kind.
				throw new Exception.SDKException.PropertyNotFoundException(SI_PROGID);
			}
			thisPropertyBag.SetProperty(SI_PROGID, sourcePropertyBag.GetProperty(SI_PROGID).Value);

			//Properties.SI_SCHEDULEOPTIONS
			if (sourcePropertyBag.GetProperty(PropertyIds.SI_DEST_SCHEDULEOPTIONS) != null)
			{
				// Stores copy() of the plugin's options rather than the plugin's bag object.
				thisPropertyBag.SetProperty(PropertyIds.SI_DEST_SCHEDULEOPTIONS, ((BusinessObjects.Enterprise.Lib.Properties.PropertyBag)sourcePropertyBag.GetProperty(PropertyIds.SI_DEST_SCHEDULEOPTIONS).Value).copy());
			}
			else
			{
				// When the plugin has no options, any options in this bag are dropped so none from
				// an earlier plugin remain.
				thisPropertyBag.Remove(PropertyIds.SI_DEST_SCHEDULEOPTIONS);
			}
		}

		/// <summary>
		/// Gets the flag indicating whether or not to clean up files after processing the document.
		/// </summary>
		public virtual bool Cleanup
		{
			get
			{
				// Reads and writes the shared SchedulingInfo, so every destination built with it
				// sees the same value.
				return m_schedulingInfo.Cleanup;
			}
			set
			{
				m_schedulingInfo.Cleanup = value;
			}
		}

		public Destination(BusinessObjects.Enterprise.Lib.Properties.PropertyBag bag, SchedulingInfo schedulingInfo)
		{
			m_Bag = bag;
			m_schedulingInfo = schedulingInfo;
		}

		public BusinessObjects.Enterprise.Properties.IProperties Properties
		{
			get
			{
				return (BusinessObjects.Enterprise.Properties.IProperties) m_Bag;
			}
		}

		/// <summary>
		/// checks the compatibility and copies properties.
		/// </summary>
		public void CopyToPlugin(IDestinationPlugin plugin)
		{
			//do the various checks before copying
			BusinessObjects.Enterprise.Properties.IProperties thisData = this.Properties;
			BusinessObjects.Enterprise.Properties.IProperties otherData = plugin.Properties;

			//check to make sure that the kinds are compatible
			BusinessObjects.Enterprise.Properties.IProperty property = thisData.GetProperty(SI_PROGID);
			if (property != null)
			{
				string thisKind = (string)property.Value;
				if (thisKind == null || thisKind.Length == 0) {
					throw new SDKRuntimeException.UnexpectedValueException(SI_PROGID, thisKind);
				}

				BusinessObjects.Enterprise.Properties.IProperty otherProperty = otherData.GetProperty(SI_PROGID);
				if (otherProperty == null) {
					throw new SDKRuntimeException.PropertyNotFound(SI_PROGID);
				}

				string otherKind = (string)otherProperty.Value;
				// Kinds match ignoring case, so "abc" and "ABC" are accepted as the same kind.
				if (!thisKind.ToUpper().Equals(otherKind.ToUpper())) {
					throw new SDKRuntimeException.UnexpectedValueException(SI_PROGID, otherKind);
				}
			}
			else
			{
				throw new SDKRuntimeException.PropertyNotFound(SI_PROGID);
			}

			//actually do the copy now
			BusinessObjects.Enterprise.Properties.IProperty prop = thisData.GetProperty(PropertyIds.SI_DEST_SCHEDULEOPTIONS);
			// Every kind check above runs before this point, so on a mismatch the plugin's bag is
			// not touched.
			if (prop != null) {
				otherData.SetProperty(PropertyIds.SI_DEST_SCHEDULEOPTIONS, ((BusinessObjects.Enterprise.Lib.Properties.PropertyBag)prop.Value).copy());
			}
			else {
				otherData.Remove(PropertyIds.SI_DEST_SCHEDULEOPTIONS);
			}
		}
		/// <summary>
		/// Sets the schedule options to default.
		/// </summary>
		public void Clear()
		{
			m_Bag.Remove(PropertyIds.SI_DEST_SCHEDULEOPTIONS);
			// Leaves an empty options bag, so SystemDefaultOptionsUsed reads true afterwards.
			m_Bag.addItem(PropertyIds.SI_DEST_SCHEDULEOPTIONS, null, BusinessObjects.Enterprise.Lib.Properties.Property.BAG);
		}
		internal void initialize()
		{
			// Unlike Clear, nothing is removed first.
			m_Bag.addItem(PropertyIds.SI_DEST_SCHEDULEOPTIONS, null, BusinessObjects.Enterprise.Lib.Properties.Property.BAG);
		}
	} //end class Destination
}
