/// <summary>
/// Turns an integer expression id into an integer result for a scene. Most cases fetch a value
/// through __getVar and compare it with a fixed number, and Convert.ToInt32 of that bool yields 1
/// for true and 0 for false. Other cases return a fixed integer, and three (60, 67, 74) return a
/// fetched value plus one. Ids with no case here fall through to the base class's
/// EvaluateExpression, so this switch only adds to or overrides what BaseSceneEvaluator answers.
/// The class holds no state of its own: each result depends only on the id and on what __getVar
/// returns at that moment, so the same id can give different results on different calls.
/// </summary>
public class RasputinEvaluator : BaseSceneEvaluator
{
    /// <summary>
    /// Takes no arguments and sets nothing here; C# implicitly runs BaseSceneEvaluator's
    /// parameterless constructor first.
    /// </summary>
    public RasputinEvaluator() { }

    /// <summary>
    /// Picks exactly one case by expressionId, with no range check, so negative or unknown ids
    /// reach the default branch. Comparison cases can only return 0 or 1, while constant cases
    /// return their literal, so a caller cannot tell a true comparison from a constant 1 (as in
    /// case 113) by the value alone.
    /// </summary>
    public override int EvaluateExpression(int expressionId)
    {
        switch (expressionId)
        {
            // Example: if __getVar(1849) returns 8, this returns 1; for any other value, such as
            // 7, it returns 0.
            case 0: return System.Convert.ToInt32(__getVar(1849) == 8);
            case 1: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 2: return System.Convert.ToInt32(__getVar(30273) == 8);
            case 3: return System.Convert.ToInt32(__getVar(1833) == 1);
            // Constant cases like this read no variable and return the same value on every call;
            // Convert.ToInt32 of an int returns it unchanged.
            case 4: return System.Convert.ToInt32(0);
            case 5: return System.Convert.ToInt32(4);
            case 6: return System.Convert.ToInt32(__getVar(30273) == 2);
            // Repeats the test in case 3 exactly; the two ids are separate entries, so editing one
            // condition leaves the other unchanged.
            case 7: return System.Convert.ToInt32(__getVar(1833) == 1);
            case 8: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 9: return System.Convert.ToInt32(__getVar(30274) == 3);
            // Uses != rather than ==, so it returns 1 for every value of 1850 except 15 and is the
            // exact complement of case 14.
            case 10: return System.Convert.ToInt32(__getVar(1850) != 15);
            case 11: return System.Convert.ToInt32(0);
            case 12: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 13: return System.Convert.ToInt32(__getVar(30274) == 3);
            case 14: return System.Convert.ToInt32(__getVar(1850) == 15);
            case 15: return System.Convert.ToInt32(__getVar(1832) == 10);
            case 16: return System.Convert.ToInt32(11);
            case 17: return System.Convert.ToInt32(__getVar(1832) == 11);
            case 18: return System.Convert.ToInt32(10);
            case 19: return System.Convert.ToInt32(__getVar(30273) == 7);
            case 20: return System.Convert.ToInt32(4);
            case 21: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 22: return System.Convert.ToInt32(4);
            case 23: return System.Convert.ToInt32(__getVar(30273) == 9);
            case 24: return System.Convert.ToInt32(0);
            case 25: return System.Convert.ToInt32(4);
            // Tests 1849 for 7, while cases 0, 107, 115, 118 and 121 test the same variable for 8,
            // so for a given value at most one of the two tests returns 1.
            case 26: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 27: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 28: return System.Convert.ToInt32(__getVar(1841) == 7);
            case 29: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 30: return System.Convert.ToInt32(__getVar(1841) == 7);
            case 31: return System.Convert.ToInt32(__getVar(1842) == 7);
            case 32: return System.Convert.ToInt32(__getVar(1841) == 7);
            case 33: return System.Convert.ToInt32(__getVar(1842) == 1);
            case 34: return System.Convert.ToInt32(__getVar(1841) == 1);
            case 35: return System.Convert.ToInt32(__getVar(1832) == 10);
            case 36: return System.Convert.ToInt32(__getVar(1849) == 7);
            case 37: return System.Convert.ToInt32(__getVar(1833) == 1);
            case 38: return System.Convert.ToInt32(__getVar(1833) == 4);
            case 39: return System.Convert.ToInt32(__getVar(1844) == 1);
            case 40: return System.Convert.ToInt32(__getVar(1859) == 1);
            case 41: return System.Convert.ToInt32(__getVar(1839) == 1);
            case 42: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 43: return System.Convert.ToInt32(__getVar(1841) == 8);
            case 44: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 45: return System.Convert.ToInt32(__getVar(1842) == 8);
            case 46: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 47: return System.Convert.ToInt32(__getVar(1843) == 8);
            // Here 1840 is only the number that the fetched value is compared with, not a variable
            // id.
            case 48: return System.Convert.ToInt32(__getVar(1843) == 1);
            case 49: return System.Convert.ToInt32(__getVar(30273) == 0);
            // Unlike the comparison cases, this returns the fetched value plus one, so the result
            // is not limited to 0 or 1: a fetched 3 gives 4. The addition is unchecked by default
            // in C#, so a fetched int.MaxValue would wrap to int.MinValue unless overflow checking
            // is enabled for the build.
            case 50: return System.Convert.ToInt32(__getVar(1842) == 1);
            case 51: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 52: return System.Convert.ToInt32(__getVar(1841) == 1);
            case 53: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 54: return System.Convert.ToInt32(__getVar(30273) == 0);
            // Same three-case shape as 58 to 60: a test of 30020 against a number, then the
            // constant 7, then 30274 plus one. Only the compared number differs, 1837 here and
            // 1838 in case 72.
            case 55: return System.Convert.ToInt32(__getVar(1843) == 1);
            case 56: return System.Convert.ToInt32(__getVar(1843) == 1);
            case 57: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 58: return System.Convert.ToInt32(__getVar(30020) == 1840);
            case 59: return System.Convert.ToInt32(7);
            case 60: return System.Convert.ToInt32(__getVar(30274) + 1);
            case 61: return System.Convert.ToInt32(__getVar(30273) == 0);
            // Third group of the comparison, constant 7 and plus-one pattern; with 58 and 65, at
            // most one of the three tests on 30020 can return 1 for a given value.
            case 62: return System.Convert.ToInt32(__getVar(1842) == 1);
            case 63: return System.Convert.ToInt32(__getVar(1842) == 1);
            case 64: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 65: return System.Convert.ToInt32(__getVar(30020) == 1837);
            case 66: return System.Convert.ToInt32(7);
            case 67: return System.Convert.ToInt32(__getVar(30274) + 1);
            case 68: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 69: return System.Convert.ToInt32(__getVar(1841) == 1);
            case 70: return System.Convert.ToInt32(__getVar(1841) == 1);
            case 71: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 72: return System.Convert.ToInt32(__getVar(30020) == 1838);
            case 73: return System.Convert.ToInt32(7);
            case 74: return System.Convert.ToInt32(__getVar(30274) + 1);
            case 75: return System.Convert.ToInt32(__getVar(1840) == 1);
            case 76: return System.Convert.ToInt32(__getVar(30273) == 6);
            case 77: return System.Convert.ToInt32(0);
            case 78: return System.Convert.ToInt32(4);
            case 79: return System.Convert.ToInt32(__getVar(1838) == 1);
            // Joins three equality tests with ||, so it returns 1 when the fetched value is 7, 255
            // or 0. Evaluation stops at the first match, so __getVar(30001) is called between one
            // and three times.
            case 80: return System.Convert.ToInt32(__getVar(30273) == 4);
            case 81: return System.Convert.ToInt32(0);
            case 82: return System.Convert.ToInt32(4);
            case 83: return System.Convert.ToInt32(__getVar(1837) == 1);
            case 84: return System.Convert.ToInt32(__getVar(1841) == 1);
            // Cases 95 to 102 test 30273 against 1 through 8 in order, so for any one value at
            // most one of them returns 1; cases 103 and 104 both test it for 0.
            case 85: return System.Convert.ToInt32(__getVar(1837) == 4);
            case 86: return System.Convert.ToInt32(__getVar(30273) == 1);
            case 87: return System.Convert.ToInt32(0);
            case 88: return System.Convert.ToInt32(4);
            case 89: return System.Convert.ToInt32(__getVar(30015) == 0);
            case 90: return System.Convert.ToInt32(__getVar(30001) == 7 || __getVar(30001) == 255 || __getVar(30001) == 0);
            case 91: return System.Convert.ToInt32(__getVar(1849) == 7);
            case 92: return System.Convert.ToInt32(__getVar(30015) == 0);
            case 93: return System.Convert.ToInt32(__getVar(30001) == 9);
            case 94: return System.Convert.ToInt32(__getVar(30015) == 1);
            case 95: return System.Convert.ToInt32(__getVar(30273) == 1);
            case 96: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 97: return System.Convert.ToInt32(__getVar(30273) == 3);
            case 98: return System.Convert.ToInt32(__getVar(30273) == 4);
            case 99: return System.Convert.ToInt32(__getVar(30273) == 5);
            case 100: return System.Convert.ToInt32(__getVar(30273) == 6);
            case 101: return System.Convert.ToInt32(__getVar(30273) == 7);
            case 102: return System.Convert.ToInt32(__getVar(30273) == 8);
            // Returns 1 on every call, the same value a true comparison would produce.
            case 103: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 104: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 105: return System.Convert.ToInt32(__getVar(1849) == 7);
            case 106: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 107: return System.Convert.ToInt32(__getVar(1849) == 8);
            case 108: return System.Convert.ToInt32(__getVar(30275) == 1);
            case 109: return System.Convert.ToInt32(__getVar(1850) != 15);
            case 110: return System.Convert.ToInt32(0);
            case 111: return System.Convert.ToInt32(0);
            case 112: return System.Convert.ToInt32(__getVar(30278) == 1);
            // Same test as case 122. Cases 124, 129 and 138 test 1850 for 14, and case 128 is
            // their negation.
            case 113: return System.Convert.ToInt32(1);
            case 114: return System.Convert.ToInt32(0);
            case 115: return System.Convert.ToInt32(__getVar(1849) == 8);
            case 116: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 117: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 118: return System.Convert.ToInt32(__getVar(1849) == 8);
            case 119: return System.Convert.ToInt32(__getVar(30020) == 1833);
            case 120: return System.Convert.ToInt32(7);
            case 121: return System.Convert.ToInt32(__getVar(1849) == 8);
            case 122: return System.Convert.ToInt32(__getVar(1850) == 15);
            case 123: return System.Convert.ToInt32(__getVar(1850) == 15);
            // Cases 134 to 136 run a test on 30020, a test on 30277, then return the constant 15.
            case 124: return System.Convert.ToInt32(__getVar(1850) == 14);
            case 125: return System.Convert.ToInt32(__getVar(1850) == 4);
            case 126: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 127: return System.Convert.ToInt32(__getVar(30274) == 3);
            case 128: return System.Convert.ToInt32(__getVar(1850) != 14);
            case 129: return System.Convert.ToInt32(__getVar(1850) == 14);
            case 130: return System.Convert.ToInt32(0);
            case 131: return System.Convert.ToInt32(4);
            case 132: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 133: return System.Convert.ToInt32(__getVar(30274) == 3);
            case 134: return System.Convert.ToInt32(__getVar(30020) == 1850);
            // Cases 145 to 176 mostly pair a test for 10 on one variable with the constant 11 at
            // the next id. Variables 1805, 1808 and 1811 instead get tests for 10, 11 and 4,
            // followed by the constant 4, and case 172 after 1812 also returns 4 rather than 11.
            case 135: return System.Convert.ToInt32(__getVar(30277) == 1);
            case 136: return System.Convert.ToInt32(15);
            case 137: return System.Convert.ToInt32(__getVar(1850) != 15);
            case 138: return System.Convert.ToInt32(__getVar(1850) == 14);
            case 139: return System.Convert.ToInt32(0);
            case 140: return System.Convert.ToInt32(4);
            case 141: return System.Convert.ToInt32(__getVar(1832) == 11);
            case 142: return System.Convert.ToInt32(__getVar(1832) == 10);
            case 143: return System.Convert.ToInt32(__getVar(1832) == 11);
            case 144: return System.Convert.ToInt32(__getVar(1832) == 10);
            // Together with cases 153 and 154, tests 1805 for three distinct values, so at most
            // one of the three returns 1 at a time.
            case 145: return System.Convert.ToInt32(__getVar(1801) == 10);
            case 146: return System.Convert.ToInt32(11);
            case 147: return System.Convert.ToInt32(__getVar(1802) == 10);
            case 148: return System.Convert.ToInt32(11);
            case 149: return System.Convert.ToInt32(__getVar(1803) == 10);
            case 150: return System.Convert.ToInt32(11);
            case 151: return System.Convert.ToInt32(__getVar(1804) == 10);
            case 152: return System.Convert.ToInt32(11);
            case 153: return System.Convert.ToInt32(__getVar(1805) == 10);
            case 154: return System.Convert.ToInt32(__getVar(1805) == 11);
            case 155: return System.Convert.ToInt32(__getVar(1805) == 4);
            case 156: return System.Convert.ToInt32(4);
            case 157: return System.Convert.ToInt32(__getVar(1806) == 10);
            case 158: return System.Convert.ToInt32(11);
            case 159: return System.Convert.ToInt32(__getVar(1808) == 10);
            case 160: return System.Convert.ToInt32(__getVar(1808) == 11);
            case 161: return System.Convert.ToInt32(__getVar(1808) == 4);
            case 162: return System.Convert.ToInt32(4);
            case 163: return System.Convert.ToInt32(__getVar(1809) == 10);
            case 164: return System.Convert.ToInt32(11);
            case 165: return System.Convert.ToInt32(__getVar(1810) == 10);
            case 166: return System.Convert.ToInt32(11);
            // Cases 177 to 180 and 181 to 184 share one shape: a test for 8 on one variable, a
            // test of 30273 for 0, then two constants, 10 and 7 in the first group and 10 and 24
            // in the second.
            case 167: return System.Convert.ToInt32(__getVar(1811) == 10);
            case 168: return System.Convert.ToInt32(__getVar(1811) == 11);
            case 169: return System.Convert.ToInt32(__getVar(1811) == 4);
            case 170: return System.Convert.ToInt32(4);
            case 171: return System.Convert.ToInt32(__getVar(1812) == 10);
            case 172: return System.Convert.ToInt32(4);
            case 173: return System.Convert.ToInt32(__getVar(1813) == 10);
            case 174: return System.Convert.ToInt32(11);
            // Cases 185 and 187 run the same test on 1857, with a test of 30273 for 2 between them
            // and the constant 7 after.
            case 175: return System.Convert.ToInt32(__getVar(1814) == 10);
            case 176: return System.Convert.ToInt32(11);
            case 177: return System.Convert.ToInt32(__getVar(1855) == 8);
            case 178: return System.Convert.ToInt32(__getVar(30273) == 0);
            // Cases 189 to 193 test 1805 for 11 and then for 10. The first test is followed by the
            // constants 10 and 8, the second by 11. Cases 198 to 202 repeat this order and these
            // constants for 1808.
            case 179: return System.Convert.ToInt32(10);
            case 180: return System.Convert.ToInt32(7);
            case 181: return System.Convert.ToInt32(__getVar(1856) == 8);
            case 182: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 183: return System.Convert.ToInt32(10);
            // Cases 194 to 197 test 1854 for 8, test 30273 for 0, repeat the first test, then
            // return 7.
            case 184: return System.Convert.ToInt32(24);
            case 185: return System.Convert.ToInt32(__getVar(1857) == 8);
            case 186: return System.Convert.ToInt32(__getVar(30273) == 2);
            case 187: return System.Convert.ToInt32(__getVar(1857) == 8);
            case 188: return System.Convert.ToInt32(7);
            case 189: return System.Convert.ToInt32(__getVar(1805) == 11);
            case 190: return System.Convert.ToInt32(10);
            case 191: return System.Convert.ToInt32(8);
            case 192: return System.Convert.ToInt32(__getVar(1805) == 10);
            case 193: return System.Convert.ToInt32(11);
            case 194: return System.Convert.ToInt32(__getVar(1854) == 8);
            case 195: return System.Convert.ToInt32(__getVar(30273) == 0);
            case 196: return System.Convert.ToInt32(__getVar(1854) == 8);
            case 197: return System.Convert.ToInt32(7);
            case 198: return System.Convert.ToInt32(__getVar(1808) == 11);
            case 199: return System.Convert.ToInt32(10);
            case 200: return System.Convert.ToInt32(8);
            case 201: return System.Convert.ToInt32(__getVar(1808) == 10);
            case 202: return System.Convert.ToInt32(11);
            // Any id without a case here, including every id above 202 and every negative id, goes
            // to BaseSceneEvaluator, which decides the result.
            default: return base.EvaluateExpression(expressionId);
        }
    }
}
