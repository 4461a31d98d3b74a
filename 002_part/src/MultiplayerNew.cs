/*
 * Shows a connection menu built on the legacy Unity Network API. While disconnected, one button
 * connects as a client to remoteIP:remotePort and another starts a server on listenPort. Text
 * fields edit the remote address and port. Once connected or hosting, the menu shows this peer's
 * own address instead. The static conn flag records that a connection was started, so a later
 * instance destroys its gui object in Start. The server sends OnNetworkLoadedLevel to all objects
 * at once, while a client sends it from OnConnectedToServer after connecting.
 */
using System;
using UnityEngine;

[Serializable]
public class MultiplayerNew : MonoBehaviour
{
    public string remoteIP;

    public int remotePort;

    public int listenPort;

    public bool useNAT;

    public string yourIP;

    public string yourPort;

    public GameObject gui;

    [NonSerialized]
    public static bool conn;

    public MultiplayerNew()
    {
        remoteIP = "203.0.113.25";
        remotePort = 25000;
        listenPort = 25000;
        yourIP = string.Empty;
        yourPort = string.Empty;
    }

    public virtual void Start()
    {
        if (conn)
        {
            Destroy(gui);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        if (Network.peerType == NetworkPeerType.Disconnected)
        {
            if (GUI.Button(
                    new Rect((float) (Screen.width / 2 - 100), (float) (Screen.height / 2 - 200), 200.0f, 30.0f),
                    "Connect"))
            {
                conn = true;
                Network.useNat = useNAT;
                Network.Connect(remoteIP, remotePort);
                Destroy(gui);
            }

            if (GUI.Button(
                    new Rect((float) (Screen.width / 2 - 100), (float) (Screen.height / 2 - 50), 200.0f, 30.0f),
                    "Start Server"))
            {
                conn = true;
                Destroy(gui);
                // Allows up to 32 connections, and the server does not use NAT.
                Network.InitializeServer(32, listenPort, false);
                int num = 0;
                // DontRequireReceiver skips objects without an OnNetworkLoadedLevel method instead
                // of logging an error.
                GameObject[] array = (GameObject[]) FindObjectsOfType(typeof(GameObject));
                for (int length = array.Length; num < length; num++)
                {
                    array[num].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
                }
            }

            remoteIP = GUI.TextField(
                new Rect((float) (Screen.width / 2 - 100), (float) (Screen.height / 2 - 150), 200.0f, 20.0f),
                remoteIP);
            // int.Parse throws on text that is not a whole number, such as an empty field while
            // typing.
            remotePort = int.Parse(
                GUI.TextField(
                    new Rect((float) (Screen.width / 2 - 100), (float) (Screen.height / 2 - 110), 200.0f, 20.0f),
                    remotePort.ToString()));
        }
        else
        {
            // Refreshed on every GUI event while a connection exists.
            yourIP = Network.player.ipAddress;
            yourPort = Network.player.port.ToString();
            GUI.Label(
                new Rect(10f, 120f, 250f, 40f),
                "IP Adress: " + yourIP + ":" + yourPort);
        }
    }

    public virtual void OnConnectedToServer()
    {
        int num = 0;
        GameObject[] array = (GameObject[]) FindObjectsOfType(typeof(GameObject));
        for (int length = array.Length; num < length; num++)
        {
            array[num].SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}
