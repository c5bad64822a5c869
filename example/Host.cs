// Plays Unity's and Mirror's part on a host: spawns players, starts them and deals the cards.
using System.Linq;
using System.Reflection;
using Mirror;
using TMPro;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// NetworkIdentity goes on first because the NetworkBehaviour properties find it with
    /// GetComponent; the private text field is filled by reflection before the private Start is
    /// invoked, as Unity would have done.
    /// </summary>
    public static PlayerRol Spawn(int connectionId, bool isLocalPlayer)
    {
        var gameObject = new GameObject();
        var identity = gameObject.AddComponent<NetworkIdentity>();
        identity.isServer = true;
        identity.isLocalPlayer = isLocalPlayer;
        identity.connectionToClient = new NetworkConnectionToClient { connectionId = connectionId };
        var player = gameObject.AddComponent<PlayerRol>();
        var flags = BindingFlags.Instance | BindingFlags.NonPublic;
        typeof(PlayerRol).GetField("text", flags).SetValue(player, gameObject.AddComponent<TextMeshProUGUI>());
        typeof(PlayerRol).GetMethod("Start", flags).Invoke(player, null);
        return player;
    }

    /// <summary>
    /// args[0] is the bag size and the rest are the cards, so 3 a b c d e f g deals bags of 3, 3
    /// and 1; with no arguments args[0] throws.
    /// </summary>
    static void Main(string[] args)
    {
        Debug.Log($"Hunter: {Spawn(0, true).IsHunter}");
        Spawn(1, false);
        var cards = args.Skip(1).ToList();
        cards.Shuffle();
        foreach (var bag in cards.partition(int.Parse(args[0])))
            Debug.Log(string.Join(" ", bag));
    }
}
