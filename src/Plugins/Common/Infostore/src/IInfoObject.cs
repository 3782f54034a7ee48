// An info object of the InfoStore (implemented by Internal.InfoObject).
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Infostore
{
	public interface IInfoObject
	{
		int ID {get;}
		string Title {get;set;}
		string Description {get;set;}
		int ParentID {get;set;}
		IInfoObject Parent {get;}
		bool Instance {get;}
		string GUID {get;}
		string CUID {get;}
		string RUID {get;}
		string ParentCUID {get;}
		string ProgID {get;}
		string Kind {get;}
		string Keyword {get;set;}
		bool MarkedAsRead {get;set;}
		IProperties Properties {get;}
		ISecurityInfo SecurityInfo {get;}
		IFiles Files {get;}
		IProcessingInfo ProcessingInfo {get;}
		ISchedulingInfo SchedulingInfo {get;}
		void retrievePropertySet(int propertySet);
		void save();
		void deleteNow();
	}

	/// <summary>An info object holding other info objects.</summary>
	public interface IContainer
	{
		IInfoObjects getChildren();
		IInfoObjects getContents();
		IInfoObject add(string progid);
	}

	/// <summary>Marks info objects that categories may hold.</summary>
	public interface ICategoryContent
	{
	}
}
