// Stand-in for TalkingData's TDGAAccount: the player account object (the game only holds a reference).
public class TDGAAccount
{
}
