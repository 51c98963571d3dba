/// <summary>
/// Base of the tavern screen: holds its requests to the back end and answers them each frame.
/// </summary>
public class FriendServiceImplementation : SceneWithMenu
{
	public FriendListService friendListService;
	public FriendInvitationService friendInvitationService;
	public FriendInvitationAcceptService acceptService;
	public FriendInvitationRefuseService refuseService;
	public FriendMatchHistoryService matchHistoryService;
	public MatchPropositionService matchPropositionService;
	public MatchAcceptService matchAcceptService;
	public MatchContinueService matchContinueService;
	public MatchRefuseService matchRefuseService;

	protected void Update()
	{
		foreach (WebService service in new WebService[] { friendListService, friendInvitationService, acceptService, refuseService, matchHistoryService, matchPropositionService, matchAcceptService, matchContinueService, matchRefuseService }) {
			if (service != null) {
				service.Update();
			}
		}
	}
}
