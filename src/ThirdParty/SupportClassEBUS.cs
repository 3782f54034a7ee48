namespace BusinessObjects.ThirdParty
{
	/// <summary>
	/// Conversion support of the ORB: Identity from OCAras21.SupportClass, Tokenizer from SupportClassCELIB.
	/// </summary>
	internal class SupportClassEBUS : BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21.SupportClass
	{
		public class Tokenizer : BusinessObjects.Enterprise.Lib.SupportClassCELIB.Tokenizer
		{
			public Tokenizer(string source, string delimiters) : base(source, delimiters)
			{
			}
		}

		/// <summary>
		/// Java's Thread: Start() runs Run() on a new thread.
		/// </summary>
		public class ThreadClass
		{
			private System.Threading.Thread threadField;

			public ThreadClass()
			{
				threadField = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
			}

			public virtual void Run()
			{
			}

			public virtual void Start()
			{
				threadField.Start();
			}
		}
	}
}
