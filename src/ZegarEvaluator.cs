/*
 * Maps numeric expression ids to integer results. Each listed case either compares one or two
 * values fetched by __getVar with constants and returns 1 or 0, or returns a fixed number. Ids
 * that are not listed fall through to the base evaluator.
 */
using System;


public class ZegarEvaluator : BaseSceneEvaluator
{
	/// <summary>
	/// The constructor only chains to the base constructor and sets up no state of its own.
	/// </summary>
	public ZegarEvaluator() : base() { }
	
	public override int EvaluateExpression( int expressionId )
	{
		// Convert.ToInt32 turns a true comparison into 1 and a false one into 0.
		switch ( expressionId )
			{
			// Example: if __getVar(1618) returns 1, the result is 1. Any other value gives 0.
			case 0: return Convert.ToInt32(__getVar(1618) == 1);
			// Either listed value gives 1. For example, 3 gives 1 and 2 gives 0.
			case 1: return Convert.ToInt32(__getVar(1641) == 4 || __getVar(1641) == 3);
			case 2: return Convert.ToInt32(__getVar(1641) == 1);
			case 3: return Convert.ToInt32(__getVar(1633) == 8);
			case 4: return Convert.ToInt32(__getVar(1603) == 3);
			case 5: return Convert.ToInt32(__getVar(1604) == 4);
			case 6: return Convert.ToInt32(__getVar(1604) == 18);
			case 7: return Convert.ToInt32(__getVar(1605) == 3);
			case 8: return Convert.ToInt32(__getVar(1606) == 4);
			case 9: return Convert.ToInt32(__getVar(1607) == 1);
			case 10: return Convert.ToInt32(__getVar(1608) == 4 || __getVar(1608) == 3);
			case 11: return Convert.ToInt32(__getVar(1608) == 1);
			case 12: return Convert.ToInt32(__getVar(1613) == 3);
			case 13: return Convert.ToInt32(__getVar(1614) == 3);
			case 14: return Convert.ToInt32(__getVar(1615) == 3);
			case 15: return Convert.ToInt32(__getVar(1616) == 3);
			case 16: return Convert.ToInt32(__getVar(1628) == 7);
			case 17: return Convert.ToInt32(__getVar(1628) == 8);
			case 18: return Convert.ToInt32(__getVar(1629) == 7);
			case 19: return Convert.ToInt32(__getVar(1629) == 8);
			case 20: return Convert.ToInt32(__getVar(1630) == 7);
			case 21: return Convert.ToInt32(__getVar(1630) == 8);
			case 22: return Convert.ToInt32(__getVar(30001) == 8);
			// The comparison is negated, so the result is 1 for every value other than 1,
			// including 0.
			case 23: return Convert.ToInt32(!(__getVar(30015) == 1));
			// Three alternatives are accepted here, so any one of 3, 0 or 255 gives 1.
			case 24: return Convert.ToInt32(__getVar(30001) == 3 || __getVar(30001) == 0 || __getVar(30001) == 255);
			case 25: return Convert.ToInt32(!(__getVar(30015) == 1));
			// Convert.ToInt32 returns an int unchanged, so constant cases ignore all state. Case
			// 27 returns 4, which means results are not limited to 0 and 1.
			case 26: return Convert.ToInt32( 0 );
			case 27: return Convert.ToInt32( 4 );
			case 28: return Convert.ToInt32(__getVar(1633) == 7);
			case 29: return Convert.ToInt32(!(__getVar(1642) == 4));
			case 30: return Convert.ToInt32( 4 );
			case 31: return Convert.ToInt32(__getVar(1642) == 1);
			// Unlike most cases, this one combines tests on two different variables. Either match
			// yields 1.
			case 32: return Convert.ToInt32(__getVar(30008) == 16 || __getVar(30011) == 2);
			case 33: return Convert.ToInt32( 7 );
			case 34: return Convert.ToInt32(__getVar(1633) == 7);
			// Cases 34 and 35 make the same test as case 28, so they always agree with it.
			case 35: return Convert.ToInt32(__getVar(1633) == 7);
			case 36: return Convert.ToInt32(!(__getVar(1642) == 4));
			case 37: return Convert.ToInt32( 4 );
			// Cases 38, 42 and 46 share this test. Their following cases differ in which values
			// they expect from 30256 and 30257.
			case 38: return Convert.ToInt32(__getVar(30255) == 2 || __getVar(30255) == 1);
			case 39: return Convert.ToInt32(__getVar(30256) == 0);
			case 40: return Convert.ToInt32(__getVar(30257) == 0);
			case 41: return Convert.ToInt32( 1 );
			case 42: return Convert.ToInt32(__getVar(30255) == 2 || __getVar(30255) == 1);
			case 43: return Convert.ToInt32(__getVar(30256) == 0);
			case 44: return Convert.ToInt32(__getVar(30257) == 1);
			case 45: return Convert.ToInt32( 1 );
			case 46: return Convert.ToInt32(__getVar(30255) == 2 || __getVar(30255) == 1);
			case 47: return Convert.ToInt32(__getVar(30256) == 1);
			case 48: return Convert.ToInt32(__getVar(30260) == 1);
			// Cases 49 and 58 make the same comparison, as do 50 and 59 and also 51 and 60.
			case 49: return Convert.ToInt32(__getVar(30020) == 849);
			case 50: return Convert.ToInt32(__getVar(1618) == 3);
			case 51: return Convert.ToInt32(__getVar(30262) == 1);
			case 52: return Convert.ToInt32( 2 );
			case 53: return Convert.ToInt32( 1 );
			case 54: return Convert.ToInt32(__getVar(30020) == 828);
			case 55: return Convert.ToInt32(__getVar(30260) == 1);
			case 56: return Convert.ToInt32( 2 );
			case 57: return Convert.ToInt32( 2 );
			case 58: return Convert.ToInt32(__getVar(30020) == 849);
			case 59: return Convert.ToInt32(__getVar(1618) == 3);
			case 60: return Convert.ToInt32(__getVar(30262) == 1);
			case 61: return Convert.ToInt32( 2 );
			case 62: return Convert.ToInt32( 1 );
			case 63: return Convert.ToInt32(__getVar(30255) == 0);
			case 64: return Convert.ToInt32(__getVar(30255) == 0);
			case 65: return Convert.ToInt32( 3 );
			case 66: return Convert.ToInt32( 1 );
			case 67: return Convert.ToInt32(__getVar(30254) == 1);
			case 68: return Convert.ToInt32( 2 );
			case 69: return Convert.ToInt32( 4 );
			case 70: return Convert.ToInt32( 1 );
			case 71: return Convert.ToInt32(__getVar(30254) == 0);
			case 72: return Convert.ToInt32( 1 );
			// This constant is 18, the largest value any case here returns.
			case 73: return Convert.ToInt32( 18 );
			case 74: return Convert.ToInt32( 3 );
			case 75: return Convert.ToInt32( 1 );
			case 76: return Convert.ToInt32( 4 );
			case 77: return Convert.ToInt32( 4 );
			case 78: return Convert.ToInt32( 1 );
			case 79: return Convert.ToInt32( 4 );
			case 80: return Convert.ToInt32(__getVar(30020) == 1602);
			case 81: return Convert.ToInt32(__getVar(1628) == 7);
			case 82: return Convert.ToInt32( 8 );
			case 83: return Convert.ToInt32(__getVar(30020) == 1602);
			case 84: return Convert.ToInt32(__getVar(1629) == 7);
			case 85: return Convert.ToInt32( 8 );
			case 86: return Convert.ToInt32(__getVar(30020) == 1602);
			case 87: return Convert.ToInt32(__getVar(1630) == 7);
			case 88: return Convert.ToInt32( 8 );
			case 89: return Convert.ToInt32(__getVar(1617) == 8);
			case 90: return Convert.ToInt32(__getVar(1617) == 8);
			case 91: return Convert.ToInt32(__getVar(30261) == 1);
			case 92: return Convert.ToInt32(__getVar(30261) == 2);
			case 93: return Convert.ToInt32(__getVar(30261) == 3);
			// From 94 to 122, cases mostly alternate between a test against 10 and the constant
			// 11. Case 115 inserts an extra test against 7, so the pairs after it start on odd
			// ids.
			case 94: return Convert.ToInt32(__getVar(1645) == 10);
			case 95: return Convert.ToInt32( 11 );
			case 96: return Convert.ToInt32(__getVar(1646) == 10);
			case 97: return Convert.ToInt32( 11 );
			case 98: return Convert.ToInt32(__getVar(1647) == 10);
			case 99: return Convert.ToInt32( 11 );
			case 100: return Convert.ToInt32(__getVar(1648) == 10);
			case 101: return Convert.ToInt32( 11 );
			case 102: return Convert.ToInt32(__getVar(1649) == 10);
			case 103: return Convert.ToInt32( 11 );
			case 104: return Convert.ToInt32(__getVar(1650) == 10);
			case 105: return Convert.ToInt32( 11 );
			case 106: return Convert.ToInt32(__getVar(1651) == 10);
			case 107: return Convert.ToInt32( 11 );
			case 108: return Convert.ToInt32(__getVar(1652) == 10);
			case 109: return Convert.ToInt32( 11 );
			case 110: return Convert.ToInt32(__getVar(1653) == 10);
			case 111: return Convert.ToInt32( 11 );
			case 112: return Convert.ToInt32(__getVar(1654) == 10);
			case 113: return Convert.ToInt32( 11 );
			case 114: return Convert.ToInt32(__getVar(1655) == 10);
			case 115: return Convert.ToInt32(__getVar(1659) == 7);
			case 116: return Convert.ToInt32( 11 );
			case 117: return Convert.ToInt32(__getVar(1656) == 10);
			case 118: return Convert.ToInt32( 11 );
			case 119: return Convert.ToInt32(__getVar(1657) == 10);
			case 120: return Convert.ToInt32( 11 );
			case 121: return Convert.ToInt32(__getVar(1658) == 10);
			case 122: return Convert.ToInt32( 11 );
			// From 123 to 134, constants of 7 mostly alternate with tests against 7. Cases 125 and
			// 126 are two tests in a row.
			case 123: return Convert.ToInt32( 7 );
			case 124: return Convert.ToInt32( 7 );
			case 125: return Convert.ToInt32(__getVar(1663) == 7);
			case 126: return Convert.ToInt32(__getVar(1664) == 7);
			case 127: return Convert.ToInt32( 7 );
			case 128: return Convert.ToInt32(__getVar(1659) == 7);
			case 129: return Convert.ToInt32( 7 );
			case 130: return Convert.ToInt32(__getVar(1660) == 7);
			case 131: return Convert.ToInt32( 7 );
			case 132: return Convert.ToInt32(__getVar(1661) == 7);
			case 133: return Convert.ToInt32( 7 );
			case 134: return Convert.ToInt32(__getVar(1662) == 7);
			// Cases 135 to 143 are all constants and return the same value whatever the variables
			// hold.
			case 135: return Convert.ToInt32( 0 );
			case 136: return Convert.ToInt32( 1 );
			case 137: return Convert.ToInt32( 2 );
			case 138: return Convert.ToInt32( 1 );
			case 139: return Convert.ToInt32( 1 );
			case 140: return Convert.ToInt32( 3 );
			case 141: return Convert.ToInt32( 16 );
			case 142: return Convert.ToInt32( 1 );
			case 143: return Convert.ToInt32( 1 );
			}
		// Any id outside 0 to 143, including negative ids, gets whatever the base class returns
		// for it.
		return base.EvaluateExpression( expressionId );
	}
}
