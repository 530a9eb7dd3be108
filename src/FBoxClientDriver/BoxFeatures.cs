using System;

namespace FBoxClientDriver
{
	/// <summary>
	/// 具体盒子分别有哪些特殊功能
	/// </summary>
	public enum BoxFeatures
	{
		/// <summary>
		/// Single-bit flag values meant to be OR-combined into a feature mask; new members need an
		/// unused power of two.
		/// </summary>
		HistoryData = 1,
		DmonRefreshRate = 2,
		DeadZone = 4,
		TunnelTransport = 8,
		RemoteShutdown = 16,
		FlashFpg = 32,
		DmonWriteOnly = 64,
		DisableDmonAlarmHDataPush = 128,
		String = 256,
		CopyBox = 512,
		PlcTimeStamp = 1024,
		/// <summary>
		/// Bit 30.
		/// </summary>
		ClearUserData = 0x40000000,        //clear history and alarm data on box 
		/// <summary>
		/// Bit 31 is the int sign bit and needs unchecked, so any mask containing it is negative.
		/// </summary>
		ForceSyncItems = unchecked((int)0x80000000),
	}

}
