using System;

namespace BusinessObjects.Enterprise.Search
{
	
	/// <summary>The BusinessObject search client command factory. Factory returns a client command object </summary>
	public class ClientCommandFactory : CommandFactory
	{
		/// <summary> Creates a command factory
		/// 
		/// </summary>
		public ClientCommandFactory(System.String logonToken)
		{
			this.logonToken = logonToken;
		}
		
		/* ==== methods ==== */
		
		/// <summary> Create a new command object of requested type
		/// 
		/// </summary>
		public override Command createCommand(int i)
		{
			Command cmd = null;


			switch (i)
			{
				
				case makeIndex: 
					cmd = new MakeIndexCommand();
					break;
				
				case executeSearch: 
					cmd = new ExecuteSearchCommand();
					break;
				
				case createDocument: 
					cmd = new CreateDocumentCommand();
					break;
				}
			
			if (cmd != null)
            {
                cmd.ltoken = logonToken;
			}
			
			return cmd;
		}
		
		/* ==== attributes ==== */
		private System.String logonToken;
	}
}
