/*
 * Maps numeric expression ids to integer results through one switch, for a different set of
 * variables than SlimakiEvaluator. Each case does one of three things: compares values from
 * __getVar and turns the bool into 1 or 0 with Convert.ToInt32, returns a fixed constant, or
 * returns a stored value plus one. Many cases OR two bit masks on one value, or OR several
 * equality tests on one variable. Ids 0 to 212 are handled here, and any other id goes to
 * BaseSceneEvaluator. No state is kept between calls.
 */
using System;
using UnityEngine;

/// <summary>
/// Like the other evaluators here, it only overrides EvaluateExpression. All variable reads go
/// through the inherited __getVar.
/// </summary>
public class StalagnatEvaluator : BaseSceneEvaluator
{
	/// <summary>
	/// Ids are looked up, never computed, so a caller must pass the exact number the case was
	/// written for. Many ids repeat another id's expression. Changing behaviour for one condition
	/// means finding every id that uses it.
	/// </summary>
	public override int EvaluateExpression(int expressionId)
	{
		switch (expressionId)
		{
		case 0:
			// The same variable is read twice. The result is 1 for a value of 1 or 11 and 0 for
			// anything else, such as 5. Case 128 swaps 11 for 5.
			return Convert.ToInt32(__getVar(3411) == 1 || __getVar(3411) == 11);
		case 1:
			return Convert.ToInt32(11);
		case 2:
			return Convert.ToInt32(10);
		case 3:
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0);
		case 4:
			return Convert.ToInt32(__getVar(30391) != 2);
		case 5:
			return Convert.ToInt32(__getVar(30010) == 16);
		case 6:
			return Convert.ToInt32(1);
		case 7:
			return Convert.ToInt32(__getVar(30394) == 0);
		case 8:
			return Convert.ToInt32((__getVar(30025) & 0x2000) != 0);
		case 9:
			return Convert.ToInt32(__getVar(30391) == 2);
		case 10:
			return Convert.ToInt32(4);
		case 11:
			return Convert.ToInt32(1);
		case 12:
			return Convert.ToInt32(__getVar(30394) == 0);
		case 13:
			return Convert.ToInt32(1);
		case 14:
			return Convert.ToInt32(__getVar(30394) == 0);
		case 15:
			return Convert.ToInt32(__getVar(30391) == 2);
		case 16:
			return Convert.ToInt32(__getVar(30391) != 2);
		case 17:
			return Convert.ToInt32(__getVar(3414) == 8);
		case 18:
			return Convert.ToInt32(__getVar(30388) == 1);
		case 19:
			return Convert.ToInt32(__getVar(3414) == 7);
		case 20:
			return Convert.ToInt32(__getVar(30388) == 1);
		case 21:
			return Convert.ToInt32(__getVar(30396) == 0);
		case 22:
			// This is 1 when either bit 0x200 or bit 0x400 is set, the same as masking with 0x600.
			// A value of 0x400 gives 1, and 0x100 gives 0.
			return Convert.ToInt32((__getVar(30025) & 0x200) != 0 || (__getVar(30025) & 0x400) != 0);
		case 23:
			return Convert.ToInt32(__getVar(3409) == 1);
		case 24:
			return Convert.ToInt32(__getVar(30032) == 0);
		case 25:
			return Convert.ToInt32(16);
		case 26:
			return Convert.ToInt32(4);
		case 27:
			return Convert.ToInt32(__getVar(30389) == 0);
		case 28:
			return Convert.ToInt32(__getVar(30389) == 1);
		case 29:
			return Convert.ToInt32(__getVar(30389) == 0);
		case 30:
			return Convert.ToInt32(__getVar(30389) == 1);
		case 31:
			return Convert.ToInt32(__getVar(3410) == 10);
		case 32:
			return Convert.ToInt32(__getVar(30389) == 0);
		case 33:
			return Convert.ToInt32(__getVar(30389) == 1);
		case 34:
			return Convert.ToInt32((__getVar(30025) & 0x4000) != 0);
		case 35:
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0);
		case 36:
			return Convert.ToInt32(__getVar(30015) == 0);
		case 37:
			// Three values pass: 15, 255 and 0. Case 41 has the same shape with 14 in place of 15,
			// so a stored 0 or 255 makes both cases return 1.
			return Convert.ToInt32(__getVar(30001) == 15 || __getVar(30001) == 255 || __getVar(30001) == 0);
		case 38:
			return Convert.ToInt32(__getVar(3407) == 1);
		case 39:
			return Convert.ToInt32(0);
		case 40:
			return Convert.ToInt32(__getVar(30015) == 0);
		case 41:
			return Convert.ToInt32(__getVar(30001) == 14 || __getVar(30001) == 255 || __getVar(30001) == 0);
		case 42:
			return Convert.ToInt32(1);
		case 43:
			return Convert.ToInt32(__getVar(30015) == 0);
		case 44:
			return Convert.ToInt32(__getVar(3407) == 1);
		case 45:
			return Convert.ToInt32(0);
		case 46:
			return Convert.ToInt32(__getVar(30015) == 1);
		case 47:
			return Convert.ToInt32(__getVar(30393) == 1);
		case 48:
			return Convert.ToInt32(__getVar(30389) == 1);
		case 49:
			return Convert.ToInt32((__getVar(30025) & 0x8000) != 0);
		case 50:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 51:
			// Cases 51 to 55 all work on one variable. Case 51 checks that it is below 50, case 52
			// yields it plus one, and cases 53 and 55 match 5 and 30, each followed by the
			// constant 7. A stored 49 passes case 51, and case 52 then returns 50. A stored 50
			// fails case 51.
			return Convert.ToInt32(__getVar(30399) < 50);
		case 52:
			return Convert.ToInt32(__getVar(30399) + 1);
		case 53:
			return Convert.ToInt32(__getVar(30399) == 5);
		case 54:
			return Convert.ToInt32(7);
		case 55:
			return Convert.ToInt32(__getVar(30399) == 30);
		case 56:
			return Convert.ToInt32(7);
		case 57:
			return Convert.ToInt32(__getVar(30389) == 0);
		case 58:
			return Convert.ToInt32(1);
		case 59:
			return Convert.ToInt32(0);
		case 60:
			return Convert.ToInt32(6);
		case 61:
			return Convert.ToInt32(1);
		case 62:
			// Cases 62 to 65 test four consecutive variables, 30027 to 30030, each against 1. The
			// cases are independent, so any mix of them can return 1.
			return Convert.ToInt32(__getVar(30027) == 1);
		case 63:
			return Convert.ToInt32(__getVar(30028) == 1);
		case 64:
			return Convert.ToInt32(__getVar(30029) == 1);
		case 65:
			return Convert.ToInt32(__getVar(30030) == 1);
		case 66:
			return Convert.ToInt32(__getVar(3415) == 8);
		case 67:
			return Convert.ToInt32(7);
		case 68:
			return Convert.ToInt32(7);
		case 69:
			return Convert.ToInt32(0);
		case 70:
			return Convert.ToInt32(7);
		case 71:
			return Convert.ToInt32(7);
		case 72:
			return Convert.ToInt32(0);
		case 73:
			return Convert.ToInt32(16);
		case 74:
			return Convert.ToInt32(__getVar(3414) == 8);
		case 75:
			return Convert.ToInt32(__getVar(3415) == 8);
		case 76:
			return Convert.ToInt32(__getVar(3401) == 1);
		case 77:
			return Convert.ToInt32(__getVar(3402) == 1);
		case 78:
			return Convert.ToInt32(__getVar(3403) == 1);
		case 79:
			return Convert.ToInt32(__getVar(3404) == 1);
		case 80:
			return Convert.ToInt32(__getVar(3405) == 1);
		case 81:
			// The block from case 81 to case 100 repeats the same four entries five times. Each
			// repeat is the 0x40-or-0x80 bit test, the constant 1, the constant 4, and variable
			// 30397 plus one. Editing one repeat leaves the other four as they were.
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 82:
			return Convert.ToInt32(1);
		case 83:
			return Convert.ToInt32(4);
		case 84:
			// This returns the stored value plus one. A stored 3 gives 4, and a stored 0 gives 1.
			// It is not a 0 or 1 flag like the neighbouring comparisons.
			return Convert.ToInt32(__getVar(30397) + 1);
		case 85:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 86:
			return Convert.ToInt32(1);
		case 87:
			return Convert.ToInt32(4);
		case 88:
			return Convert.ToInt32(__getVar(30397) + 1);
		case 89:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 90:
			return Convert.ToInt32(1);
		case 91:
			return Convert.ToInt32(4);
		case 92:
			return Convert.ToInt32(__getVar(30397) + 1);
		case 93:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 94:
			return Convert.ToInt32(1);
		case 95:
			return Convert.ToInt32(4);
		case 96:
			return Convert.ToInt32(__getVar(30397) + 1);
		case 97:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 98:
			return Convert.ToInt32(1);
		case 99:
			return Convert.ToInt32(4);
		case 100:
			return Convert.ToInt32(__getVar(30397) + 1);
		case 101:
			return Convert.ToInt32(__getVar(3408) == 11);
		case 102:
			return Convert.ToInt32(__getVar(30393) == 1);
		case 103:
			return Convert.ToInt32(__getVar(3408) == 11);
		case 104:
			return Convert.ToInt32(10);
		case 105:
			return Convert.ToInt32(__getVar(3415) == 8);
		case 106:
			return Convert.ToInt32(7);
		case 107:
			return Convert.ToInt32(7);
		case 108:
			return Convert.ToInt32(__getVar(3418) == 1);
		case 109:
			return Convert.ToInt32(__getVar(3419) == 1);
		case 110:
			return Convert.ToInt32(__getVar(30393) == 1);
		case 111:
			return Convert.ToInt32(0);
		case 112:
			return Convert.ToInt32(4);
		case 113:
			return Convert.ToInt32(__getVar(30393) == 1);
		case 114:
			return Convert.ToInt32(0);
		case 115:
			return Convert.ToInt32(4);
		case 116:
			return Convert.ToInt32(__getVar(30393) == 1);
		case 117:
			return Convert.ToInt32(__getVar(30393) == 1);
		case 118:
			return Convert.ToInt32(__getVar(30393) == 1);
		case 119:
			return Convert.ToInt32(__getVar(3407) == 1);
		case 120:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0);
		case 121:
			return Convert.ToInt32(1);
		case 122:
			return Convert.ToInt32(__getVar(30020) == 3215);
		case 123:
			return Convert.ToInt32(1);
		case 124:
			return Convert.ToInt32(5);
		case 125:
			return Convert.ToInt32(23);
		case 126:
			return Convert.ToInt32(0);
		case 127:
			return Convert.ToInt32(1);
		case 128:
			// The values 1 and 5 pass here. Case 129 then tests 11 on its own, so a stored 11
			// makes case 129 return 1 and this case return 0.
			return Convert.ToInt32(__getVar(3411) == 1 || __getVar(3411) == 5);
		case 129:
			return Convert.ToInt32(__getVar(3411) == 11);
		case 130:
			return Convert.ToInt32(__getVar(3416) == 1);
		case 131:
			return Convert.ToInt32(__getVar(3414) == 7);
		case 132:
			return Convert.ToInt32(__getVar(3415) == 7);
		case 133:
			return Convert.ToInt32(__getVar(30389) == 1);
		case 134:
			return Convert.ToInt32(__getVar(3437) == 7);
		case 135:
			return Convert.ToInt32(__getVar(3438) == 7);
		case 136:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 137:
			return Convert.ToInt32(__getVar(30020) == 3401);
		case 138:
			return Convert.ToInt32(1);
		case 139:
			return Convert.ToInt32(__getVar(30400) == 0);
		case 140:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 141:
			return Convert.ToInt32(__getVar(30387) < 5);
		case 142:
			return Convert.ToInt32(__getVar(30396) == 0);
		case 143:
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0);
		case 144:
			return Convert.ToInt32(__getVar(30396) == 0);
		case 145:
			return Convert.ToInt32(1);
		case 146:
			return Convert.ToInt32(1);
		case 147:
			return Convert.ToInt32(__getVar(3407) == 1);
		case 148:
			return Convert.ToInt32(0);
		case 149:
			return Convert.ToInt32(0);
		case 150:
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0);
		case 151:
			return Convert.ToInt32(__getVar(3414) == 8);
		case 152:
			return Convert.ToInt32(__getVar(30396) == 0);
		case 153:
			return Convert.ToInt32((__getVar(30025) & 0x200) != 0 || (__getVar(30025) & 0x400) != 0);
		case 154:
			return Convert.ToInt32(__getVar(30396) == 0);
		case 155:
			return Convert.ToInt32(__getVar(3415) == 8);
		case 156:
			return Convert.ToInt32(0);
		case 157:
			return Convert.ToInt32(0);
		case 158:
			return Convert.ToInt32(1);
		case 159:
			return Convert.ToInt32(1);
		case 160:
			// This mixes bit 0x100 with bit 0x4000, which cases 35 and 34 test on their own. A
			// value with only 0x4000 set gives 1.
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0 || (__getVar(30025) & 0x4000) != 0);
		case 161:
			return Convert.ToInt32(__getVar(3414) == 8);
		case 162:
			return Convert.ToInt32(__getVar(30396) == 0);
		case 163:
			return Convert.ToInt32((__getVar(30025) & 0x200) != 0);
		case 164:
			return Convert.ToInt32((__getVar(30025) & 0x400) != 0);
		case 165:
			return Convert.ToInt32(__getVar(3425) == 8);
		case 166:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 167:
			return Convert.ToInt32(__getVar(3425) == 8);
		case 168:
			return Convert.ToInt32(10);
		case 169:
			return Convert.ToInt32(7);
		case 170:
			return Convert.ToInt32(__getVar(3429) == 10);
		case 171:
			return Convert.ToInt32(11);
		case 172:
			return Convert.ToInt32(8);
		case 173:
			return Convert.ToInt32(__getVar(3436) == 8);
		case 174:
			return Convert.ToInt32((__getVar(30025) & 0x40) != 0 || (__getVar(30025) & 0x80) != 0);
		case 175:
			return Convert.ToInt32(__getVar(3436) == 8);
		case 176:
			return Convert.ToInt32(10);
		case 177:
			return Convert.ToInt32(7);
		case 178:
			return Convert.ToInt32(__getVar(3429) == 10);
		case 179:
			return Convert.ToInt32(11);
		case 180:
			return Convert.ToInt32(8);
		case 181:
			return Convert.ToInt32(__getVar(3441) == 8);
		case 182:
			return Convert.ToInt32(__getVar(3441) == 8);
		case 183:
			return Convert.ToInt32((__getVar(30025) & 0x100) != 0);
		case 184:
			return Convert.ToInt32((__getVar(30025) & 0x200) != 0 || (__getVar(30025) & 0x400) != 0);
		case 185:
			return Convert.ToInt32(10);
		case 186:
			return Convert.ToInt32(7);
		case 187:
			// Cases 187 to 189 compare one variable with 10, 11 and 4, so at most one of them
			// returns 1. A value such as 0 makes all three return 0. The same triple appears for
			// 3429 at cases 195 to 197 and for 3432 at cases 203 to 205.
			return Convert.ToInt32(__getVar(3426) == 10);
		case 188:
			return Convert.ToInt32(__getVar(3426) == 11);
		case 189:
			return Convert.ToInt32(__getVar(3426) == 4);
		case 190:
			return Convert.ToInt32(4);
		case 191:
			return Convert.ToInt32(__getVar(3427) == 10);
		case 192:
			return Convert.ToInt32(4);
		case 193:
			return Convert.ToInt32(__getVar(3428) == 10);
		case 194:
			return Convert.ToInt32(4);
		case 195:
			return Convert.ToInt32(__getVar(3429) == 10);
		case 196:
			return Convert.ToInt32(__getVar(3429) == 11);
		case 197:
			return Convert.ToInt32(__getVar(3429) == 4);
		case 198:
			return Convert.ToInt32(4);
		case 199:
			return Convert.ToInt32(__getVar(3430) == 10);
		case 200:
			return Convert.ToInt32(4);
		case 201:
			return Convert.ToInt32(__getVar(3431) == 10);
		case 202:
			return Convert.ToInt32(4);
		case 203:
			return Convert.ToInt32(__getVar(3432) == 10);
		case 204:
			return Convert.ToInt32(__getVar(3432) == 11);
		case 205:
			return Convert.ToInt32(__getVar(3432) == 4);
		case 206:
			return Convert.ToInt32(4);
		case 207:
			return Convert.ToInt32(__getVar(3433) == 10);
		case 208:
			return Convert.ToInt32(4);
		case 209:
			return Convert.ToInt32(__getVar(3434) == 10);
		case 210:
			return Convert.ToInt32(4);
		case 211:
			// From case 187 on, the tests against 10 are separated by the constant 4. The
			// variables run up to 3435 in order, with some also tested against 11 and 4.
			return Convert.ToInt32(__getVar(3435) == 10);
		case 212:
			return Convert.ToInt32(4);
		// Any id outside 0 to 212 is handled by the base class, which decides the result or
		// failure for that id.
		default:
			return base.EvaluateExpression(expressionId);
		}
	}
}
