using UnityEngine;

/// <summary>
/// Base of the rooms' compiled condition tables. Each room overrides EvaluateExpression with its
/// cases; ids no case handles end here and are false.
/// </summary>
public class BaseSceneEvaluator
{
    public virtual int EvaluateExpression(int expressionId)
    {
        return 0;
    }

    /// <summary>
    /// Reads a variable from the adventure store that gameplay writes.
    /// </summary>
    protected int __getVar(int variableId)
    {
        return AdventureManager.Instance.GetVariable(variableId);
    }
}
