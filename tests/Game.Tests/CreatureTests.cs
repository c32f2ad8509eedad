using UnityEngine;
using Xunit;

/// <summary>
/// The caterpillar's fight (job 24) and the fly (job 25).
/// </summary>
public class CreatureTests
{
}
