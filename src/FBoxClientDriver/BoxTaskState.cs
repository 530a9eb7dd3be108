namespace FBoxClientDriver
{
	/// <summary>
	/// 0 is Unfinished, so a default or missing value reads as not done.
	/// </summary>
	public enum BoxTaskState
	{
		/// <summary>
		/// 未完成
		/// </summary>
		Unfinished = 0,

		/// <summary>
		/// 成功
		/// </summary>
		Succeeded = 1,

		/// <summary>
		/// 失败
		/// </summary>
		Failed = 2
	}
}
