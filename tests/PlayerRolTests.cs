/*
 * Checks player setup through Host.Spawn and the list helpers Shuffle and partition, capturing the
 * console to read what the stub's Debug.Log writes.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using Xunit;

public class PlayerRolTests
{
    [Fact]
    public void HostsOwnPlayerShowsItsConnIdAndBecomesAPropAndTheNextAHunter()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var player = Host.Spawn(0, true);
        Assert.Equal(" connID: 0", player.GetComponent<TextMeshProUGUI>().text);
        Assert.Contains("You are a prop!", output.ToString());
        Assert.True(Host.Spawn(1, true).IsHunter);
    }

    [Fact]
    public void RemotePlayerIsLeftAlone()
    {
        // The text component of a non-local player is never written, so its text keeps its initial
        // null.
        Assert.Null(Host.Spawn(1, false).GetComponent<TextMeshProUGUI>().text);
    }

    [Fact]
    public void ShuffleKeepsEveryItemAndChangesTheOrder()
    {
        var list = Enumerable.Range(1, 20).ToList();
        list.Shuffle();
        // Sorting the shuffled list back must give 1 to 20, so no item was lost or duplicated.
        Assert.Equal(Enumerable.Range(1, 20), list.OrderBy(x => x));
        Assert.NotEqual(Enumerable.Range(1, 20), list);
    }

    [Fact]
    public void PartitionDealsInOrder()
    {
        var bags = Enumerable.Range(1, 7).ToList().partition(3);
        Assert.Equal(new[] { "1 2 3", "4 5 6", "7" }, bags.Select(bag => string.Join(" ", bag)));
    }
}
