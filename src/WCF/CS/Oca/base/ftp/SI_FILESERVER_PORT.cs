namespace BusinessObjects.Enterprise.OcaFramework.OCA.OCAftp
{
	//The SI File Server TCP/IP Port
	internal struct SI_FILESERVER_PORT_Fields
	{
		public readonly static short SI_FILESERVER_PORT = 7605;
	}
}
