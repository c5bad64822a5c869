using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using Mirror;

public class PlayerRol : NetworkBehaviour
{
    [SerializeField]
    private TextMeshProUGUI text;

    /// <summary>
    /// Static and filled per process, so each client counts only the role RPCs it has received.
    /// </summary>
    static List<int> props = new List<int>();
    static List<int> hunters = new List<int>();
    
    [SyncVar]
    private int connId = -1;
    private bool isHunter;

    public bool IsHunter => isHunter;

    private void Start()
    {
        if (!isLocalPlayer) return;

        CmdGetConnId();

        // connId is a SyncVar set by the server after the command, so on a fresh spawn it usually
        // still holds -1 here and nothing is shown.
        if (connId == -1) return;

        Debug.Log($"Your connId is: {connId}");
        text.SetText($" connID: {connId}", true);
    }

    [ClientRpc]
    void RpcGetMyRol(int connId)
    {
        // Roles alternate: equal counts give a prop, one extra prop gives a hunter. Any other
        // difference adds nothing.
        var count = props.Count - hunters.Count;
        switch (count)
        {
            case 0:
                props.Add(connId);
                if (GetComponent<NetworkIdentity>().connectionToClient?.connectionId == connId)
                    Debug.Log($"You are a prop!");
                break;
                
            case 1:
                hunters.Add(connId);
                if (GetComponent<NetworkIdentity>().connectionToClient?.connectionId == connId)
                {
                    isHunter = true;
                    Debug.Log($"You are a hunter!");
                }
                break;
        }

        
    }
    

    [Command]
    void CmdGetConnId()
    {
        if (!isServer) return;

        connId = connectionToClient.connectionId;
        RpcGetMyRol(connId);
    }
}
public static class ShuffleList
{
    //Se le aplica el shuffle a la lista equisde
    public static void Shuffle<T>(this IList<T> list)
    {
        // Fisher-Yates: i counts down and each pass swaps a random slot in [0, i) with slot i-1.
        // Empty or one-item lists stay unchanged.
        for (var i = list.Count; i > 1;)
        {
            var index = Random.Range(0, i); //El indice de la lista a shuffelear es un numero random entre 0 y 3.999

            var value = list[index]; //Valor que hay en la posición index de la lista

            list[index] = list[--i]; //Cambia el elemento de la posición index por el ultimo de la lista

            list[i] = value; //Cambia el elemento de la ultima posición por el que estaba 
        }
    }
}
public static class Extensions  //Esta función se le aplica al set de cartas, sirve para ordenarlo en bolsas
{

    public static List<List<T>> partition<T>(
        this List<T> values, int chunkSize)
    {
        //values = List<T>
        //Un objeto dentro de una lista se llama ITEM
        //Divide el conjunto en partes o diccionarios con tamaño de chunkSize sobre la posición de cada ITEM.
        return values.Select((x, i) => new { Index = i, Value = x }) //Cada elemento de VALUES en que posición es y cual es su valor
            .GroupBy(x => x.Index / chunkSize) //Divide el numero de elemento por las partes en que lo quieres dividir
            .Select(x => x.Select(v => v.Value).ToList()) //Cada elemento x de la nueva lista, es el valor antiguo
            .ToList(); //Convierte eso en lista
    }
}
