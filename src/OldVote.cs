/// <summary>
/// A two-valued enum, passed with the new vote to VoteContainer.newVote.
/// </summary>
public enum OldVote { TRUE, FALSE }
