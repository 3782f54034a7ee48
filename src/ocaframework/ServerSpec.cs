namespace BusinessObjects.Enterprise.OcaFramework {
  using System; 
  using Operator = BusinessObjects.Enterprise.Lib.Parser.Operator; 

  /// <summary> 
  /// The Spec class describes a server or a group of servers we want to connect to. 
  /// It's modeled after the flash web-cluster server described in 
  /// "flash web cluster server" tuxedo collsumer. 
  /// 
  /// Attributes of the Spec: 
  /// ----------------------- 
  /// ServerKind : every process in xi r2 must belong to one of the kinds. 
  /// indirect lookups are done via os's improved naming service 
  /// 
  /// Name : a particular name to retrive a specific type of service server attribute. 
  /// 
  /// Cluster : name of the cluster used to identify the cluster in APS's CMS attribute table. 
  /// Each APS can have multiple cluster names for each type of server attribute. 
  /// Currently the cluster name is formed based on the eb cube. 
  /// </summary> 
  public class ServerSpec : ICloneable {
    //------------------------ Fields -------------------------
    public const String UNSPECIFIED = "";
    /// <summary>
    /// validate drops ":6400" from the CMS, and from the name of an APS spec. "host:6400" and
    /// "host" therefore give equal specs, while "host:6401" is kept as is.
    /// </summary>
    public const char PORT_DELIMITER = ':';
    public const Int32 DEFAULT_PORT = 6400;
    public const Int32 GROUP_UNSPECIFIED = 0;
    /// <summary>
    /// GROUP_PREFERRED lets ServerController retry with the group ignored when no server of that
    /// group is found. GROUP_UNSPECIFIED (0) is the default.
    /// </summary>
    public const Int32 GROUP_PREFERRED = 1;
    public const Int32 GROUP_FORCED = 2;
    private String m_name;
    private String m_kind;
    private String m_cms;
    private String m_cluster;
    private String m_criteria;
    private Operator m_op;
    private Int32 m_group;
    private Int32 m_groupMode;

    private Boolean m_replaceable;
    //-------------------------- Gets/Sets -------------------------
    /// <summary> 
    /// Returns the name of the server. 
    /// </summary> 
    /// <returns></returns> 
    public System.String Name { get { return m_name; } set { this.m_name = value; validate(); } }
    public System.String Kind { get { return m_kind; } set { this.m_kind = value; } }
    public System.String APS { get { return m_cms; } set { this.m_cms = value; validate(); } }
    public System.String Cluster { get { return m_cluster; } set { this.m_cluster = value; } }
    /// <summary> 
    /// get the matching criteria of this spec 
    /// </summary> 
    /// <returns></returns> 
    public virtual System.String Criteria { get { return m_criteria; } set { this.m_criteria = value; } }
    /// <summary> 
    /// get the current operator 
    /// </summary> 
    /// <returns></returns> 
    public virtual Operator Operator { get { return m_op; } set { this.m_op = value; } }
    public Int32 Group { get { return m_group; } set { this.m_group = value; } }
    public Int32 GroupMode { get { return m_groupMode; } set { this.m_groupMode = value; } }
    //------------------------ Ctor -----------------------
    /// <summary> 
    /// public constructor, a ServerSpec contains 
    /// </summary> 
    /// <param name="svr">name of the server</param> 
    /// <param name="kind">type of the server</param> 
    /// <param name="cms"> 
    /// host name and port of the APS CMS to which the server belongs. 
    /// </param> 
    public ServerSpec(String svr, String kind, String cms) {
      // cms must be non-null, and for the APS kind so must svr, since validate calls IndexOf on
      // them. Cluster starts as "" and replaceable as true.
      m_name = svr;
      m_kind = kind;
      m_cms = cms;
      m_cluster = "";
      m_groupMode = GROUP_UNSPECIFIED;
      m_replaceable = true;
      validate();
    } //ServerSpec
    public ServerSpec(String srv, String kind, String cms, String cluster)
      : this(srv, kind, cms) {
      m_cluster = cluster;
      validate();
    } //ServerSpec
    public ServerSpec(String svr, String kind, String cms, Boolean replaceable) :
      this(svr, kind, cms) {
      m_replaceable = replaceable;
      validate();
    }
    public ServerSpec(String svr, String kind, String cms, String cluster, Boolean replaceable) :
      this(svr, kind, cms) {
      m_cluster = cluster;
      m_replaceable = replaceable;
      validate();
    }
    public ServerSpec(String svr, String kind, String cms, String cluster, String criteria, Boolean replaceable)
      : this(svr, kind, cms) {
      m_cluster = cluster;
      m_criteria = criteria;
      m_replaceable = replaceable;
      validate();
    } //ServerSpec
    /// <summary> 
    /// copy constructor 
    /// </summary> 
    /// <param name="src"></param> 
    internal ServerSpec(ServerSpec src) {
      // The fields copied are already normalized, so validate is not rerun. The Operator is
      // shared, not copied.
      this.m_name = src.Name;
      this.m_kind = src.Kind;
      this.m_cms = src.APS;
      this.m_cluster = src.Cluster;
      this.m_criteria = src.m_criteria;
      this.m_group = src.Group;
      this.m_groupMode = src.GroupMode;
      this.m_replaceable = src.m_replaceable;
      this.m_op = src.m_op;
    }

    //------------------ Actuators ----------------------
    /// <summary> 
    /// a couple of validations of some attributes. Follow general XI R2 convention 
    /// that every server name must be unqie throughout the directory 
    /// </summary> 
    private void validate() {
      // The port is everything after the first ':', so only an exact "6400" is removed.
      // "host:06400" stays unchanged.
      Int32 i = m_cms.IndexOf(PORT_DELIMITER);
      if (i >= 0) {
        String port = m_cms.Substring(i + 1);
        if (Equals(port, System.Convert.ToString(DEFAULT_PORT))) {
          m_cms = m_cms.Substring(0, i);
        }
      }
      if (Equals(m_kind, ServerKinds.APS)) {
        i = m_name.IndexOf(PORT_DELIMITER);
        if (i >= 0) {
          String port = m_name.Substring(i + 1);
          if (Equals(port, System.Convert.ToString(DEFAULT_PORT))) {
            m_name = m_name.Substring(0, i);
          }
        }
      }
    } //validate
    //---------------------- Processors ---------------------------
    /// <summary> 
    /// Test if a server spec is replaceable 
    /// </summary> 
    /// <returns></returns> 
    public virtual Boolean isReplaceable() {
      return m_replaceable;
    } //isReplaceable

    public override System.String ToString() {
      return String.Format("cms:{0}, cluster:{1}, kind:{2}, name:{3}, replaceable:{4}", m_cms, m_cluster, m_kind, m_name, m_replaceable);
    }

    public override System.Boolean Equals(System.Object obj) {
      Boolean rv;
      if (obj is ServerSpec) {
        ServerSpec other = (ServerSpec)obj;
        // Criteria, Operator and replaceable are ignored, so specs differing only in those compare
        // equal.
        rv = Equals(other.APS, APS) && Equals(other.Cluster, Cluster) && Equals(other.Name, Name) && Equals(other.Kind, Kind) && Equals(other.Group, Group) && Equals(other.GroupMode, GroupMode);
      } else {
        rv = false;
      }
      return rv;
    }

    public override System.Int32 GetHashCode() {
      // Uses the same fields as Equals, so equal specs hash equally.
      return m_cms.GetHashCode() + m_cluster.GetHashCode() + m_name.GetHashCode() + m_kind.GetHashCode() + Group + GroupMode;
    }

    public virtual System.Object Clone() {
      // MemberwiseClone is shallow, so the clone shares the Operator with this spec.
      ServerSpec rv = (ServerSpec)base.MemberwiseClone();
      System.Object result;
      if (Equals(rv, this)) {
        result = rv;
      } else {
        rv.m_cms = m_cms;
        rv.m_cluster = m_cluster;
        rv.m_kind = m_kind;
        rv.m_name = m_name;
        rv.m_criteria = m_criteria;
        rv.m_replaceable = m_replaceable;
        rv.m_group = m_group;
        rv.m_groupMode = m_groupMode;
        rv.m_op = m_op;
        result = rv;
      }
      return result;
    } //Clone
  } //ServerSpec
} //namespace
