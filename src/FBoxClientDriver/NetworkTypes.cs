/*
 * How a box connects to the network; numbering starts at 1.
 */
namespace FBoxClientDriver
{
	/// <summary>
	/// Fbox联网方式
	/// </summary>
	public enum NetworkTypes
	{
		Ethernet = 1,
		SecondGen = 2,
		ThirdGen = 3,
		Wifi = 4,
		FourthGen = 5
	}
}
