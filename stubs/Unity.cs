// Stand-ins for UnityEngine, TextMesh Pro and Mirror, which run only inside Unity.
// This Mirror is a host in one process: a [Command] or [ClientRpc] method runs where it is called.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class GameObject
    {
        internal List<MonoBehaviour> components = new List<MonoBehaviour>();

        /// <summary>
        /// Unity calls Awake when a component is added and Start before its first frame; this stub
        /// calls neither.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text { get; private set; }

        /// <summary>
        /// Ignores syncTextInputBox; unlike TextMesh Pro, text has no public setter here, so only
        /// SetText changes it.
        /// </summary>
        public void SetText(string text, bool syncTextInputBox) => this.text = text;
    }
}

namespace Mirror
{
    public class SyncVar : Attribute
    {
    }

    public class Command : Attribute
    {
    }

    public class ClientRpc : Attribute
    {
    }

    public class NetworkConnectionToClient
    {
        public int connectionId;
    }

    public class NetworkIdentity : UnityEngine.MonoBehaviour
    {
        public bool isServer;
        public bool isLocalPlayer;
        public NetworkConnectionToClient connectionToClient;
    }

    public class NetworkBehaviour : UnityEngine.MonoBehaviour
    {
        public bool isServer => GetComponent<NetworkIdentity>().isServer;
        public bool isLocalPlayer => GetComponent<NetworkIdentity>().isLocalPlayer;
        public NetworkConnectionToClient connectionToClient => GetComponent<NetworkIdentity>().connectionToClient;
    }
}
