// Stand-in for the Unity engine's legacy networking (UnityEngine.Network, NetworkView). One process
// plays server and clients: a server is a port opened in this process, and a connection reaches
// only a server of this process on that port at a loopback address. No other address is contacted.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum NetworkPeerType { Disconnected, Server, Client, Connecting }

	public enum NetworkConnectionError { NoError = 0, ConnectionFailed = 15, InvalidPassword = 23 }

	public struct NetworkPlayer
	{
		public string ipAddress;
		public int port;
	}

	public class NetworkView : Behaviour
	{
		public bool isMine = true;
	}

	public static class Network
	{
		private static readonly HashSet<int> servers = new HashSet<int>();
		public static NetworkPeerType peerType;
		public static NetworkPlayer player;
		public static bool useNat;

		internal static void Reset()
		{
			servers.Clear();
			peerType = NetworkPeerType.Disconnected;
			player = new NetworkPlayer();
			useNat = false;
		}

		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			servers.Add(listenPort);
			peerType = NetworkPeerType.Server;
			player.ipAddress = "127.0.0.1";
			player.port = listenPort;
			return NetworkConnectionError.NoError;
		}

		public static bool IsLoopback(string ip)
		{
			return ip == "localhost" || ip == "::1" || (ip != null && ip.StartsWith("127."));
		}

		// The engine answers a connection later, with OnConnectedToServer or OnFailedToConnect.
		public static NetworkConnectionError Connect(string ip, int remotePort)
		{
			bool reached = IsLoopback(ip) && servers.Contains(remotePort);
			peerType = NetworkPeerType.Connecting;
			World.After(0, () => {
				if (reached) {
					peerType = NetworkPeerType.Client;
					player.ipAddress = "127.0.0.1";
					player.port = remotePort;
				} else {
					peerType = NetworkPeerType.Disconnected;
				}
				foreach (GameObject g in World.Objects())
					if (reached)
						World.Send(g, "OnConnectedToServer", null);
					else
						World.Send(g, "OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
			});
			return NetworkConnectionError.NoError;
		}

		// Made here, owned by this peer.
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			Object o = Object.Instantiate(prefab, position, rotation);
			GameObject g = o is Component ? ((Component)o).gameObject : o as GameObject;
			NetworkView v = g == null ? null : g.GetComponent<NetworkView>();
			if (v != null)
				v.isMine = true;
			return o;
		}

		public static void Destroy(GameObject go) { Object.Destroy(go); }
	}
}
