namespace FBoxClientDriver
{

	/// <summary>
	/// 配置软件各种类型唯一标识
	/// </summary>
	public enum BoxSoftwareTypes
	{
		/// <summary>
		/// 监控软件
		/// </summary>
		Fcs = 1,
		/// <summary>
		/// 设置软件
		/// </summary>
		Fds = 2,
		/// <summary>
		/// Floader程序
		/// </summary>
		Floader = 3,
		Mini = 4,
		/// <summary>
		/// 签名后的监控软件
		/// </summary>
		Fcsl = 5,
		/// <summary>
		/// 签名后的设置软件
		/// </summary>
		Fdsl = 6,
		/// <summary>
		/// 签名后的loader软件
		/// </summary>
		Flsl = 7

	}
}
