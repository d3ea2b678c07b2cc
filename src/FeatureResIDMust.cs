using System.Collections.Generic;

namespace Config
{
	/// <summary>
	/// Feature resources that stay shown even when the model's own Animator plays the NPC.
	/// </summary>
	public static class FeatureResIDMust
	{
		public static HashSet<int> MustWeapon = new HashSet<int>();

		public static Dictionary<FeatureType, HashSet<int>> MustFeature = new Dictionary<FeatureType, HashSet<int>>
		{
			{ FeatureType.FTHead, new HashSet<int>() }
		};
	}
}
