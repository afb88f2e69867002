/*
 * Holds one shared static map from string keys to integer counts.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Net.Sockets;

internal class Counters
{
	static internal System.Collections.Generic.Dictionary<string,int> Counts;
}
