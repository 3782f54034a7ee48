namespace BusinessObjects.Enterprise.OcaFramework {
  /// <summary> 
  /// + NameService is backed by naming service. 
  /// + unspecified kind means the session will bind to CMS all the time 
  /// </summary> 
  public class ServerKinds {
    public const System.String APS = "aps";
    public const System.String RAS = "rptappserver";
    public const System.String WCSERVER = "wcs";
    public const System.String INFO_EVENT_SERVER = "eventserver";
    public const System.String CACHE_SERVER = "cacheserver";
    public const System.String FILE_REPOSITORY_SERVER = "fileserver";
    public const System.String PAGE_SERVER = "pageserver";
    public const System.String PROCESS_SERVER = "jobserver";
    public const System.String CASERVER = "caserver";
    public const System.String NAME_SERVICE = "NameService";
    public const System.String CDZSERVER = "webiserver";
    public const System.String RAS21CACHE_SERVER = "dpscache";
    public const System.String RAS21PROC_SERVER = "dpsproc";
    public const System.String UNSPECIFIED = "";

    public ServerKinds() {
    }
  } //ServerKinds
} //namespace
