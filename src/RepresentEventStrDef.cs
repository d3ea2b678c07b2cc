/// <summary>
/// The string events' numbers, slots of RepresentEvent.m_EventStrType.
/// </summary>
public enum RepresentEventStrDef
{
	REPE_STR_SetNpcHonorTitle = 1,
	REPE_STR_SetNpcGuildTitle = 2,
	REPE_STR_SetNpcKinTitle = 3,
	REPE_STR_SetNpcTongTitle = 4,
	REPE_STR_SetNpcRepName = 5,
	REPE_STR_SetNpcTitleName = 6,
	REPE_STR_SetNpcTitleImg = 7,
	REPE_STR_BubbleTalk = 8,
	REPE_STR_TOTAL = 9
}
