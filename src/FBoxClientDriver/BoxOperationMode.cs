/*
 * Box operating mode: normal, tunnel transport, or standby.
 */
namespace FBoxClientDriver
{
	public enum BoxOperationMode
	{
		Normal,
		TunnelTransport,
		Standby
	}
}
