/*
 * Holds the identifiers and names of a quest and its mission, plus a free-form custom parameter
 * string, as a mutable data holder. Each property only reads or writes its private backing field,
 * so null or empty values pass through unchanged.
 */
namespace ZALRARIX
{
	public class QuestInfo
	{
		public string QuestId
		{
			get
			{
				return questId;
			}
			set
			{
				questId = value;
			}
		}

		public string QuestName
		{
			get
			{
				return questName;
			}
			set
			{
				questName = value;
			}
		}

		public string MissionId
		{
			get
			{
				return missionId;
			}
			set
			{
				missionId = value;
			}
		}

		public string MissionName
		{
			get
			{
				return missionName;
			}
			set
			{
				missionName = value;
			}
		}

		public string CustomParams
		{
			get
			{
				return customParams;
			}
			set
			{
				customParams = value;
			}
		}

		private string questId;

		private string questName;

		private string missionId;

		private string missionName;

		private string customParams;
	}
}
