/*
 * Defines two Chartboost SDK enums. The first sets how the ad display treats the device status
 * bar. The second names the kind of player progress that a level value reports.
 */
namespace ChartboostSDK {

	// .....................................................................................
	// 该枚举定义的方法是 Chartboost SDK 关联外部设备上的状态栏时的行为方式. 
	//
    // 忽略：独立展示广告插页和状态栏不受影响
    // RespectButtons：试图不去遮挡Android状态栏上的按钮。因为显示内容是在所要求的方位，显示可能会，也可能不会遮挡按钮。
    // Respect：返回触发前的Unity应用模式（如果展现的是半屏模式则返回半屏模式）；如果显示全屏应用和显示状态栏则一块将展现出来。
    //
    // .....................................................................................
	public enum CBStatusBarBehavior {
		/// <summary>
		/// Each member has an explicit integer, so reordering members leaves the numbers that are
		/// passed on unchanged.
		/// </summary>
		Ignore = 0,
		RespectButtons = 1,
		Respect = 2
	}

	// .....................................................................................	
	// 该枚举定义了游戏等级属性. 
    //
	// CBLevelType:
    // - HIGHEST_LEVEL_REACHED                                  用户当前的最高等级
    // - CURRENT_AREA                                           用户当前的关卡
    // - CHARACTER_LEVEL                                        用户当前的人物等级
    // - OTHER_SEQUENTIAL                                       表示用户其他进度条 (如连续胜利数）
    // - OTHER_NONSEQUENTIAL                                    表示用户其他进度条 (如胜负率）
    // .....................................................................................	
	public enum CBLevelType {
		/// <summary>
		/// Numbering starts at 1, so default(CBLevelType) is 0 and matches no member.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	}
}
