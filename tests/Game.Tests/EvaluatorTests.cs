using UnityEngine;
using Xunit;

public class EvaluatorTests
{
    /// <summary>
    /// The room's scene builds its evaluator from its location; a case is false on a new
    /// store and true once gameplay has written its variables (by id, or by the name the game's
    /// code writes); an id no case handles is false.
    /// </summary>
    [Theory]
    [InlineData(Location.Bawialnia, 1, "1417=4")]
    [InlineData(Location.Biblioteka, 151, "30211=3")]
    [InlineData(Location.Rasputin, 2, "30273=8")]
    [InlineData(Location.Rury, 3, "30001=19")]
    [InlineData(Location.Slimaki, 2, "30001=16")]
    [InlineData(Location.Stalagnat, 3, "30025=256")]
    [InlineData(Location.Wieza, 13, "30025=262144;3808=3")]
    [InlineData(Location.Wulkan, 1, "2201=10")]
    [InlineData(Location.Zegar, 12, "Igla1_Zegar=3")]
    public void RoomConditionsReadTheVariableStore(Location room, int expression, string variables)
    {
        Stage.Begin();
        AdventureScene scene = new GameObject("Scene").AddComponent<AdventureScene>();
        scene.location = room;
        UnityHost.EndScene();
        BaseSceneEvaluator evaluator = scene.Evaluator;
        Assert.Equal(room + "Evaluator", evaluator.GetType().Name);

        Assert.Equal(0, evaluator.EvaluateExpression(expression));
        foreach (string assignment in variables.Split(';'))
        {
            string[] pair = assignment.Split('=');
            int id;
            if (int.TryParse(pair[0], out id))
                AdventureManager.Instance.SetVariable(id, int.Parse(pair[1]));
            else
                AdventureManager.Instance.SetVariable(pair[0], int.Parse(pair[1]));
        }
        Assert.Equal(1, evaluator.EvaluateExpression(expression));
        Assert.Equal(0, evaluator.EvaluateExpression(100000));
    }
}
