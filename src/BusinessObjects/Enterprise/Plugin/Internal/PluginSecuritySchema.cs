namespace BusinessObjects.Enterprise.Plugin.Internal
{
}
