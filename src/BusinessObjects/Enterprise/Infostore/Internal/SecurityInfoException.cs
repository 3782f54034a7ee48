/*
 * Defines the exception for a missing right and the helpers that check a right and throw it.
 * NoRightException keeps the right ID and fills the right's description into the first message
 * parameter only when the message is built. The first checkThrow uses checkPluginRight, so plugin
 * rights of another type pass. The second converts the right with getAuthenticRightID and uses
 * checkRight.
 */
using System;
using log4net;


namespace BusinessObjects.Enterprise.Infostore.Internal {
	public class NoRightException: SecurityInfoException {
		/// <summary>
		/// The message ID is converted to its string form for the base constructor.
		/// </summary>
		private static readonly string LOC_ID = System.Convert.ToString(BusinessObjects.Enterprise.Internal.ServerMsgIDs.IDS_ERR_I_COMMIT_NOTALLOWED);

		private int m_secID;
        private IRightID m_secRightID = null;

		/// <summary>
		/// Parameter order: slot 0 is left null for the right's description, followed by the
		/// security ID, the title and the object ID.
		/// </summary>
		public NoRightException(int securityID, int id, System.String title):base(LOC_ID, new System.String[]{null, securityID.ToString(), title, id.ToString()}, null){
			m_secID = securityID;
		}

		/// @see svc.exception.SDKException.getMessage();
        override public string getMessage(){
			// The description is written into slot 0 just before the base builds the message.
			string[] messageParams = MessageParams;
			if(m_secRightID == null)
				m_secRightID = new RightID(m_secID);
			messageParams[0] = m_secRightID.GetDescription(null);
			return base.getMessage();
		}
	}


	public  class SecurityInfoException:BusinessObjects.Enterprise.Exception.SDKException {

		public SecurityInfoException(System.String locID, string[] messageParams, System.Exception cause):base(locID, messageParams, cause) {
		}

        /// <summary>
        /// Requires a SecurityInfo instance; the object ID and title in the exception come from its
        /// info object.
        /// </summary>
        public static void checkThrow(ISecurityInfo securityInfo, int rightID) {
			
            SecurityInfo obj = (SecurityInfo)securityInfo;
            if(!obj.checkPluginRight(rightID)) {
                throw new Internal.NoRightException(rightID, obj.InfoObject.ID,obj.InfoObject.Title);
            }
        }

        /// <summary>
        /// objType selects the type-specific right ID that is then checked.
        /// </summary>
        public static void checkThrow(ISecurityInfo securityInfo, int rightID, int objType) {

            int rightIDToCheck = BusinessObjects.Enterprise.Security.Internal.SecurityIDs.getAuthenticRightID(rightID, objType);

            if (!securityInfo.checkRight(rightIDToCheck)) {
                throwNoRightException( securityInfo, rightIDToCheck );
            }

        }


        private static void throwNoRightException(ISecurityInfo securityInfo, int rightID) {
            // Look for the right in the array of known rights and throw
            // the no right exception with the given ID.

            // Check among the known rights
            IRightID[] rightsArray = securityInfo.KnownRights;

            // Requires a SecurityInfo instance to reach the object's ID and title.
            SecurityInfo securitySecurityInfo = (SecurityInfo)securityInfo;
            IInfoObject iObject = securitySecurityInfo.InfoObject;

            for (int i = 0; i < rightsArray.Length; i++) {
                IRightID right = rightsArray[i];
                if (right.ID == rightID) {
                    throw new Internal.NoRightException(rightID, iObject.ID, iObject.Title);
                }
            }
            throw new Internal.NoRightException(rightID, iObject.ID, iObject.Title);
        }
    }


}
