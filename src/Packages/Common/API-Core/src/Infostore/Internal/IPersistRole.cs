/*
 * A role with an integer ID and a description identifier that can receive plugin rights.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal {
	public interface IPersistRole {
		int ID { get; }

		string DescriptionID {get;}
		
		void addPluginRights (IRightID[] rights);
	}
}
