using UnityEngine;

/// <summary>
/// A spider's approach path; it lists which caterpillar attacks can reach a spider on it. At least
/// one must be allowed.
/// </summary>
public class PajakPath : MonoBehaviour
{
    public GasienicaNPC.AttackType possibleAttacks;

    public bool IsAttackPosible(GasienicaNPC.AttackType type)
    {
        return (possibleAttacks & type) != 0;
    }
}
