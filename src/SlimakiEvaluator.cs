/*
 * Maps each numeric expression id to an integer result. Most ids read one or more values through
 * __getVar and compare them, or test a bit in one of them. Convert.ToInt32 then turns the true or
 * false result into 1 or 0. Other ids return a fixed constant, or a value read through __getVar
 * plus one, so a caller gets a plain int either way and can only tell the kinds apart by id. Ids
 * the switch does not list fall through to BaseSceneEvaluator. The class keeps no state of its
 * own, so each call depends only on the id and on what __getVar returns at that moment.
 */
using System;
using UnityEngine;

/// <summary>
/// Overrides only EvaluateExpression, so any lookup other than by expression id still runs the
/// inherited code.
/// </summary>
public class SlimakiEvaluator : BaseSceneEvaluator
{
	/// <summary>
	/// Each case is a single return. The ids are fixed positions, so renumbering, removing or
	/// reordering cases changes what callers get for an id they already use. Several ids hold
	/// identical expressions, such as 9, 11 and 14. They stay separate entries, so editing one
	/// leaves the others unchanged.
	/// </summary>
	public override int EvaluateExpression(int expressionId)
	{
		switch (expressionId)
		{
		case 0:
			// Cases 0 and 2 test the same value with != 16 and == 16. For any input, exactly one
			// of them returns 1.
			return Convert.ToInt32(__getVar(30001) != 16);
		case 1:
			return Convert.ToInt32(__getVar(30015) != 1);
		case 2:
			return Convert.ToInt32(__getVar(30001) == 16);
		case 3:
			return Convert.ToInt32(__getVar(30015) != 1);
		case 4:
			return Convert.ToInt32(__getVar(3216) != 1);
		case 5:
			return Convert.ToInt32(__getVar(3217) == 11);
		case 6:
			return Convert.ToInt32(__getVar(3218) == 11);
		case 7:
			return Convert.ToInt32(__getVar(3219) == 11);
		case 8:
			// Cases 8, 13 and 18 each compare the same variable against a different number, and
			// each comparison is followed by the same 0x40 bit test. When the variable is 3043,
			// for example, case 8 gives 1 and cases 13 and 18 give 0.
			return Convert.ToInt32(__getVar(30020) == 3043);
		case 9:
			// Masking keeps only bit 0x40. If __getVar(30025) returns 0xC0, then 0xC0 & 0x40 is
			// 0x40, which is nonzero, so the result is 1. If it returns 0x80, the mask leaves 0
			// and the result is 0.
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 10:
			return Convert.ToInt32(__getVar(30020) == 3043);
		case 11:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 12:
			// A bare constant goes through the int overload of Convert.ToInt32 and comes back
			// unchanged. This id always returns 10, whatever any variable holds.
			return Convert.ToInt32(10);
		case 13:
			return Convert.ToInt32(__getVar(30020) == 3042);
		case 14:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 15:
			return Convert.ToInt32(__getVar(30020) == 3042);
		case 16:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 17:
			return Convert.ToInt32(10);
		case 18:
			return Convert.ToInt32(__getVar(30020) == 3219);
		case 19:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 20:
			return Convert.ToInt32(__getVar(30020) == 3219);
		case 21:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 22:
			return Convert.ToInt32(10);
		case 23:
			return Convert.ToInt32(__getVar(3217) == 10);
		case 24:
			return Convert.ToInt32(__getVar(3218) == 10);
		case 25:
			return Convert.ToInt32(__getVar(3219) == 10);
		case 26:
			return Convert.ToInt32(1);
		case 27:
			// Cases 27 to 31 are rising thresholds on one variable. With a value of 3, cases 27,
			// 28 and 29 return 1, while 30 and 31 return 0. A negative value makes all five return
			// 0.
			return Convert.ToInt32(__getVar(30378) >= 1);
		case 28:
			return Convert.ToInt32(__getVar(30378) >= 2);
		case 29:
			return Convert.ToInt32(__getVar(30378) >= 3);
		case 30:
			return Convert.ToInt32(__getVar(30378) >= 4);
		case 31:
			return Convert.ToInt32(__getVar(30378) >= 5);
		case 32:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 33:
			return Convert.ToInt32(__getVar(3211) == 3);
		case 34:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 35:
			return Convert.ToInt32(__getVar(3211) == 1);
		case 36:
			// Cases 36 to 41 each match one value, with 41 taking everything above 4. A value of 3
			// makes only case 39 return 1. Cases 40 and 42 are the same test. Case 43 (== 5)
			// overlaps case 41 (> 4), so a value of 5 makes both return 1.
			return Convert.ToInt32(__getVar(30378) == 0);
		case 37:
			return Convert.ToInt32(__getVar(30378) == 1);
		case 38:
			return Convert.ToInt32(__getVar(30378) == 2);
		case 39:
			return Convert.ToInt32(__getVar(30378) == 3);
		case 40:
			return Convert.ToInt32(__getVar(30378) == 4);
		case 41:
			return Convert.ToInt32(__getVar(30378) > 4);
		case 42:
			return Convert.ToInt32(__getVar(30378) == 4);
		case 43:
			return Convert.ToInt32(__getVar(30378) == 5);
		case 44:
			return Convert.ToInt32(0);
		case 45:
			// This case returns the stored value plus one rather than a 0 or 1 flag. A stored 2
			// gives 3, and a stored 0 gives 1.
			return Convert.ToInt32(__getVar(30378) + 1);
		case 46:
			return Convert.ToInt32(__getVar(3215) != 1);
		case 47:
			return Convert.ToInt32(__getVar(3215) == 1);
		case 48:
			return Convert.ToInt32(0);
		case 49:
			return Convert.ToInt32(13);
		case 50:
			// Cases 50 to 75 alternate between a test of one variable against 10 and a constant.
			// The variables run from 3232 to 3244. Each following constant is 11, except case 67,
			// which is 4.
			return Convert.ToInt32(__getVar(3232) == 10);
		case 51:
			return Convert.ToInt32(11);
		case 52:
			return Convert.ToInt32(__getVar(3233) == 10);
		case 53:
			return Convert.ToInt32(11);
		case 54:
			return Convert.ToInt32(__getVar(3234) == 10);
		case 55:
			return Convert.ToInt32(11);
		case 56:
			return Convert.ToInt32(__getVar(3235) == 10);
		case 57:
			return Convert.ToInt32(11);
		case 58:
			return Convert.ToInt32(__getVar(3236) == 10);
		case 59:
			return Convert.ToInt32(11);
		case 60:
			return Convert.ToInt32(__getVar(3237) == 10);
		case 61:
			return Convert.ToInt32(11);
		case 62:
			return Convert.ToInt32(__getVar(3238) == 10);
		case 63:
			return Convert.ToInt32(11);
		case 64:
			return Convert.ToInt32(__getVar(3239) == 10);
		case 65:
			return Convert.ToInt32(11);
		case 66:
			return Convert.ToInt32(__getVar(3240) == 10);
		case 67:
			return Convert.ToInt32(4);
		case 68:
			return Convert.ToInt32(__getVar(3241) == 10);
		case 69:
			return Convert.ToInt32(11);
		case 70:
			return Convert.ToInt32(__getVar(3242) == 10);
		case 71:
			return Convert.ToInt32(11);
		case 72:
			return Convert.ToInt32(__getVar(3243) == 10);
		case 73:
			return Convert.ToInt32(11);
		case 74:
			return Convert.ToInt32(__getVar(3244) == 10);
		case 75:
			return Convert.ToInt32(11);
		case 76:
			return Convert.ToInt32(0);
		case 77:
			return Convert.ToInt32(1);
		case 78:
			return Convert.ToInt32(__getVar(3207) == 1);
		case 79:
			return Convert.ToInt32(__getVar(30379) == 1);
		case 80:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 81:
			// This case tests bit 0x80 of the same value that other cases mask with 0x40. A value
			// of 0x40 makes case 80 return 1 and this case return 0.
			return Convert.ToInt32((__getVar(30025) & 0x80) != 0);
		case 82:
			return Convert.ToInt32(3);
		case 83:
			return Convert.ToInt32(__getVar(3210) == 2);
		case 84:
			return Convert.ToInt32(1);
		case 85:
			return Convert.ToInt32(__getVar(3210) == 1);
		case 86:
			return Convert.ToInt32(2);
		case 87:
			return Convert.ToInt32(1);
		case 88:
			return Convert.ToInt32((__getVar(30025) & 0x800) != 0);
		case 89:
			return Convert.ToInt32(0);
		case 90:
			return Convert.ToInt32(1);
		case 91:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 92:
			// The || stops at the first variable equal to 11, so later variables are not read once
			// a match is found. The case returns 1 when any of the three variables equals 11,
			// which is also true exactly when at least one of cases 94, 95 or 96 returns 1.
			return Convert.ToInt32(__getVar(3217) == 11 || __getVar(3218) == 11 || __getVar(3219) == 11);
		case 93:
			return Convert.ToInt32(__getVar(30398) == 0);
		case 94:
			return Convert.ToInt32(__getVar(3217) == 11);
		case 95:
			return Convert.ToInt32(__getVar(3218) == 11);
		case 96:
			return Convert.ToInt32(__getVar(3219) == 11);
		case 97:
			return Convert.ToInt32(1);
		case 98:
			return Convert.ToInt32(__getVar(3217) == 11);
		case 99:
			return Convert.ToInt32(__getVar(3218) == 11);
		case 100:
			return Convert.ToInt32(__getVar(3219) == 11);
		case 101:
			return Convert.ToInt32(__getVar(3211) == 3);
		case 102:
			return Convert.ToInt32(__getVar(30020) == 3210);
		case 103:
			return Convert.ToInt32(__getVar(3211) == 3);
		case 104:
			return Convert.ToInt32(1);
		case 105:
			return Convert.ToInt32(__getVar(3211) == 3);
		case 106:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 107:
			return Convert.ToInt32(__getVar(3212) == 3);
		case 108:
			return Convert.ToInt32((__getVar(30025) & 0x80) != 0);
		case 109:
			return Convert.ToInt32(3);
		case 110:
			return Convert.ToInt32(__getVar(3210) == 1);
		case 111:
			return Convert.ToInt32(__getVar(3210) == 3);
		case 112:
			return Convert.ToInt32(__getVar(3210) != 1);
		case 113:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 114:
			return Convert.ToInt32(__getVar(3210) == 1);
		case 115:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 116:
			return Convert.ToInt32(0);
		case 117:
			return Convert.ToInt32(3);
		case 118:
			return Convert.ToInt32(__getVar(3211) == 3);
		case 119:
			return Convert.ToInt32(__getVar(3211) == 1);
		case 120:
			return Convert.ToInt32(__getVar(3209) == 1);
		case 121:
			// Cases 121 to 126 test variables 3221 to 3225 against 8, and 3223 appears twice, at
			// 121 and 126. Cases 127 to 139 repeat those tests among the constants 7 and 8.
			return Convert.ToInt32(__getVar(3223) == 8);
		case 122:
			return Convert.ToInt32(__getVar(3225) == 8);
		case 123:
			return Convert.ToInt32(__getVar(3224) == 8);
		case 124:
			return Convert.ToInt32(__getVar(3221) == 8);
		case 125:
			return Convert.ToInt32(__getVar(3222) == 8);
		case 126:
			return Convert.ToInt32(__getVar(3223) == 8);
		case 127:
			return Convert.ToInt32(7);
		case 128:
			return Convert.ToInt32(8);
		case 129:
			return Convert.ToInt32(__getVar(3225) == 8);
		case 130:
			return Convert.ToInt32(7);
		case 131:
			return Convert.ToInt32(__getVar(3224) == 8);
		case 132:
			return Convert.ToInt32(7);
		case 133:
			return Convert.ToInt32(8);
		case 134:
			return Convert.ToInt32(__getVar(3221) == 8);
		case 135:
			return Convert.ToInt32(7);
		case 136:
			return Convert.ToInt32(8);
		case 137:
			return Convert.ToInt32(__getVar(3222) == 8);
		case 138:
			return Convert.ToInt32(7);
		case 139:
			return Convert.ToInt32(8);
		case 140:
			return Convert.ToInt32(0);
		case 141:
			return Convert.ToInt32(0);
		case 142:
			return Convert.ToInt32(0);
		case 143:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 144:
			return Convert.ToInt32(__getVar(30378) >= 5);
		case 145:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 146:
			return Convert.ToInt32(__getVar(30381) == 1);
		case 147:
			return Convert.ToInt32(__getVar(30378) >= 5);
		case 148:
			return Convert.ToInt32((__getVar(30025) & 0x80) != 0);
		case 149:
			return Convert.ToInt32(__getVar(30381) == 1);
		case 150:
			return Convert.ToInt32((__getVar(30025) & 0x80) != 0);
		case 151:
			// Cases 151 and 152 are identical tests of bit 0x100. Case 153 moves on to bit 0x200.
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0);
		case 152:
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0);
		case 153:
			return Convert.ToInt32((__getVar(30025) & 0x200) != 0);
		// An unknown id is passed to the base class unchanged, so its result, or any exception it
		// throws, comes from there.
		default:
			return base.EvaluateExpression(expressionId);
		}
	}
}
