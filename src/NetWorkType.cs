/*
 * Network connection kinds; NETWORKTYPE_INVALID is 0, then 2G, 3G and WiFi.
 */
using UnityEngine;

public enum NetWorkType
{
	NETWORKTYPE_INVALID,
	NETWORKTYPE_2G,
	NETWORKTYPE_3G,
	NETWORKTYPE_WIFI,
};
