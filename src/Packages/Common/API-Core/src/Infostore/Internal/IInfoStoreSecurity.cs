/*
 * Exposes one read-only member: the security session, the same type that the persist interfaces
 * here take as an argument.
 */
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

namespace BusinessObjects.Enterprise.Infostore.Internal {
    internal interface IInfoStoreSecurity {
        ISecuritySession SecuritySession { get; }
    }
}
