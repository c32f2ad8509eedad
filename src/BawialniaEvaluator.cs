/*
 * Maps an integer expression id to an integer result for one scene, using a switch over ids 0 to
 * 86. Each case either compares one value read through the inherited __getVar with a constant, or
 * returns a fixed number. A comparison returns 1 when true and 0 when false, because
 * Convert.ToInt32 turns a bool into those two values, so the caller can use the same int as a test
 * or as a number. Ids with no case go to the base class's EvaluateExpression. The class holds no
 * fields, so a matched case's result depends only on the id and on what __getVar returns during
 * the call.
 */
using System;

public class BawialniaEvaluator : BaseSceneEvaluator
{
	/// <summary>
	/// Empty body: construction does only what the parameterless BaseSceneEvaluator constructor
	/// does.
	/// </summary>
	public BawialniaEvaluator()
	{
	}

	/// <summary>
	/// Example: if __getVar(1417) returns 4, id 1 gives 1; if it returns 5, id 1 gives 0. Constant
	/// ids such as 10 give their number whatever the state.
	/// </summary>
	public override int EvaluateExpression(int expressionId)
	{
		switch (expressionId)
		{
		case 0:
			// __getVar is called again on every evaluation and nothing is cached here.
			return Convert.ToInt32(__getVar(30015) == 0);
		case 1:
			return Convert.ToInt32(__getVar(1417) == 4);
		case 2:
			return Convert.ToInt32(__getVar(1406) == 18);
		case 3:
			return Convert.ToInt32(__getVar(1405) == 12);
		case 4:
			// Ids 4 and 6 test the same condition, so for the same state both give the same
			// result.
			return Convert.ToInt32(__getVar(30247) == 1);
		case 5:
			return Convert.ToInt32(__getVar(1408) == 7);
		case 6:
			return Convert.ToInt32(__getVar(30247) == 1);
		case 7:
			return Convert.ToInt32(__getVar(1414) == 19);
		case 8:
			return Convert.ToInt32(__getVar(1419) == 7);
		case 9:
			return Convert.ToInt32(__getVar(1419) == 8);
		case 10:
			// Convert.ToInt32 leaves an int unchanged, so id 10 returns 7 whatever the state.
			return Convert.ToInt32(7);
		case 11:
			return Convert.ToInt32(__getVar(1420) == 7);
		case 12:
			return Convert.ToInt32(__getVar(1420) == 8);
		case 13:
			return Convert.ToInt32(7);
		case 14:
			return Convert.ToInt32(__getVar(1421) == 7);
		case 15:
			return Convert.ToInt32(__getVar(1421) == 8);
		case 16:
			return Convert.ToInt32(7);
		case 17:
			return Convert.ToInt32(__getVar(1414) == 18);
		case 18:
			return Convert.ToInt32(__getVar(1414) == 18);
		case 19:
			// Id 19 gives 1 only when the value at 30020 is exactly 1024; ids 26, 31, 33, 35, 42,
			// 47 and 49 repeat this same test.
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 20:
			return Convert.ToInt32(__getVar(30243) == 1);
		case 21:
			return Convert.ToInt32(__getVar(30244) == 1);
		case 22:
			return Convert.ToInt32(__getVar(1416) == 10);
		case 23:
			// Ids 23 and 24 return the literals 1 and 0, so a caller that reads them as conditions
			// gets a fixed true and a fixed false.
			return Convert.ToInt32(1);
		case 24:
			return Convert.ToInt32(0);
		case 25:
			return Convert.ToInt32(19);
		case 26:
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 27:
			return Convert.ToInt32(1);
		case 28:
			return Convert.ToInt32(0);
		case 29:
			return Convert.ToInt32(__getVar(1414) == 19);
		case 30:
			return Convert.ToInt32(__getVar(30245) == 1);
		case 31:
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 32:
			return Convert.ToInt32(18);
		case 33:
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 34:
			return Convert.ToInt32(__getVar(1414) == 18);
		case 35:
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 36:
			return Convert.ToInt32(__getVar(30243) == 1);
		case 37:
			return Convert.ToInt32(__getVar(30244) == 1);
		case 38:
			return Convert.ToInt32(__getVar(1416) == 10);
		case 39:
			return Convert.ToInt32(1);
		case 40:
			return Convert.ToInt32(0);
		case 41:
			return Convert.ToInt32(19);
		case 42:
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 43:
			return Convert.ToInt32(1);
		case 44:
			return Convert.ToInt32(0);
		case 45:
			return Convert.ToInt32(__getVar(1414) == 19);
		case 46:
			return Convert.ToInt32(__getVar(30245) == 1);
		case 47:
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 48:
			return Convert.ToInt32(18);
		case 49:
			return Convert.ToInt32(__getVar(30020) == 1024);
		case 50:
			return Convert.ToInt32(__getVar(1417) == 1);
		case 51:
			return Convert.ToInt32(__getVar(1414) == 19);
		case 52:
			// Ids 52 to 54 test 30011, 30012 and 30013 for 1; BibliotekaEvaluator makes the same
			// three tests at its ids 45 to 47.
			return Convert.ToInt32(__getVar(30011) == 1);
		case 53:
			return Convert.ToInt32(__getVar(30012) == 1);
		case 54:
			return Convert.ToInt32(__getVar(30013) == 1);
		case 55:
			return Convert.ToInt32(4);
		case 56:
			return Convert.ToInt32(__getVar(1418) == 1);
		case 57:
			return Convert.ToInt32(__getVar(1414) == 18);
		case 58:
			return Convert.ToInt32(1);
		case 59:
			return Convert.ToInt32(1);
		case 60:
			return Convert.ToInt32(4);
		case 61:
			return Convert.ToInt32(__getVar(1414) == 18);
		case 62:
			return Convert.ToInt32(11);
		case 63:
			// Id 63 checks 1416 for 11, while ids 22 and 38 check the same index for 10, so no
			// single value makes both kinds give 1.
			return Convert.ToInt32(__getVar(1416) == 11);
		case 64:
			return Convert.ToInt32(10);
		case 65:
			return Convert.ToInt32(11);
		case 66:
			return Convert.ToInt32(__getVar(1406) == 19);
		case 67:
			return Convert.ToInt32(18);
		case 68:
			return Convert.ToInt32(19);
		case 69:
			// From id 69 to 86 the cases alternate. Each odd id tests one index for 10, taking
			// them in the order 1422, 1423, 1424, 1428, 1429, 1430, 1425, 1426, 1427, and the even
			// id after it returns 11.
			return Convert.ToInt32(__getVar(1422) == 10);
		case 70:
			return Convert.ToInt32(11);
		case 71:
			return Convert.ToInt32(__getVar(1423) == 10);
		case 72:
			return Convert.ToInt32(11);
		case 73:
			return Convert.ToInt32(__getVar(1424) == 10);
		case 74:
			return Convert.ToInt32(11);
		case 75:
			return Convert.ToInt32(__getVar(1428) == 10);
		case 76:
			return Convert.ToInt32(11);
		case 77:
			return Convert.ToInt32(__getVar(1429) == 10);
		case 78:
			return Convert.ToInt32(11);
		case 79:
			return Convert.ToInt32(__getVar(1430) == 10);
		case 80:
			return Convert.ToInt32(11);
		case 81:
			return Convert.ToInt32(__getVar(1425) == 10);
		case 82:
			return Convert.ToInt32(11);
		case 83:
			return Convert.ToInt32(__getVar(1426) == 10);
		case 84:
			return Convert.ToInt32(11);
		case 85:
			return Convert.ToInt32(__getVar(1427) == 10);
		case 86:
			return Convert.ToInt32(11);
		}

		// Reached only for ids that no case matches, which is any id below 0 or above 86; the base
		// class decides those results.
		return base.EvaluateExpression(expressionId);
	}
}
