// The InfoStore service: queries, commits, schedules (implemented by Internal.InfoStore).
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Plugin;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Query returns a collection that Commit, Schedule and SendTo can take back; new empty
	/// collections come from NewInfoObjectCollection.
	/// </summary>
	public interface IInfoStore
	{
		IPluginMgr PluginMgr {get;}
		int SessionFolderID {get;}
		IPagingQuery PagingQuery {get;}
		IInfoObjects Query(string query);
		IInfoObjects NewInfoObjectCollection();
		IProperties NewPropertyCollection();
		void Commit(IInfoObjects objects);
		void Schedule(IInfoObjects objects);
		void SendTo(IInfoObjects objects);
	}
}
