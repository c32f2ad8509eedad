/// <summary>
/// Maps expression ids 0 to 95 to integers for a scene in the same way. Comparison cases fetch a
/// value through __getVar and return 1 or 0 via Convert.ToInt32 of the bool, constant cases return
/// a fixed number, and every other id goes to the base class's EvaluateExpression. Nothing is
/// stored or cached, so results follow whatever __getVar returns at each call.
/// </summary>
public class RuryEvaluator : BaseSceneEvaluator
{
    public RuryEvaluator() { }

    /// <summary>
    /// No id is checked before the switch; only ids 0 to 95 are answered here, and each call runs
    /// exactly one case.
    /// </summary>
    public override int EvaluateExpression(int expressionId)
    {
        switch (expressionId)
        {
            case 0: return System.Convert.ToInt32(__getVar(30015) == 0);
            // Returns 1 when the fetched value is 3, 255 or 0. Because || short-circuits, later
            // __getVar calls are skipped once a test matches.
            case 1: return System.Convert.ToInt32(__getVar(30001) == 3 || __getVar(30001) == 255 || __getVar(30001) == 0);
            case 2: return System.Convert.ToInt32(__getVar(30015) == 0);
            case 3: return System.Convert.ToInt32(__getVar(30001) == 19);
            case 4: return System.Convert.ToInt32(__getVar(30015) == 0);
            case 5: return System.Convert.ToInt32(__getVar(30406) == 0);
            case 6: return System.Convert.ToInt32(__getVar(30406) == 10);
            case 7: return System.Convert.ToInt32(__getVar(30015) == 1);
            // Cases 8 to 19 each return their id minus 8, giving the run 0 to 11; for example id
            // 15 returns 7. Nothing in the code links them, so editing one leaves the rest
            // unchanged.
            case 8: return System.Convert.ToInt32(0);
            case 9: return System.Convert.ToInt32(1);
            case 10: return System.Convert.ToInt32(2);
            case 11: return System.Convert.ToInt32(3);
            case 12: return System.Convert.ToInt32(4);
            case 13: return System.Convert.ToInt32(5);
            case 14: return System.Convert.ToInt32(6);
            case 15: return System.Convert.ToInt32(7);
            case 16: return System.Convert.ToInt32(8);
            case 17: return System.Convert.ToInt32(9);
            case 18: return System.Convert.ToInt32(10);
            case 19: return System.Convert.ToInt32(11);
            // Cases 20 to 23 alternate a test of 30409, for 1 and then for 2, with the constant 0.
            case 20: return System.Convert.ToInt32(__getVar(30409) == 1);
            case 21: return System.Convert.ToInt32(0);
            case 22: return System.Convert.ToInt32(__getVar(30409) == 2);
            case 23: return System.Convert.ToInt32(0);
            // Cases 24 to 27 and 28 to 31 have the same shape: a test of 30406, a test of 30408
            // for 1, the constant 2, and a test of 30412 for 0. Only the value 30406 is compared
            // with differs, 9 or 10.
            case 24: return System.Convert.ToInt32(__getVar(30406) == 9);
            case 25: return System.Convert.ToInt32(__getVar(30408) == 1);
            case 26: return System.Convert.ToInt32(2);
            case 27: return System.Convert.ToInt32(__getVar(30412) == 0);
            case 28: return System.Convert.ToInt32(__getVar(30406) == 10);
            case 29: return System.Convert.ToInt32(__getVar(30408) == 1);
            case 30: return System.Convert.ToInt32(2);
            case 31: return System.Convert.ToInt32(__getVar(30412) == 0);
            case 32: return System.Convert.ToInt32(1);
            case 33: return System.Convert.ToInt32(__getVar(30412) == 0);
            case 34: return System.Convert.ToInt32(1);
            case 35: return System.Convert.ToInt32(__getVar(30412) == 0);
            case 36: return System.Convert.ToInt32(__getVar(3603) == 1);
            case 37: return System.Convert.ToInt32(__getVar(3603) == 4);
            case 38: return System.Convert.ToInt32(__getVar(3604) == 4);
            case 39: return System.Convert.ToInt32(__getVar(3604) == 12);
            case 40: return System.Convert.ToInt32(__getVar(30406) == 6);
            case 41: return System.Convert.ToInt32(__getVar(30410) == 7);
            case 42: return System.Convert.ToInt32(4);
            case 43: return System.Convert.ToInt32(__getVar(30406) == 6);
            // The negation of the test in case 41, so for one value of 30410 exactly one of the
            // two returns 1.
            case 44: return System.Convert.ToInt32(__getVar(30410) != 7);
            case 45: return System.Convert.ToInt32(__getVar(30406) == 0);
            case 46: return System.Convert.ToInt32(__getVar(30406) == 1);
            case 47: return System.Convert.ToInt32(__getVar(30406) == 9);
            // Here 3603 is only a number compared with the fetched value; the following case
            // returns the constant 12.
            case 48: return System.Convert.ToInt32(__getVar(30020) == 3603);
            case 49: return System.Convert.ToInt32(12);
            case 50: return System.Convert.ToInt32(__getVar(30406) == 5);
            // Cases 51 to 82 give 3608 and 3611 tests for 10, 11 and 4, followed by the constant
            // 4. Case 69's test of 3615 for 10 is followed by 4, and every other variable gets a
            // test for 10 followed by 11.
            case 51: return System.Convert.ToInt32(__getVar(3608) == 10);
            case 52: return System.Convert.ToInt32(__getVar(3608) == 11);
            case 53: return System.Convert.ToInt32(__getVar(3608) == 4);
            case 54: return System.Convert.ToInt32(4);
            case 55: return System.Convert.ToInt32(__getVar(3609) == 10);
            case 56: return System.Convert.ToInt32(11);
            case 57: return System.Convert.ToInt32(__getVar(3610) == 10);
            case 58: return System.Convert.ToInt32(11);
            case 59: return System.Convert.ToInt32(__getVar(3611) == 10);
            case 60: return System.Convert.ToInt32(__getVar(3611) == 11);
            case 61: return System.Convert.ToInt32(__getVar(3611) == 4);
            case 62: return System.Convert.ToInt32(4);
            case 63: return System.Convert.ToInt32(__getVar(3612) == 10);
            case 64: return System.Convert.ToInt32(11);
            case 65: return System.Convert.ToInt32(__getVar(3613) == 10);
            case 66: return System.Convert.ToInt32(11);
            case 67: return System.Convert.ToInt32(__getVar(3614) == 10);
            case 68: return System.Convert.ToInt32(11);
            case 69: return System.Convert.ToInt32(__getVar(3615) == 10);
            case 70: return System.Convert.ToInt32(4);
            case 71: return System.Convert.ToInt32(__getVar(3616) == 10);
            case 72: return System.Convert.ToInt32(11);
            case 73: return System.Convert.ToInt32(__getVar(3617) == 10);
            case 74: return System.Convert.ToInt32(11);
            case 75: return System.Convert.ToInt32(__getVar(3618) == 10);
            case 76: return System.Convert.ToInt32(11);
            case 77: return System.Convert.ToInt32(__getVar(3619) == 10);
            case 78: return System.Convert.ToInt32(11);
            case 79: return System.Convert.ToInt32(__getVar(3620) == 10);
            case 80: return System.Convert.ToInt32(11);
            case 81: return System.Convert.ToInt32(__getVar(3621) == 10);
            case 82: return System.Convert.ToInt32(11);
            case 83: return System.Convert.ToInt32(__getVar(3628) == 1);
            // Cases 84 to 86, 88 to 91 and 93 to 95 each test 30406 and then return the constant
            // 10 followed by 8 or 7.
            case 84: return System.Convert.ToInt32(__getVar(30406) == 0);
            case 85: return System.Convert.ToInt32(10);
            case 86: return System.Convert.ToInt32(8);
            case 87: return System.Convert.ToInt32(__getVar(3627) == 8);
            case 88: return System.Convert.ToInt32(__getVar(30406) == 7);
            case 89: return System.Convert.ToInt32(__getVar(30406) == 8);
            case 90: return System.Convert.ToInt32(10);
            case 91: return System.Convert.ToInt32(7);
            case 92: return System.Convert.ToInt32(__getVar(3626) == 1);
            case 93: return System.Convert.ToInt32(__getVar(30406) == 9);
            case 94: return System.Convert.ToInt32(10);
            case 95: return System.Convert.ToInt32(7);
            // Ids without a case here, including every id above 95 and every negative id, are
            // answered by BaseSceneEvaluator.
            default: return base.EvaluateExpression(expressionId);
        }
    }
}
