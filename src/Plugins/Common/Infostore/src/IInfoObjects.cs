// A collection of info objects (implemented by Internal.InfoObjects).
using BusinessObjects.Enterprise.Plugin;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Objects are added from a plugin description or a kind string, copied in one of the
	/// CopyModes, updated, deleted or merged from another collection; Count and ResultSize are
	/// separate values.
	/// </summary>
	public interface IInfoObjects : System.Collections.IEnumerable
	{
		IInfoObject this[int index] {get;set;}
		int Count {get;}
		int ResultSize {get;}
		IBatchSecurityItems BatchSecurityItems {get;}
		IInfoObject Add(IPluginInfo info);
		IInfoObject Add(string kind);
		IInfoObject Copy(IInfoObject source, IInfoObjectsFields.CopyModes mode);
		IInfoObject Update(IInfoObject source);
		void Delete(IInfoObject obj);
		void merge(IInfoObjects sourceObjects);
	}

	public struct IInfoObjectsFields
	{
		public enum CopyModes
		{
			COPY_SAME_OBJECT = 0,
			COPY_NEW_OBJECT_KEEP_RUID = 1,
			COPY_NEW_OBJECT_NEW_FILES = 2
		}
	}
}
