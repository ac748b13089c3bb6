/*
 * Shuffles a list of instance items in place with a Fisher–Yates pass, then returns that same list
 * for chaining.
 */
using System;
using System.Collections.Generic;
using Synemex.Forms.Epad.Models;

namespace Synemex.Forms.Epad;

public static class ItemShuffler
{
    private static readonly Random Rnd = new Random();

    public static List<InstanceItem> Shuffle(this List<InstanceItem> list)
    {
        var n = list.Count;
        while (n > 1)
        {
            n--;
            var k = Rnd.Next(n + 1);
            var value = list[k];
            list[k] = list[n];
            list[n] = value;
        }

        return list;
    }
}
