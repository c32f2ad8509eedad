/*
 * Maps an expression id to an int for one scene, using a switch over ids 0 to 330. Most cases
 * compare one or two values fetched by the inherited __getVar with constants, and the rest return
 * a fixed number. A true comparison becomes 1 and a false one 0 through Convert.ToInt32, so
 * conditions and numbers share one int return. A few cases add one to a fetched value, and one
 * rounds a decimal literal. Ids with no case go to the base class; no fields are kept, and each
 * case reads what it needs through __getVar.
 */
using System;

public class BibliotekaEvaluator : BaseSceneEvaluator
{
	/// <summary>
	/// Empty body: construction does only what the parameterless BaseSceneEvaluator constructor
	/// does.
	/// </summary>
	public BibliotekaEvaluator()
	{
	}

	/// <summary>
	/// Example: if __getVar(30212) returns 2, ids 3 and 13 give 0, id 28 gives 1, and id 72 gives 1
	/// because its second alternative matches.
	/// </summary>
	public override int EvaluateExpression(int expressionId)
	{
		switch (expressionId)
		{
		case 0:
			// Ids 0 and 94 make the same test; both give 1 only when the value at 1248 is exactly
			// 8.
			return Convert.ToInt32(__getVar(1248) == 8);
		case 1:
			// Many ids test the value at 30212 for 0, 1, 2, 3 or 9. For any one value at most one
			// of these equalities holds, so two ids testing different constants never both give 1.
			return Convert.ToInt32(__getVar(30212) == 0);
		case 2:
			return Convert.ToInt32(__getVar(30223) == 0);
		case 3:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 4:
			return Convert.ToInt32(1);
		case 5:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 6:
			return Convert.ToInt32(1);
		case 7:
			return Convert.ToInt32(__getVar(30210) == 0);
		case 8:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 9:
			return Convert.ToInt32(1);
		case 10:
			return Convert.ToInt32(7);
		case 11:
			return Convert.ToInt32(0);
		case 12:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 13:
			return Convert.ToInt32(__getVar(30212) == 3);
		case 14:
			return Convert.ToInt32(__getVar(1209) == 1);
		case 15:
			// Convert.ToInt32 on a double rounds to the nearest integer, so 0.6 becomes 1, whereas
			// an (int) cast would give 0.
			return Convert.ToInt32(0.6);
		case 16:
			// Returns one more than the value at 30248, not a 0/1 test; a stored 2 gives 3.
			return Convert.ToInt32(__getVar(30248) + 1);
		case 17:
			return Convert.ToInt32(__getVar(30248) == 3);
		case 18:
			return Convert.ToInt32(4);
		case 19:
			return Convert.ToInt32(10);
		case 20:
			// Same form as id 16, applied to the value at 30227: a stored 0 gives 1.
			return Convert.ToInt32(__getVar(30227) + 1);
		case 21:
			return Convert.ToInt32(__getVar(30221) == 1);
		case 22:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 23:
			return Convert.ToInt32(1);
		case 24:
			return Convert.ToInt32(4);
		case 25:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 26:
			return Convert.ToInt32(1);
		case 27:
			return Convert.ToInt32(4);
		case 28:
			return Convert.ToInt32(__getVar(30212) == 2);
		case 29:
			return Convert.ToInt32(1);
		case 30:
			return Convert.ToInt32(4);
		case 31:
			return Convert.ToInt32(__getVar(1206) == 8);
		case 32:
			return Convert.ToInt32(__getVar(30211) == 2);
		case 33:
			// Id 33 tests 30020 for 1233, while ids 184, 189 and later test the same index for
			// 1232, so they never agree on 1.
			return Convert.ToInt32(__getVar(30020) == 1233);
		case 34:
			return Convert.ToInt32(__getVar(30213) == 1);
		case 35:
			return Convert.ToInt32(7);
		case 36:
			// Ids 36 to 41 test 30209 and 30208 for 0 and 1, with a constant 1 after each zero
			// test.
			return Convert.ToInt32(__getVar(30209) == 0);
		case 37:
			return Convert.ToInt32(1);
		case 38:
			return Convert.ToInt32(__getVar(30208) == 0);
		case 39:
			return Convert.ToInt32(1);
		case 40:
			return Convert.ToInt32(__getVar(30208) == 1);
		case 41:
			return Convert.ToInt32(__getVar(30209) == 1);
		case 42:
			return Convert.ToInt32(__getVar(30212) == 3);
		case 43:
			return Convert.ToInt32(1);
		case 44:
			return Convert.ToInt32(4);
		case 45:
			// Ids 45 to 47 test 30011, 30012 and 30013 for 1, as BawialniaEvaluator does at its
			// ids 52 to 54.
			return Convert.ToInt32(__getVar(30011) == 1);
		case 46:
			return Convert.ToInt32(__getVar(30012) == 1);
		case 47:
			return Convert.ToInt32(__getVar(30013) == 1);
		case 48:
			return Convert.ToInt32(__getVar(30209) == 0);
		case 49:
			return Convert.ToInt32(__getVar(30208) == 0);
		case 50:
			return Convert.ToInt32(__getVar(30209) == 1);
		case 51:
			// Ids 51 to 59 form three groups. Each group tests 30212 for 1, then tests 1238 for a
			// value n, then returns n + 1: 0 then 1, 1 then 2, 2 then 3.
			return Convert.ToInt32(__getVar(30212) == 1);
		case 52:
			return Convert.ToInt32(__getVar(1238) == 0);
		case 53:
			return Convert.ToInt32(1);
		case 54:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 55:
			return Convert.ToInt32(__getVar(1238) == 1);
		case 56:
			return Convert.ToInt32(2);
		case 57:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 58:
			return Convert.ToInt32(__getVar(1238) == 2);
		case 59:
			return Convert.ToInt32(3);
		case 60:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 61:
			return Convert.ToInt32(__getVar(1243) == 2);
		case 62:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 63:
			return Convert.ToInt32(4);
		case 64:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 65:
			return Convert.ToInt32(__getVar(1245) == 8);
		case 66:
			return Convert.ToInt32(7);
		case 67:
			return Convert.ToInt32(__getVar(1230) == 1);
		case 68:
			// Id 68 returns 22, the same constant that id 70 compares the value at 1230 against.
			return Convert.ToInt32(22);
		case 69:
			return Convert.ToInt32(8);
		case 70:
			return Convert.ToInt32(__getVar(1230) == 22);
		case 71:
			return Convert.ToInt32(1);
		case 72:
			// Gives 1 when the value at 30212 is 0, 2 or 9. || stops at the first match, so once
			// one alternative holds, the later __getVar calls are skipped.
			return Convert.ToInt32(__getVar(30212) == 0 || __getVar(30212) == 2 || __getVar(30212) == 9);
		case 73:
			// != makes this 1 for every value except 10. Id 79 tests the same index for 11, and id
			// 247 tests it for 10.
			return Convert.ToInt32(__getVar(1228) != 10);
		case 74:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 75:
			return Convert.ToInt32(__getVar(30212) == 9);
		case 76:
			return Convert.ToInt32(__getVar(30212) == 2);
		case 77:
			return Convert.ToInt32(__getVar(1246) == 8);
		case 78:
			return Convert.ToInt32(7);
		case 79:
			return Convert.ToInt32(__getVar(1228) == 11);
		case 80:
			return Convert.ToInt32(10);
		case 81:
			return Convert.ToInt32(8);
		case 82:
			// The result is 1 when the value at 30212 is 2 or 9; unlike id 72, 0 is not among the
			// accepted values.
			return Convert.ToInt32(__getVar(30212) == 2 || __getVar(30212) == 2 || __getVar(30212) == 9);
		case 83:
			// Complement of the ids that test 30212 for 0: any other value gives 1.
			return Convert.ToInt32(__getVar(30212) != 0);
		case 84:
			// 1 for any value at 1221 other than 10; ids 90 and 232 test the same index for 11 and
			// for 10.
			return Convert.ToInt32(__getVar(1221) != 10);
		case 85:
			return Convert.ToInt32(__getVar(30212) == 2);
		case 86:
			return Convert.ToInt32(__getVar(30212) == 9);
		case 87:
			return Convert.ToInt32(__getVar(30212) == 3);
		case 88:
			return Convert.ToInt32(__getVar(1247) == 8);
		case 89:
			return Convert.ToInt32(7);
		case 90:
			return Convert.ToInt32(__getVar(1221) == 11);
		case 91:
			return Convert.ToInt32(10);
		case 92:
			return Convert.ToInt32(8);
		case 93:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 94:
			// Ids 94 to 122 each test one index against one constant, with no constant cases
			// between them. Several repeat earlier tests, such as id 96 and id 31, which both test
			// 1206 for 8.
			return Convert.ToInt32(__getVar(1248) == 8);
		case 95:
			return Convert.ToInt32(__getVar(1206) == 7);
		case 96:
			return Convert.ToInt32(__getVar(1206) == 8);
		case 97:
			return Convert.ToInt32(__getVar(1209) == 4);
		case 98:
			return Convert.ToInt32(__getVar(1229) == 1);
		case 99:
			return Convert.ToInt32(__getVar(1229) == 4);
		case 100:
			return Convert.ToInt32(__getVar(1230) == 22);
		case 101:
			return Convert.ToInt32(__getVar(1230) == 1);
		case 102:
			return Convert.ToInt32(__getVar(1230) == 4);
		case 103:
			return Convert.ToInt32(__getVar(1231) == 1);
		case 104:
			return Convert.ToInt32(__getVar(1231) == 10);
		case 105:
			return Convert.ToInt32(__getVar(1231) == 4);
		case 106:
			return Convert.ToInt32(__getVar(30209) == 1);
		case 107:
			return Convert.ToInt32(__getVar(30209) == 0);
		case 108:
			return Convert.ToInt32(__getVar(30208) == 1);
		case 109:
			return Convert.ToInt32(__getVar(30208) == 0);
		case 110:
			return Convert.ToInt32(__getVar(1236) == 1);
		case 111:
			return Convert.ToInt32(__getVar(1236) == 4);
		case 112:
			return Convert.ToInt32(__getVar(1238) == 0);
		case 113:
			return Convert.ToInt32(__getVar(1238) == 1);
		case 114:
			return Convert.ToInt32(__getVar(1238) == 2);
		case 115:
			return Convert.ToInt32(__getVar(1238) == 3);
		case 116:
			return Convert.ToInt32(__getVar(1243) == 0);
		case 117:
			return Convert.ToInt32(__getVar(1243) == 1);
		case 118:
			return Convert.ToInt32(__getVar(1243) == 2);
		case 119:
			return Convert.ToInt32(__getVar(1243) == 4);
		case 120:
			return Convert.ToInt32(__getVar(1245) == 7);
		case 121:
			return Convert.ToInt32(__getVar(1246) == 7);
		case 122:
			return Convert.ToInt32(__getVar(1247) == 7);
		case 123:
			// Ids 123 and 125 test 30015 for 0 and for 1, with the constant 1 between them.
			return Convert.ToInt32(__getVar(30015) == 0);
		case 124:
			return Convert.ToInt32(1);
		case 125:
			return Convert.ToInt32(__getVar(30015) == 1);
		case 126:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 127:
			// Ids 126 to 129 test 30212 for 0, 1, 2 and 3 in turn; for any one value at most one
			// of them gives 1.
			return Convert.ToInt32(__getVar(30212) == 1);
		case 128:
			return Convert.ToInt32(__getVar(30212) == 2);
		case 129:
			return Convert.ToInt32(__getVar(30212) == 3);
		case 130:
			return Convert.ToInt32(__getVar(30224) == 0);
		case 131:
			return Convert.ToInt32(__getVar(30219) == 1);
		case 132:
			return Convert.ToInt32(1);
		case 133:
			return Convert.ToInt32(1);
		case 134:
			return Convert.ToInt32(1);
		case 135:
			return Convert.ToInt32(1);
		case 136:
			return Convert.ToInt32(0);
		case 137:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 138:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 139:
			return Convert.ToInt32(__getVar(30228) == 0);
		case 140:
			return Convert.ToInt32(1);
		case 141:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 142:
			return Convert.ToInt32(__getVar(30228) == 0);
		case 143:
			return Convert.ToInt32(1);
		case 144:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 145:
			return Convert.ToInt32(0);
		case 146:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 147:
			return Convert.ToInt32(0);
		case 148:
			// Ids 148 and 149 split the value at 30211 at 2, so for an integer value exactly one
			// of them gives 1. For example, 2 gives 1 for id 148 and 0 for id 149.
			return Convert.ToInt32(__getVar(30211) <= 2);
		case 149:
			return Convert.ToInt32(__getVar(30211) > 2);
		case 150:
			return Convert.ToInt32(__getVar(30210) == 0);
		case 151:
			// Both conditions must hold, and && skips the second __getVar call when 30211 is not
			// 3. Ids 162 and 173 have the same form, with 30217 and 30216 in place of 30218.
			return Convert.ToInt32(__getVar(30211) == 3 && __getVar(30218) != 2);
		case 152:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 153:
			return Convert.ToInt32(__getVar(30218) != 2);
		case 154:
			// Ids 154 to 159 pair a check that one of 30216, 30217 or 30218 is not 2 with a
			// constant 1 after it. Ids 165 to 170 and 176 to 181 repeat that shape.
			return Convert.ToInt32(__getVar(30216) != 2);
		case 155:
			return Convert.ToInt32(1);
		case 156:
			return Convert.ToInt32(__getVar(30217) != 2);
		case 157:
			return Convert.ToInt32(1);
		case 158:
			return Convert.ToInt32(__getVar(30218) != 2);
		case 159:
			return Convert.ToInt32(1);
		case 160:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 161:
			return Convert.ToInt32(__getVar(30210) == 0);
		case 162:
			return Convert.ToInt32(__getVar(30211) == 3 && __getVar(30217) != 2);
		case 163:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 164:
			return Convert.ToInt32(__getVar(30217) != 2);
		case 165:
			return Convert.ToInt32(__getVar(30216) != 2);
		case 166:
			return Convert.ToInt32(1);
		case 167:
			return Convert.ToInt32(__getVar(30217) != 2);
		case 168:
			return Convert.ToInt32(1);
		case 169:
			return Convert.ToInt32(__getVar(30218) != 2);
		case 170:
			return Convert.ToInt32(1);
		case 171:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 172:
			return Convert.ToInt32(__getVar(30210) == 0);
		case 173:
			return Convert.ToInt32(__getVar(30211) == 3 && __getVar(30216) != 2);
		case 174:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 175:
			return Convert.ToInt32(__getVar(30216) != 2);
		case 176:
			return Convert.ToInt32(__getVar(30216) != 2);
		case 177:
			return Convert.ToInt32(1);
		case 178:
			return Convert.ToInt32(__getVar(30217) != 2);
		case 179:
			return Convert.ToInt32(1);
		case 180:
			return Convert.ToInt32(__getVar(30218) != 2);
		case 181:
			return Convert.ToInt32(1);
		case 182:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 183:
			// Ids 183 to 206 form three runs of eight, one each for 30216, 30217 and 30218. Each
			// run tests 30211 for 3, 30020 for 1232, the index for 1, returns 1, tests 1249 for 0,
			// returns 2, and then repeats the 30020 and index tests.
			return Convert.ToInt32(__getVar(30211) == 3);
		case 184:
			return Convert.ToInt32(__getVar(30020) == 1232);
		case 185:
			return Convert.ToInt32(__getVar(30216) == 1);
		case 186:
			return Convert.ToInt32(1);
		case 187:
			return Convert.ToInt32(__getVar(1249) == 0);
		case 188:
			return Convert.ToInt32(2);
		case 189:
			return Convert.ToInt32(__getVar(30020) == 1232);
		case 190:
			return Convert.ToInt32(__getVar(30216) == 1);
		case 191:
			return Convert.ToInt32(__getVar(30211) == 3);
		case 192:
			return Convert.ToInt32(__getVar(30020) == 1232);
		case 193:
			return Convert.ToInt32(__getVar(30217) == 1);
		case 194:
			return Convert.ToInt32(1);
		case 195:
			return Convert.ToInt32(__getVar(1249) == 0);
		case 196:
			return Convert.ToInt32(2);
		case 197:
			return Convert.ToInt32(__getVar(30020) == 1232);
		case 198:
			return Convert.ToInt32(__getVar(30217) == 1);
		case 199:
			return Convert.ToInt32(__getVar(30211) == 3);
		case 200:
			return Convert.ToInt32(__getVar(30020) == 1232);
		case 201:
			return Convert.ToInt32(__getVar(30218) == 1);
		case 202:
			return Convert.ToInt32(1);
		case 203:
			return Convert.ToInt32(__getVar(1249) == 0);
		case 204:
			return Convert.ToInt32(2);
		case 205:
			return Convert.ToInt32(__getVar(30020) == 1232);
		case 206:
			return Convert.ToInt32(__getVar(30218) == 1);
		case 207:
			return Convert.ToInt32(__getVar(1202) == 1);
		case 208:
			return Convert.ToInt32(__getVar(1202) == 13);
		case 209:
			return Convert.ToInt32(__getVar(1202) == 12);
		case 210:
			// Id 210 covers values below 2 and id 211 covers exactly 2. Together with id 149
			// (above 2) they split the value at 30211 into three ranges with no overlap.
			return Convert.ToInt32(__getVar(30211) < 2);
		case 211:
			return Convert.ToInt32(__getVar(30211) == 2);
		case 212:
			return Convert.ToInt32(__getVar(30213) == 0);
		case 213:
			return Convert.ToInt32(0);
		case 214:
			return Convert.ToInt32(1);
		case 215:
			return Convert.ToInt32(__getVar(30211) == 2);
		case 216:
			return Convert.ToInt32(__getVar(30213) == 1);
		case 217:
			return Convert.ToInt32(__getVar(1203) == 3);
		case 218:
			return Convert.ToInt32(__getVar(1204) == 3);
		case 219:
			return Convert.ToInt32(__getVar(1205) == 3);
		case 220:
			return Convert.ToInt32(__getVar(30211) < 2);
		case 221:
			return Convert.ToInt32(2);
		case 222:
			return Convert.ToInt32(13);
		case 223:
			// Ids 223 to 248 mostly pair a test of one index from 1217 to 1228 for 10 with the
			// constant 11. The pairs for 1221 and 1228 end in 4 instead, and two extra tests, 1238
			// for 1 and 1239 for 9, sit just before a constant 11.
			return Convert.ToInt32(__getVar(1219) == 10);
		case 224:
			return Convert.ToInt32(__getVar(1238) == 1);
		case 225:
			return Convert.ToInt32(11);
		case 226:
			return Convert.ToInt32(__getVar(1218) == 10);
		case 227:
			return Convert.ToInt32(11);
		case 228:
			return Convert.ToInt32(__getVar(1217) == 10);
		case 229:
			return Convert.ToInt32(11);
		case 230:
			return Convert.ToInt32(__getVar(1220) == 10);
		case 231:
			return Convert.ToInt32(11);
		case 232:
			return Convert.ToInt32(__getVar(1221) == 10);
		case 233:
			return Convert.ToInt32(4);
		case 234:
			return Convert.ToInt32(__getVar(1222) == 10);
		case 235:
			return Convert.ToInt32(11);
		case 236:
			return Convert.ToInt32(__getVar(1223) == 10);
		case 237:
			return Convert.ToInt32(11);
		case 238:
			return Convert.ToInt32(__getVar(1224) == 10);
		case 239:
			return Convert.ToInt32(11);
		case 240:
			return Convert.ToInt32(__getVar(1225) == 10);
		case 241:
			return Convert.ToInt32(11);
		case 242:
			return Convert.ToInt32(__getVar(1226) == 10);
		case 243:
			return Convert.ToInt32(11);
		case 244:
			return Convert.ToInt32(__getVar(1227) == 10);
		case 245:
			return Convert.ToInt32(__getVar(1239) == 9);
		case 246:
			return Convert.ToInt32(11);
		case 247:
			return Convert.ToInt32(__getVar(1228) == 10);
		case 248:
			return Convert.ToInt32(4);
		case 249:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 250:
			return Convert.ToInt32(__getVar(30210) == 1);
		case 251:
			return Convert.ToInt32(0);
		case 252:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 253:
			return Convert.ToInt32(1);
		case 254:
			return Convert.ToInt32(__getVar(30212) == 0);
		case 255:
			return Convert.ToInt32(1);
		case 256:
			return Convert.ToInt32(__getVar(1206) == 7);
		case 257:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 258:
			// Ids 258 to 260 split the value at 30226 into three cases: equal to 0, strictly
			// between 0 and 3, and equal to 3. A value of 1 or 2 makes only id 260 give 1, and a
			// value above 3 makes all three give 0.
			return Convert.ToInt32(__getVar(30226) == 3);
		case 259:
			return Convert.ToInt32(__getVar(30226) == 0);
		case 260:
			return Convert.ToInt32(__getVar(30226) > 0 && __getVar(30226) < 3);
		case 261:
			return Convert.ToInt32(2);
		case 262:
			return Convert.ToInt32(__getVar(1206) == 8);
		case 263:
			return Convert.ToInt32(__getVar(30212) == 1);
		case 264:
			return Convert.ToInt32(__getVar(30212) == 2);
		case 265:
			return Convert.ToInt32(__getVar(30220) == 0);
		case 266:
			return Convert.ToInt32(__getVar(30226) == 3);
		case 267:
			return Convert.ToInt32(1);
		case 268:
			return Convert.ToInt32(__getVar(30229) == 0);
		case 269:
			return Convert.ToInt32(9);
		case 270:
			return Convert.ToInt32(1);
		case 271:
			// Unlike id 260, this has no upper bound, so a value of 3 or more also gives 1.
			return Convert.ToInt32(__getVar(30226) > 0);
		case 272:
			return Convert.ToInt32(__getVar(30212) == 9);
		case 273:
			return Convert.ToInt32(__getVar(30220) == 0);
		case 274:
			return Convert.ToInt32(1);
		case 275:
			return Convert.ToInt32(__getVar(30229) == 0);
		case 276:
			return Convert.ToInt32(2);
		case 277:
			return Convert.ToInt32(1);
		case 278:
			return Convert.ToInt32(__getVar(30212) == 3);
		case 279:
			return Convert.ToInt32(__getVar(30220) == 0);
		case 280:
			return Convert.ToInt32(1);
		case 281:
			return Convert.ToInt32(__getVar(30230) == 0);
		case 282:
			return Convert.ToInt32(9);
		case 283:
			return Convert.ToInt32(1);
		case 284:
			return Convert.ToInt32(__getVar(30220) == 1);
		case 285:
			return Convert.ToInt32(0);
		case 286:
			return Convert.ToInt32(__getVar(30212) == 2);
		case 287:
			return Convert.ToInt32(__getVar(30220) == 0);
		case 288:
			// Ids 288 to 291 test the same value with overlapping conditions. A value of 1 gives
			// 0, 1, 1, 0, and a value of 3 gives 0, 1, 0, 1.
			return Convert.ToInt32(__getVar(30226) == 0);
		case 289:
			return Convert.ToInt32(__getVar(30226) > 0);
		case 290:
			return Convert.ToInt32(__getVar(30226) < 3);
		case 291:
			return Convert.ToInt32(__getVar(30226) == 3);
		case 292:
			return Convert.ToInt32(1);
		case 293:
			return Convert.ToInt32(__getVar(30229) == 0);
		case 294:
			return Convert.ToInt32(1);
		case 295:
			return Convert.ToInt32(__getVar(30230) == 0);
		case 296:
			return Convert.ToInt32(3);
		case 297:
			return Convert.ToInt32(1);
		case 298:
			// Ids 298 to 303 read as three pairs over 30209 and 30208: (0,0), (1,0) and (1,1). Ids
			// 310 to 315 repeat the same six tests.
			return Convert.ToInt32(__getVar(30209) == 0);
		case 299:
			return Convert.ToInt32(__getVar(30208) == 0);
		case 300:
			return Convert.ToInt32(__getVar(30209) == 1);
		case 301:
			return Convert.ToInt32(__getVar(30208) == 0);
		case 302:
			return Convert.ToInt32(__getVar(30209) == 1);
		case 303:
			return Convert.ToInt32(__getVar(30208) == 1);
		case 304:
			return Convert.ToInt32(__getVar(30212) == 9);
		case 305:
			return Convert.ToInt32(__getVar(30220) == 0);
		case 306:
			return Convert.ToInt32(1);
		case 307:
			return Convert.ToInt32(__getVar(30230) == 0);
		case 308:
			return Convert.ToInt32(3);
		case 309:
			return Convert.ToInt32(1);
		case 310:
			return Convert.ToInt32(__getVar(30209) == 0);
		case 311:
			return Convert.ToInt32(__getVar(30208) == 0);
		case 312:
			return Convert.ToInt32(__getVar(30209) == 1);
		case 313:
			return Convert.ToInt32(__getVar(30208) == 0);
		case 314:
			return Convert.ToInt32(__getVar(30209) == 1);
		case 315:
			return Convert.ToInt32(__getVar(30208) == 1);
		case 316:
			return Convert.ToInt32(__getVar(30212) == 3);
		case 317:
			return Convert.ToInt32(__getVar(30220) == 0);
		case 318:
			return Convert.ToInt32(1);
		case 319:
			return Convert.ToInt32(__getVar(30230) == 0);
		case 320:
			return Convert.ToInt32(1);
		case 321:
			return Convert.ToInt32(__getVar(30229) == 0);
		case 322:
			return Convert.ToInt32(2);
		case 323:
			return Convert.ToInt32(1);
		case 324:
			return Convert.ToInt32(__getVar(30220) == 1);
		case 325:
			return Convert.ToInt32(0);
		case 326:
			return Convert.ToInt32(__getVar(30212) == 2);
		case 327:
			return Convert.ToInt32(__getVar(30211) == 2);
		case 328:
			// Ids 328 to 330 are plain constants with no state read.
			return Convert.ToInt32(12);
		case 329:
			return Convert.ToInt32(3);
		case 330:
			return Convert.ToInt32(1);
		}

		// Any id below 0 or above 330 reaches this line, and the base class supplies the result.
		return base.EvaluateExpression(expressionId);
	}
}
