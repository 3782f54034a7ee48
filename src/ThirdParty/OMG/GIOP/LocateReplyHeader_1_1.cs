//
// GIOP.LocateReplyHeader_1_1.cs
//


namespace BusinessObjects.ThirdParty.OMG.GIOP
{
}
