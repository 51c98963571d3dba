/*
 * Empty callback type taken by IPlatformServices.GetVoteForItem; it has no members.
 */
namespace GenericSave
{
public class GetUserVoteCallback
{
}
}
