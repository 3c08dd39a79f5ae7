/*
 * Holds one port mapping entry as public fields, all set by the constructor, and renders it as a
 * single pipe-separated line that the query window writes into its router log.
 */
namespace UPnPNatControl
{
	/// <summary>
	/// a class for storing port mapping entries returned
	/// </summary>
	public class PortMappingEntries
	{
		public ushort entryIndex;
		public ushort internalPort;
		public ushort externalPort;
		public string protocol;
		public string internalClient;
		public string applicationName;
		public bool enabled;

		public PortMappingEntries(ushort entryIndex, ushort internalPort, ushort externalPort, string protocol,
			string internalClient, string applicationName, bool enabled)
		{
			this.entryIndex = entryIndex;
			this.internalPort = internalPort;
			this.externalPort = externalPort;
			this.protocol = protocol;
			this.internalClient = internalClient;
			this.applicationName = applicationName;
			this.enabled = enabled;
		}

		public override string ToString()
		{
			// Fields appear as status, application name, client, internal port, external port,
			// protocol; an enabled entry mapping 80 to 8080 over TCP gives "Enabled | name |
			// client | 80 | 8080 | TCP".
			return ((this.enabled) ? "Enabled | " : "Disabled | ") + this.applicationName + " | " + this.internalClient 
				+ " | " + this.internalPort + " | " + this.externalPort + " | " + this.protocol;
		}
	};
}
