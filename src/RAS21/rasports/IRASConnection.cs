using BusinessObjects.Enterprise.Ras21.Messages;
using BusinessObjects.Enterprise.Ras21.Serialization;

namespace BusinessObjects.Enterprise.Ras21
{
	/// <summary>A connection to a document on a report application server.</summary>
	public interface IRASConnection {
		void processRequest(FullRequest i_fullRequest, FullResult io_fullResult);
		void free();
	}

	/// <summary>The server-side document connection a RASConnection starts from, kept when it is serialized.</summary>
	public interface IRASConnectionInitService : IServerSerializable {
	}
}
