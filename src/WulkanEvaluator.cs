/// <summary>
/// Answers numeric expression ids for a scene. Each case returns a test on values from __getVar as
/// 1 or 0, a literal number, or, in one case, a value plus one. Ids without a case fall through to
/// the base evaluator. No fields are kept, so each result depends only on the variables read during
/// that call.
/// </summary>
public class WulkanEvaluator : BaseSceneEvaluator {
	public WulkanEvaluator() {
	}

	public override int EvaluateExpression(int expressionId) {
		switch (expressionId) {
			case 0: return System.Convert.ToInt32(__getVar(30015) == 0);
			// Ids 1 to 21 run in triples: a variable equals one value, the same variable equals a
			// second value, then a constant matching the first value. For 2201..2204 the pair is
			// 10 and 11 with constant 10; for 2230 and 2228 it is 4 and 1 with constant 4; for
			// 2229 it is 7 and 8 with constant 7. A stored 12 makes both tests 0.
			case 1: return System.Convert.ToInt32(__getVar(2201) == 10);
			case 2: return System.Convert.ToInt32(__getVar(2201) == 11);
			case 3: return System.Convert.ToInt32(10);
			case 4: return System.Convert.ToInt32(__getVar(2202) == 10);
			case 5: return System.Convert.ToInt32(__getVar(2202) == 11);
			case 6: return System.Convert.ToInt32(10);
			case 7: return System.Convert.ToInt32(__getVar(2203) == 10);
			case 8: return System.Convert.ToInt32(__getVar(2203) == 11);
			case 9: return System.Convert.ToInt32(10);
			case 10: return System.Convert.ToInt32(__getVar(2204) == 10);
			case 11: return System.Convert.ToInt32(__getVar(2204) == 11);
			case 12: return System.Convert.ToInt32(10);
			case 13: return System.Convert.ToInt32(__getVar(2230) == 4);
			case 14: return System.Convert.ToInt32(__getVar(2230) == 1);
			case 15: return System.Convert.ToInt32(4);
			case 16: return System.Convert.ToInt32(__getVar(2228) == 4);
			case 17: return System.Convert.ToInt32(__getVar(2228) == 1);
			case 18: return System.Convert.ToInt32(4);
			case 19: return System.Convert.ToInt32(__getVar(2229) == 7);
			case 20: return System.Convert.ToInt32(__getVar(2229) == 8);
			case 21: return System.Convert.ToInt32(7);
			// Id 22 returns 1 only when variable 30291 is exactly 2, and id 23 is the constant 0.
			case 22: return System.Convert.ToInt32(__getVar(30291) == 2);
			case 23: return System.Convert.ToInt32(0);
			// Id 24 tests 2220 == 1 and id 33 tests 2220 == 4, so at most one of them is 1. The
			// ids between repeat the 10-tests on 2201..2204 and add 2221..2224. Ids 34 and 35 are
			// the constants 1 and 4.
			case 24: return System.Convert.ToInt32(__getVar(2220) == 1);
			case 25: return System.Convert.ToInt32(__getVar(2201) == 10);
			case 26: return System.Convert.ToInt32(__getVar(2202) == 10);
			case 27: return System.Convert.ToInt32(__getVar(2203) == 10);
			case 28: return System.Convert.ToInt32(__getVar(2204) == 10);
			case 29: return System.Convert.ToInt32(__getVar(2221) == 10);
			case 30: return System.Convert.ToInt32(__getVar(2222) == 10);
			case 31: return System.Convert.ToInt32(__getVar(2223) == 10);
			case 32: return System.Convert.ToInt32(__getVar(2224) == 10);
			case 33: return System.Convert.ToInt32(__getVar(2220) == 4);
			case 34: return System.Convert.ToInt32(1);
			case 35: return System.Convert.ToInt32(4);
			// Returns variable 30284 plus one rather than a test, so a read of 5 yields 6. It is
			// the only case here whose result is neither a fixed number nor 0/1.
			case 36: return System.Convert.ToInt32((__getVar(30284) + 1));
			case 37: return System.Convert.ToInt32(0);
			// Ids 38 to 45 pair a test with the constant it compares against: 2214 with 20, and
			// 2215, 2216 and 2217 each with 21.
			case 38: return System.Convert.ToInt32(__getVar(2214) == 20);
			case 39: return System.Convert.ToInt32(20);
			case 40: return System.Convert.ToInt32(__getVar(2215) == 21);
			case 41: return System.Convert.ToInt32(21);
			case 42: return System.Convert.ToInt32(__getVar(2216) == 21);
			case 43: return System.Convert.ToInt32(21);
			case 44: return System.Convert.ToInt32(__getVar(2217) == 21);
			case 45: return System.Convert.ToInt32(21);
			// Ids 46 to 52 all return 1 when variable 30292 is positive, and 0 when it is zero or
			// negative.
			case 46: return System.Convert.ToInt32((__getVar(30292) > 0));
			case 47: return System.Convert.ToInt32((__getVar(30292) > 0));
			case 48: return System.Convert.ToInt32((__getVar(30292) > 0));
			case 49: return System.Convert.ToInt32((__getVar(30292) > 0));
			case 50: return System.Convert.ToInt32((__getVar(30292) > 0));
			case 51: return System.Convert.ToInt32((__getVar(30292) > 0));
			case 52: return System.Convert.ToInt32((__getVar(30292) > 0));
			case 53: return System.Convert.ToInt32(__getVar(2225) == 11);
			case 54: return System.Convert.ToInt32(__getVar(30293) == 0);
			case 55: return System.Convert.ToInt32(10);
			// Ids 56 and 59 split variable 30012: 2 makes id 56 true, any value below 2 makes id
			// 59 true, and values above 2 make both 0. Ids 54 and 57 both test 30293 == 0, with 55
			// and 58 supplying 10 and 11.
			case 56: return System.Convert.ToInt32(__getVar(30012) == 2);
			case 57: return System.Convert.ToInt32(__getVar(30293) == 0);
			case 58: return System.Convert.ToInt32(11);
			case 59: return System.Convert.ToInt32((__getVar(30012) < 2));
			// Ids 60 to 71 pair a test for 10 with the constant 11. The variables are 2231, 2232,
			// 2235, 2236, 2233 and 2234, in that order.
			case 60: return System.Convert.ToInt32(__getVar(2231) == 10);
			case 61: return System.Convert.ToInt32(11);
			case 62: return System.Convert.ToInt32(__getVar(2232) == 10);
			case 63: return System.Convert.ToInt32(11);
			case 64: return System.Convert.ToInt32(__getVar(2235) == 10);
			case 65: return System.Convert.ToInt32(11);
			case 66: return System.Convert.ToInt32(__getVar(2236) == 10);
			case 67: return System.Convert.ToInt32(11);
			case 68: return System.Convert.ToInt32(__getVar(2233) == 10);
			case 69: return System.Convert.ToInt32(11);
			case 70: return System.Convert.ToInt32(__getVar(2234) == 10);
			case 71: return System.Convert.ToInt32(11);
			// Ids above 71, or negative ids, are answered by the base class unchanged.
			default: return base.EvaluateExpression(expressionId);
		}
	}
}
