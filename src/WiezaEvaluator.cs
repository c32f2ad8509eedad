/// <summary>
/// Maps numeric expression ids to integer results for a scene. Each id is answered with either a
/// test on values read through __getVar or a fixed number. Tests come back as 1 when true and 0
/// when false, so conditions and plain numbers share one int-returning method. Most ids come in
/// fixed runs of a test, a constant and a further test, repeated across shifting variable ids. Ids
/// without a case go to the base evaluator, so this class only adds or replaces answers for the ids
/// it lists.
/// </summary>
public class WiezaEvaluator : BaseSceneEvaluator {
	public WiezaEvaluator() {
	}

	/// <summary>
	/// Each case reads its variables anew on every call, so the same id can give different results
	/// as those values change. No state is kept here, and the order in which ids are asked for
	/// makes no difference. Convert.ToInt32 turns a bool into 1 or 0 and returns an int unchanged.
	/// </summary>
	public override int EvaluateExpression(int expressionId) {
		switch (expressionId) {
			// Ids 0 and 2 hold the same test, so both return 1 exactly when variable 30015 reads
			// 0. Editing one case does not change the other.
			case 0: return System.Convert.ToInt32(__getVar(30015) == 0);
			// Returns 1 for any of the three listed values of variable 30001: 255 gives 1, while 1
			// or 2 gives 0. __getVar is called once per comparison, up to three times, and
			// evaluation stops at the first match.
			case 1: return System.Convert.ToInt32(__getVar(30001) == 3 || __getVar(30001) == 255 || __getVar(30001) == 0);
			case 2: return System.Convert.ToInt32(__getVar(30015) == 0);
			case 3: return System.Convert.ToInt32(__getVar(30015) == 1);
			case 4: return System.Convert.ToInt32(__getVar(30009) == 16);
			case 5: return System.Convert.ToInt32(__getVar(30419) == 1);
			case 6: return System.Convert.ToInt32(__getVar(30009) == 17);
			// Constant ids such as this one return their literal without reading any variable.
			// This 0 looks the same as a false test to a caller expecting a condition.
			case 7: return System.Convert.ToInt32(0);
			case 8: return System.Convert.ToInt32(__getVar(30009) == 16);
			case 9: return System.Convert.ToInt32(__getVar(3837) == 1);
			case 10: return System.Convert.ToInt32(__getVar(30009) == 16);
			case 11: return System.Convert.ToInt32(4);
			case 12: return System.Convert.ToInt32(__getVar(3828) == 1);
			// True if bit 16384 of variable 30025 is set. Otherwise it is true only when bit
			// 262144 is set and variable 3808 equals 3. A value of 262144 gives 0 when 3808 is 2
			// and 1 when 3808 is 3.
			case 13: return System.Convert.ToInt32((((__getVar(30025) & 16384) != 0) || (((__getVar(30025) & 262144) != 0) && (__getVar(3808) == 3))));
			case 14: return System.Convert.ToInt32(__getVar(30032) == 0);
			case 15: return System.Convert.ToInt32(16);
			case 16: return System.Convert.ToInt32(4);
			case 17: return System.Convert.ToInt32(__getVar(3828) == 4);
			case 18: return System.Convert.ToInt32((__getVar(30025) & 16384) != 0);
			// Ids 19 to 74 run in groups of four: 30418 equals n, one of 3801..3807 equals 0 or 1,
			// a constant 1 or 0, then 99. Each of 3801..3807 is paired with two consecutive values
			// of 30418. The first pairing is a 0-test followed by 1, the second a 1-test followed
			// by 0. For example, ids 35 to 38 test 30418 == 4 and 3803 == 0, then yield 1 and 99.
			case 19: return System.Convert.ToInt32(__getVar(30418) == 0);
			case 20: return System.Convert.ToInt32(__getVar(3801) == 0);
			case 21: return System.Convert.ToInt32(1);
			case 22: return System.Convert.ToInt32(99);
			case 23: return System.Convert.ToInt32(__getVar(30418) == 1);
			case 24: return System.Convert.ToInt32(__getVar(3801) == 1);
			case 25: return System.Convert.ToInt32(0);
			case 26: return System.Convert.ToInt32(99);
			case 27: return System.Convert.ToInt32(__getVar(30418) == 2);
			case 28: return System.Convert.ToInt32(__getVar(3802) == 0);
			case 29: return System.Convert.ToInt32(1);
			case 30: return System.Convert.ToInt32(99);
			case 31: return System.Convert.ToInt32(__getVar(30418) == 3);
			case 32: return System.Convert.ToInt32(__getVar(3802) == 1);
			case 33: return System.Convert.ToInt32(0);
			case 34: return System.Convert.ToInt32(99);
			case 35: return System.Convert.ToInt32(__getVar(30418) == 4);
			case 36: return System.Convert.ToInt32(__getVar(3803) == 0);
			case 37: return System.Convert.ToInt32(1);
			case 38: return System.Convert.ToInt32(99);
			case 39: return System.Convert.ToInt32(__getVar(30418) == 5);
			case 40: return System.Convert.ToInt32(__getVar(3803) == 1);
			case 41: return System.Convert.ToInt32(0);
			case 42: return System.Convert.ToInt32(99);
			case 43: return System.Convert.ToInt32(__getVar(30418) == 6);
			case 44: return System.Convert.ToInt32(__getVar(3804) == 0);
			case 45: return System.Convert.ToInt32(1);
			case 46: return System.Convert.ToInt32(99);
			case 47: return System.Convert.ToInt32(__getVar(30418) == 7);
			case 48: return System.Convert.ToInt32(__getVar(3804) == 1);
			case 49: return System.Convert.ToInt32(0);
			case 50: return System.Convert.ToInt32(99);
			case 51: return System.Convert.ToInt32(__getVar(30418) == 8);
			case 52: return System.Convert.ToInt32(__getVar(3805) == 0);
			case 53: return System.Convert.ToInt32(1);
			case 54: return System.Convert.ToInt32(99);
			case 55: return System.Convert.ToInt32(__getVar(30418) == 9);
			case 56: return System.Convert.ToInt32(__getVar(3805) == 1);
			case 57: return System.Convert.ToInt32(0);
			case 58: return System.Convert.ToInt32(99);
			case 59: return System.Convert.ToInt32(__getVar(30418) == 10);
			case 60: return System.Convert.ToInt32(__getVar(3806) == 0);
			case 61: return System.Convert.ToInt32(1);
			case 62: return System.Convert.ToInt32(99);
			case 63: return System.Convert.ToInt32(__getVar(30418) == 11);
			case 64: return System.Convert.ToInt32(__getVar(3806) == 1);
			case 65: return System.Convert.ToInt32(0);
			case 66: return System.Convert.ToInt32(99);
			case 67: return System.Convert.ToInt32(__getVar(30418) == 12);
			case 68: return System.Convert.ToInt32(__getVar(3807) == 0);
			case 69: return System.Convert.ToInt32(1);
			case 70: return System.Convert.ToInt32(99);
			case 71: return System.Convert.ToInt32(__getVar(30418) == 13);
			case 72: return System.Convert.ToInt32(__getVar(3807) == 1);
			case 73: return System.Convert.ToInt32(0);
			case 74: return System.Convert.ToInt32(99);
			// Ids 75 to 79 are plain constants 9, 0, 1, 2 and 3, with no variable reads.
			case 75: return System.Convert.ToInt32(9);
			case 76: return System.Convert.ToInt32(0);
			case 77: return System.Convert.ToInt32(1);
			case 78: return System.Convert.ToInt32(2);
			case 79: return System.Convert.ToInt32(3);
			// Id 80 compares variable 30425 with 16, and id 81 is the constant 17.
			case 80: return System.Convert.ToInt32(__getVar(30425) == 16);
			case 81: return System.Convert.ToInt32(17);
			// From id 82, ids run in triples: a bit test on 30025, the constant 16, and a test of
			// 3808. The 3808 values 0, 1 and 2 each appear in two triples with different masks,
			// while 3 appears only in ids 100 to 102.
			case 82: return System.Convert.ToInt32((__getVar(30025) & 128) != 0);
			case 83: return System.Convert.ToInt32(16);
			case 84: return System.Convert.ToInt32(__getVar(3808) == 0);
			// The mask 2097216 is 2097152 + 64, two bits, so the result is 1 if either bit is set.
			// A value of 64 alone gives 1, while 128 alone gives 0.
			case 85: return System.Convert.ToInt32((__getVar(30025) & 2097216) != 0);
			case 86: return System.Convert.ToInt32(16);
			case 87: return System.Convert.ToInt32(__getVar(3808) == 0);
			case 88: return System.Convert.ToInt32((__getVar(30025) & 256) != 0);
			case 89: return System.Convert.ToInt32(16);
			case 90: return System.Convert.ToInt32(__getVar(3808) == 1);
			case 91: return System.Convert.ToInt32((__getVar(30025) & 512) != 0);
			case 92: return System.Convert.ToInt32(16);
			case 93: return System.Convert.ToInt32(__getVar(3808) == 1);
			case 94: return System.Convert.ToInt32((__getVar(30025) & 2048) != 0);
			case 95: return System.Convert.ToInt32(16);
			case 96: return System.Convert.ToInt32(__getVar(3808) == 2);
			case 97: return System.Convert.ToInt32((__getVar(30025) & 1024) != 0);
			case 98: return System.Convert.ToInt32(16);
			case 99: return System.Convert.ToInt32(__getVar(3808) == 2);
			case 100: return System.Convert.ToInt32((__getVar(30025) & 16384) != 0);
			case 101: return System.Convert.ToInt32(16);
			case 102: return System.Convert.ToInt32(__getVar(3808) == 3);
			// Ids 103 to 126 test variables 3816 through 3827, in order, for the value 10. Each
			// test is followed by a constant, which is 11 except after 3818, 3822, 3825 and 3826,
			// where it is 4.
			case 103: return System.Convert.ToInt32(__getVar(3816) == 10);
			case 104: return System.Convert.ToInt32(11);
			case 105: return System.Convert.ToInt32(__getVar(3817) == 10);
			case 106: return System.Convert.ToInt32(11);
			case 107: return System.Convert.ToInt32(__getVar(3818) == 10);
			case 108: return System.Convert.ToInt32(4);
			case 109: return System.Convert.ToInt32(__getVar(3819) == 10);
			case 110: return System.Convert.ToInt32(11);
			case 111: return System.Convert.ToInt32(__getVar(3820) == 10);
			case 112: return System.Convert.ToInt32(11);
			case 113: return System.Convert.ToInt32(__getVar(3821) == 10);
			case 114: return System.Convert.ToInt32(11);
			case 115: return System.Convert.ToInt32(__getVar(3822) == 10);
			case 116: return System.Convert.ToInt32(4);
			case 117: return System.Convert.ToInt32(__getVar(3823) == 10);
			case 118: return System.Convert.ToInt32(11);
			case 119: return System.Convert.ToInt32(__getVar(3824) == 10);
			case 120: return System.Convert.ToInt32(11);
			case 121: return System.Convert.ToInt32(__getVar(3825) == 10);
			case 122: return System.Convert.ToInt32(4);
			case 123: return System.Convert.ToInt32(__getVar(3826) == 10);
			case 124: return System.Convert.ToInt32(4);
			case 125: return System.Convert.ToInt32(__getVar(3827) == 10);
			case 126: return System.Convert.ToInt32(11);
			// Ids 127 to 146 mix equality tests on 3818, 3822, 3825 and 3829..3834 against 4, 8,
			// 10 or 11 with the constants 7, 8, 10 and 11. The test 3822 == 10 appears at ids 115,
			// 128 and 134, so those ids always agree when read together.
			case 127: return System.Convert.ToInt32(__getVar(3833) == 8);
			case 128: return System.Convert.ToInt32(__getVar(3822) == 10);
			case 129: return System.Convert.ToInt32(__getVar(3833) == 8);
			case 130: return System.Convert.ToInt32(7);
			case 131: return System.Convert.ToInt32(__getVar(3822) == 11);
			case 132: return System.Convert.ToInt32(10);
			case 133: return System.Convert.ToInt32(8);
			case 134: return System.Convert.ToInt32(__getVar(3822) == 10);
			case 135: return System.Convert.ToInt32(11);
			case 136: return System.Convert.ToInt32(__getVar(3832) == 8);
			case 137: return System.Convert.ToInt32(__getVar(3832) == 8);
			case 138: return System.Convert.ToInt32(__getVar(3818) == 11);
			case 139: return System.Convert.ToInt32(10);
			case 140: return System.Convert.ToInt32(7);
			case 141: return System.Convert.ToInt32(8);
			case 142: return System.Convert.ToInt32(__getVar(3829) == 8);
			case 143: return System.Convert.ToInt32(__getVar(3830) == 8);
			case 144: return System.Convert.ToInt32(__getVar(3825) == 4);
			case 145: return System.Convert.ToInt32(__getVar(3831) == 8);
			case 146: return System.Convert.ToInt32(__getVar(3834) == 8);
			// Ids 147, 157 and 167 each OR five single-bit tests, the same as testing the mask
			// 1024+2048+4096+8192+16384 = 31744. A value of 4096 gives 1 and 512 gives 0. Each is
			// followed by a test of 3829, 3830 or 3831 against 7, then one id per bit in the same
			// order.
			case 147: return System.Convert.ToInt32((((__getVar(30025) & 1024) != 0) || ((__getVar(30025) & 2048) != 0) || ((__getVar(30025) & 4096) != 0) || ((__getVar(30025) & 8192) != 0) || ((__getVar(30025) & 16384) != 0)));
			case 148: return System.Convert.ToInt32(__getVar(3829) == 7);
			case 149: return System.Convert.ToInt32((__getVar(30025) & 1024) != 0);
			case 150: return System.Convert.ToInt32((__getVar(30025) & 2048) != 0);
			case 151: return System.Convert.ToInt32((__getVar(30025) & 4096) != 0);
			case 152: return System.Convert.ToInt32((__getVar(30025) & 8192) != 0);
			case 153: return System.Convert.ToInt32((__getVar(30025) & 16384) != 0);
			case 154: return System.Convert.ToInt32(8);
			case 155: return System.Convert.ToInt32(7);
			case 156: return System.Convert.ToInt32(10);
			case 157: return System.Convert.ToInt32((((__getVar(30025) & 1024) != 0) || ((__getVar(30025) & 2048) != 0) || ((__getVar(30025) & 4096) != 0) || ((__getVar(30025) & 8192) != 0) || ((__getVar(30025) & 16384) != 0)));
			// In this group only, a test of 3825 against 4 sits between the 3830 test and the five
			// per-bit ids, so its bit ids start at 160 rather than at 159.
			case 158: return System.Convert.ToInt32(__getVar(3830) == 7);
			case 159: return System.Convert.ToInt32(__getVar(3825) == 4);
			case 160: return System.Convert.ToInt32((__getVar(30025) & 1024) != 0);
			case 161: return System.Convert.ToInt32((__getVar(30025) & 2048) != 0);
			case 162: return System.Convert.ToInt32((__getVar(30025) & 4096) != 0);
			case 163: return System.Convert.ToInt32((__getVar(30025) & 8192) != 0);
			case 164: return System.Convert.ToInt32((__getVar(30025) & 16384) != 0);
			case 165: return System.Convert.ToInt32(8);
			case 166: return System.Convert.ToInt32(7);
			case 167: return System.Convert.ToInt32((((__getVar(30025) & 1024) != 0) || ((__getVar(30025) & 2048) != 0) || ((__getVar(30025) & 4096) != 0) || ((__getVar(30025) & 8192) != 0) || ((__getVar(30025) & 16384) != 0)));
			case 168: return System.Convert.ToInt32(__getVar(3831) == 7);
			case 169: return System.Convert.ToInt32((__getVar(30025) & 1024) != 0);
			case 170: return System.Convert.ToInt32((__getVar(30025) & 2048) != 0);
			case 171: return System.Convert.ToInt32((__getVar(30025) & 4096) != 0);
			case 172: return System.Convert.ToInt32((__getVar(30025) & 8192) != 0);
			case 173: return System.Convert.ToInt32((__getVar(30025) & 16384) != 0);
			case 174: return System.Convert.ToInt32(8);
			case 175: return System.Convert.ToInt32(7);
			case 176: return System.Convert.ToInt32(10);
			// Ids 177 to 185 run in triples: an OR of bit tests on 30025, the constant 1, and a
			// test that 30427 equals 0. The bit sets are 128|256, 512|1024 and 2048|4096|8192.
			// Since they share no bits, a value with 128 and 512 set gives 1 for both id 177 and
			// id 180.
			case 177: return System.Convert.ToInt32((((__getVar(30025) & 128) != 0) || ((__getVar(30025) & 256) != 0)));
			case 178: return System.Convert.ToInt32(1);
			case 179: return System.Convert.ToInt32(__getVar(30427) == 0);
			case 180: return System.Convert.ToInt32((((__getVar(30025) & 512) != 0) || ((__getVar(30025) & 1024) != 0)));
			case 181: return System.Convert.ToInt32(1);
			case 182: return System.Convert.ToInt32(__getVar(30427) == 0);
			case 183: return System.Convert.ToInt32((((__getVar(30025) & 2048) != 0) || ((__getVar(30025) & 4096) != 0) || ((__getVar(30025) & 8192) != 0)));
			case 184: return System.Convert.ToInt32(1);
			case 185: return System.Convert.ToInt32(__getVar(30427) == 0);
			// Any id above 185, or any negative id, is answered by the base class, and this class
			// does not alter that answer.
			default: return base.EvaluateExpression(expressionId);
		}
	}
}
