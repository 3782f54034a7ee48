using System.Collections;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using log4net;

namespace BusinessObjects.Enterprise.Infostore
{
    /// <summary>
    /// This interface manages the security info of an InfoObject
    /// </summary>
    public interface ISecurityInfo
    {
        /// <summary>
        /// Gets all known rights that this user has/can have on this object
        /// </summary>
        IRightID[] KnownRights {get;}        

        /// <summary>
        /// Gets the principals related to the object
        /// </summary>
        IObjectPrincipals ObjectPrincipals {get;}

        /// <summary>
        /// Gets an array that contains all the known limits on this object
        /// </summary>
        IRightID[] KnownLimits {get;}        
        
        /// <summary>
        /// verifies the current user has the specified right
        /// </summary>
        /// <param name="RightID">right to check</param>
        /// <returns>true if user has the right, false otherwise</returns>
        bool checkRight(int RightID);
        
        /// <summary>
        /// verifies the current user has the specified system right
        /// </summary>
        /// <param name="RightID">right to check</param>
        /// <returns>true if user has the right, false otherwise</returns>
        bool checkSystemRight(int RightID);
        
        /// <summary>
        /// verifies the current user has the specified custom right
        /// </summary>
        /// <param name="RightID">right to check</param>
        /// <param name="kind">custom right type</param>
        /// <returns>true if user has the right, false otherwise</returns>
        bool checkCustomRight(int RightID, string kind); 

        /// <summary>
        /// verifies the current user has the specified rights
        /// </summary>
        /// <param name="rights">array of rights to check</param>
        /// <returns>an array of boolean values indicating whether rights are present</returns>
        bool[] checkRights(int[] rights);
        
        /// <summary>
        /// verifies the current user has the specified rights:  
        /// use the rights cache if desired
        /// </summary>
        /// <param name="rights">array of rights to check</param>
        /// <param name="useCache">whether to use the rights cache</param>
        /// <returns>an array of boolean values indicating whether rights are present</returns>
        bool[] checkRights(int[] rights, bool useCache);

        /// <summary>
        /// verifies the current user has the specified system rights:  
        /// use the rights cache if desired
        /// </summary>
        /// <param name="rights">array of rights to check</param>
        /// <param name="useCache">whether to use the rights cache</param>
        /// <returns>an array of boolean values indicating whether rights are present</returns>
        bool[] checkSystemRights(int[] rights, bool useCache);

        /// <summary>
        /// verifies the current user has the specified custom rights:  
        /// use the rights cache if desired
        /// </summary>
        /// <param name="rights">array of rights to check</param>
        /// <param name="kinds">array of kinds matching the kinds of the rights</param>
        /// <param name="useCache">whether to use the rights cache</param>
        /// <returns>an array of boolean values indicating whether rights are present</returns>
        bool[] checkCustomRights(int[] rights, string[] kinds, bool useCache);

        /// <summary>
        /// Fetch a principal that has access to the InfoObject, but the object's ACL is not required to have any entry for it.
        /// </summary>
        /// <param name="PrincipalID">the principal ID</param>
        /// <returns>an IPrincipal, if the principal exist</returns>
        IObjectPrincipal getAnyPrincipal(int PrincipalID);
    }

    /// <summary>
    /// Collection of field names and constants related to the fields in schema
    /// of an ISecurityInfo
    /// </summary>
    public struct ISecurityInfoFields
    {
        // cerm: Rights checking mode for CE
        public enum CeRightModes { EXPLICIT = 0x0001, ALL = 0x0002 };
    }

    /// <summary>
    /// An interface that contains information about the different limits that can be set on an InfoObject for a certain user
    /// </summary>
    public interface ISecurityLimits : IEnumerable
    {
        /// <summary>
        /// Gets the number of items in the collection
        /// </summary>
        int Count {get;}

        /// <summary>
        /// Checks if a limit exists or not
        /// </summary>
        /// <param name="id">the rightID</param>
        /// <returns>the limit, if it exists</returns>
        ISecurityLimit GetLimit(int id);

        /// <summary>
        /// Removes the limit based on its right ID
        /// </summary>
        /// <param name="id">the right ID</param>
        void Remove(int id);

        /// <summary>
        /// Adds this limit to the collection if it doesn't already exist, Adding a limit does not
        /// actually set the limit, you still need to call Set on it in order to do this
        /// </summary>
        /// <param name="id">the right ID</param>
        /// <returns>the new limit</returns>
        ISecurityLimit Add(int id);

        /// <summary>
        /// gets the number of security limits in the collection
        /// </summary>
        /// <returns></returns>
        int size();
    }

    /// <summary>
    /// This interface represents a security limit on a certain InfoObject for all users. 
    /// </summary>
    public interface ISecurityLimit
    {
        /// <summary>
        /// Gets the right ID of this limit
        /// </summary>
        int ID {get;}

        /// <summary>
        /// Gets whether this limit is inherited from the parent or not
        /// </summary>
        bool IsInherited {get;set;}

        /// <summary>
        /// Gets the value for this limit
        /// </summary>
        int Value {get;set;}
   		
        /// <summary>
        /// Gets whether this limit is using the maximum value or not
        /// </summary>
        bool IsMaximumValueUsed {get;}

        /// <summary>
        /// Gets the description of this limit
        /// </summary>
        /// <param name="locale">the locale to use</param>
        /// <returns>a locale-specific description of the limit</returns>
        string GetDescription(System.Globalization.CultureInfo locale);

    }

    /// <summary>
    /// a collection of rights on objects
    /// </summary>
    public interface ISecurityRights: IEnumerable
    {
        /// <summary>
        /// Adds a right to the collection. Adding a right does not actually set the right. 
        /// You still need to call the 'checkright' method in ISecurityInfo to actually set this right.
        /// </summary>
        /// <param name="id">the right ID</param>
        /// <returns>the newly added right</returns>
        ISecurityRight add(int id);

        /// <summary> add a system right to the collection </summary>
        /// <param name="id"> - the right ID </param>
        /// <returns> the newly added right </returns>
        ISecurityRight addSystemRight(int id);
    
        /// <summary> add a custom right to the collection </summary>
        /// <param name="id"> - the right ID </param>
        /// <param name="kind"> - custom right type </param>
        /// <returns> the newly added right </returns>
        ISecurityRight addCustomRight(int id, string kind); 

        /// <summary>
        /// gets the selected right
        /// </summary>
        ISecurityRight get(int id);

        /// <summary>
        /// gets the selected custom right
        /// </summary>
        ISecurityRight get(int id, string kind); 

        /// <summary>
        /// removes the selected right
        /// </summary>
        void remove(int id);

        /// <summary>
        /// gets the number of security rights in the collection
        /// </summary>
        /// <returns>the number of rights in the collection</returns>
        int size();

        /// <summary>
        /// gets the count of rights in this collection
        /// </summary>
        int Count {get;}
    }

    /// <summary>
    /// This interface represents the right on a certain InfoObject for all principals
    /// the latest options are: IsInherited & IsGranted & IsOwner, other options are now obsolete and it will simply
    /// be false
    /// </summary>
    public interface ISecurityRight
    {
        /// <summary>
        /// Gets the ID of this right
        /// </summary>
        int ID {get;}

        /// <summary>
        /// Gets whether this limit is inherited from the parent or not
        /// </summary>
        bool IsInherited {get;}

        /// <summary>
        /// Gets whether this right is granted to the user
        /// </summary>
        bool Granted {get;set;}

        /// <summary>
        /// Gets whether this right is owner or not
        /// </summary>
        bool IsOwner {get;}
        /// <summary>
        /// Gets the description of this right
        /// </summary>
        /// <param name="locale">the locale to use</param>
        /// <returns>a locale-specific description of the right</returns>
        string GetDescription(System.Globalization.CultureInfo locale);
    }
}
