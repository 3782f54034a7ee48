// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
	/// <summary>
	/// Joins the operations with the CORBA Object and IDLEntity interfaces and adds no members of
	/// its own. Every interface pair in this namespace follows this pattern.
	/// </summary>
	internal interface OCADiagnostics : OCADiagnosticsOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface OCADiagnosticsOperations
	{
		string versionInfo();
		string getVersion();
		/// <summary>
		/// The connection listener is registered and unregistered with a bool result.
		/// </summary>
		bool registerConnectionListener(OCADiagnosticsListener _ob_a0);
		bool unregisterConnectionListener(OCADiagnosticsListener _ob_a0);
		topic_verbosity[] getTopics();
		/// <summary>
		/// The probe listener is registered together with a topic_verbosity array, the same type
		/// that getTopics returns.
		/// </summary>
		bool registerDiagnosticsProbeListener(OCADiagnosticsProbeListener _ob_a0, topic_verbosity[] _ob_a1);
		bool unregisterDiagnosticsProbeListener(OCADiagnosticsProbeListener _ob_a0);
		/// <summary>
		/// Sets a topic_verbosity array without naming a listener. setProbeListenerTopicalFilter
		/// below sets one for a given probe listener.
		/// </summary>
		bool setDiagnosticsTopicalFilter(topic_verbosity[] _ob_a0);
		bool setProbeListenerTopicalFilter(OCADiagnosticsProbeListener _ob_a0, topic_verbosity[] _ob_a1);
		string getNextMessage(string _ob_a0);
		void sendMessage(string _ob_a0, string _ob_a1);
		void free();
	}
	/// <summary>
	/// A callback object, also a CORBA object, that registerConnectionListener accepts.
	/// </summary>
	internal interface OCADiagnosticsListener : OCADiagnosticsListenerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface OCADiagnosticsListenerOperations
	{
		/// <summary>
		/// Receives an abort_reason along with a string.
		/// </summary>
		void connectionTerminated(abort_reason _ob_a0, string _ob_a1);
		bool msgBroadcast(string _ob_a0);
		void msgWaiting(string _ob_a0);
		void free();
	}
	/// <summary>
	/// A callback object that registerDiagnosticsProbeListener accepts. It gets messages through
	/// diagnosticMessage and filter changes through topicalFilterUpdated.
	/// </summary>
	internal interface OCADiagnosticsProbeListener : OCADiagnosticsProbeListenerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface OCADiagnosticsProbeListenerOperations
	{
		void diagnosticMessage(string _ob_a0, short _ob_a1, string _ob_a2);
		/// <summary>
		/// Receives the same topic_verbosity array type used when the listener is registered.
		/// </summary>
		void topicalFilterUpdated(topic_verbosity[] _ob_a0);
		void free();
	}
}
