/// <summary>
/// Chat channel kinds; None (0) comes before the real channels.
/// </summary>
public enum ChannelType
{
	None,
	Public,
	Color,
	Map,
	Team,
	Kin,
	Tong,
	Private,
	Nearby,
	Friend,
	System,
	Group,
	Recruit,
	Hawk,
    Faction,
}
