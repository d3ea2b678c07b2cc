/*
 * Enumerates blood display styles, numbered from one: normal, boss, none, special.
 */
using UnityEngine;

public enum BloodStyle
{
    blood_style_normal = 1,
    blood_style_boss = 2,
    blood_style_none = 3,
    blood_style_special = 4,
}
