using UnityEngine;

/// <summary>
/// Events that an effect can trigger, with explicit values starting at 1.
/// </summary>
public enum EffectEvent
{
	Hide		= 1,			// 隐藏角色
	MotionBlur	= 2,			// 移动模糊
	HideSword   = 3,            // 隐藏刀
	CameraFOV	= 4,	        // 镜头FOV
	BodyLight   = 5,            // 身体光特效
	WeaponLight = 6,            // 武器光特效
	ClearAction = 7,            // 换回站立动作
	CameraMovePath = 8,         // 镜头路径动画
	HideWeapon     = 9,         // 隐藏武器
	Freeze			= 10,		// 相机抖动
	GoldFreeze		= 11,		// 相机慢动
	GoldFailed      = 12,		// 金刚体下失败
}
