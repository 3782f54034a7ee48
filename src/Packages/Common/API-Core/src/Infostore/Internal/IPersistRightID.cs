/*
 * Adds string description and category identifiers to a right ID.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal {
	public interface IPersistRightID : IRightID {
		string DescriptionID {get;}
		string CategoryID {get;}
	}
}
