using System;


/// <summary>
/// Maps a scene's numbered story expressions to values computed from game variables read through
/// __getVar.
/// </summary>
public class ZegarEvaluator : BaseSceneEvaluator
{
	public ZegarEvaluator() : base() { }
	
	/// <summary>
	/// Conditions return 1 when true and 0 when false, since Convert.ToInt32 turns a bool into 1 or
	/// 0; constant cases return their number as it stands, so a caller cannot tell a true condition
	/// from a constant 1.
	/// </summary>
	public override int EvaluateExpression( int expressionId )
	{
		// Ids are used as they come, so renumbering a case changes which expression the scene gets
		// for that id.
		switch ( expressionId )
			{
			case 0: return Convert.ToInt32(  ( __getVar( ( int ) 1618 ) == ( int )1));
			// True when variable 1641 holds either 4 or 3.
			case 1: return Convert.ToInt32(  ( __getVar( ( int ) 1641 ) == ( int )4 || __getVar(( int )1641) == (int)3));
			case 2: return Convert.ToInt32(  ( __getVar( ( int ) 1641 ) == ( int )1));
			case 3: return Convert.ToInt32(  ( __getVar( ( int ) 1633 ) == ( int )8));
			case 4: return Convert.ToInt32(  ( __getVar( ( int ) 1603 ) == ( int )3));
			case 5: return Convert.ToInt32(  ( __getVar( ( int ) 1604 ) == ( int )4));
			case 6: return Convert.ToInt32(  ( __getVar( ( int ) 1604 ) == ( int )18));
			case 7: return Convert.ToInt32(  ( __getVar( ( int ) 1605 ) == ( int )3));
			// True for any of the three values 3, 0 or 255 held by variable 30001.
			case 8: return Convert.ToInt32(  ( __getVar( ( int ) 1606 ) == ( int )4));
			case 9: return Convert.ToInt32(  ( __getVar( ( int ) 1607 ) == ( int )1));
			case 10: return Convert.ToInt32(  ( __getVar( ( int ) 1608 ) == ( int )4 || __getVar(( int )1608) == (int)3));
			case 11: return Convert.ToInt32(  ( __getVar( ( int ) 1608 ) == ( int )1));
			case 12: return Convert.ToInt32(  ( __getVar( ( int ) 1613 ) == ( int )3));
			case 13: return Convert.ToInt32(  ( __getVar( ( int ) 1614 ) == ( int )3));
			case 14: return Convert.ToInt32(  ( __getVar( ( int ) 1615 ) == ( int )3));
			case 15: return Convert.ToInt32(  ( __getVar( ( int ) 1616 ) == ( int )3));
			case 16: return Convert.ToInt32(  ( __getVar( ( int ) 1628 ) == ( int )7));
			case 17: return Convert.ToInt32(  ( __getVar( ( int ) 1628 ) == ( int )8));
			case 18: return Convert.ToInt32(  ( __getVar( ( int ) 1629 ) == ( int )7));
			case 19: return Convert.ToInt32(  ( __getVar( ( int ) 1629 ) == ( int )8));
			case 20: return Convert.ToInt32(  ( __getVar( ( int ) 1630 ) == ( int )7));
			case 21: return Convert.ToInt32(  ( __getVar( ( int ) 1630 ) == ( int )8));
			case 22: return Convert.ToInt32(  ( __getVar( ( int ) 30001 ) == ( int )8));
			// Negated test: any value other than 1, including 0, gives 1.
			case 23: return Convert.ToInt32(  !( __getVar( ( int ) 30015 ) == ( int )1));
			case 24: return Convert.ToInt32(  ( __getVar( ( int ) 30001 ) == ( int )3 || __getVar(( int )30001) == (int)0 || __getVar(( int )30001) == (int)255));
			case 25: return Convert.ToInt32(  !( __getVar( ( int ) 30015 ) == ( int )1));
			case 26: return Convert.ToInt32( 0 );
			case 27: return Convert.ToInt32( 4 );
			case 28: return Convert.ToInt32(  ( __getVar( ( int ) 1633 ) == ( int )7));
			case 29: return Convert.ToInt32(  !( __getVar( ( int ) 1642 ) == ( int )4));
			case 30: return Convert.ToInt32( 4 );
			case 31: return Convert.ToInt32(  ( __getVar( ( int ) 1642 ) == ( int )1));
			// Mixes two different variables; either match is enough.
			case 32: return Convert.ToInt32(  ( __getVar( ( int ) 30008 ) == ( int )16 || __getVar(( int )30011) == (int)2));
			case 33: return Convert.ToInt32( 7 );
			case 34: return Convert.ToInt32(  ( __getVar( ( int ) 1633 ) == ( int )7));
			case 35: return Convert.ToInt32(  ( __getVar( ( int ) 1633 ) == ( int )7));
			case 36: return Convert.ToInt32(  !( __getVar( ( int ) 1642 ) == ( int )4));
			case 37: return Convert.ToInt32( 4 );
			case 38: return Convert.ToInt32(  ( __getVar( ( int ) 30255 ) == ( int )2 || __getVar(( int )30255) == (int)1));
			case 39: return Convert.ToInt32(  ( __getVar( ( int ) 30256 ) == ( int )0));
			case 40: return Convert.ToInt32(  ( __getVar( ( int ) 30257 ) == ( int )0));
			case 41: return Convert.ToInt32( 1 );
			case 42: return Convert.ToInt32(  ( __getVar( ( int ) 30255 ) == ( int )2 || __getVar(( int )30255) == (int)1));
			case 43: return Convert.ToInt32(  ( __getVar( ( int ) 30256 ) == ( int )0));
			case 44: return Convert.ToInt32(  ( __getVar( ( int ) 30257 ) == ( int )1));
			case 45: return Convert.ToInt32( 1 );
			case 46: return Convert.ToInt32(  ( __getVar( ( int ) 30255 ) == ( int )2 || __getVar(( int )30255) == (int)1));
			case 47: return Convert.ToInt32(  ( __getVar( ( int ) 30256 ) == ( int )1));
			case 48: return Convert.ToInt32(  ( __getVar( ( int ) 30260 ) == ( int )1));
			case 49: return Convert.ToInt32(  ( __getVar( ( int ) 30020 ) == ( int )849));
			case 50: return Convert.ToInt32(  ( __getVar( ( int ) 1618 ) == ( int )3));
			case 51: return Convert.ToInt32(  ( __getVar( ( int ) 30262 ) == ( int )1));
			case 52: return Convert.ToInt32( 2 );
			case 53: return Convert.ToInt32( 1 );
			case 54: return Convert.ToInt32(  ( __getVar( ( int ) 30020 ) == ( int )828));
			case 55: return Convert.ToInt32(  ( __getVar( ( int ) 30260 ) == ( int )1));
			case 56: return Convert.ToInt32( 2 );
			case 57: return Convert.ToInt32( 2 );
			case 58: return Convert.ToInt32(  ( __getVar( ( int ) 30020 ) == ( int )849));
			case 59: return Convert.ToInt32(  ( __getVar( ( int ) 1618 ) == ( int )3));
			case 60: return Convert.ToInt32(  ( __getVar( ( int ) 30262 ) == ( int )1));
			case 61: return Convert.ToInt32( 2 );
			case 62: return Convert.ToInt32( 1 );
			case 63: return Convert.ToInt32(  ( __getVar( ( int ) 30255 ) == ( int )0));
			case 64: return Convert.ToInt32(  ( __getVar( ( int ) 30255 ) == ( int )0));
			case 65: return Convert.ToInt32( 3 );
			case 66: return Convert.ToInt32( 1 );
			case 67: return Convert.ToInt32(  ( __getVar( ( int ) 30254 ) == ( int )1));
			case 68: return Convert.ToInt32( 2 );
			case 69: return Convert.ToInt32( 4 );
			case 70: return Convert.ToInt32( 1 );
			case 71: return Convert.ToInt32(  ( __getVar( ( int ) 30254 ) == ( int )0));
			case 72: return Convert.ToInt32( 1 );
			case 73: return Convert.ToInt32( 18 );
			case 74: return Convert.ToInt32( 3 );
			case 75: return Convert.ToInt32( 1 );
			case 76: return Convert.ToInt32( 4 );
			case 77: return Convert.ToInt32( 4 );
			case 78: return Convert.ToInt32( 1 );
			case 79: return Convert.ToInt32( 4 );
			case 80: return Convert.ToInt32(  ( __getVar( ( int ) 30020 ) == ( int )1602));
			case 81: return Convert.ToInt32(  ( __getVar( ( int ) 1628 ) == ( int )7));
			case 82: return Convert.ToInt32( 8 );
			case 83: return Convert.ToInt32(  ( __getVar( ( int ) 30020 ) == ( int )1602));
			case 84: return Convert.ToInt32(  ( __getVar( ( int ) 1629 ) == ( int )7));
			case 85: return Convert.ToInt32( 8 );
			case 86: return Convert.ToInt32(  ( __getVar( ( int ) 30020 ) == ( int )1602));
			case 87: return Convert.ToInt32(  ( __getVar( ( int ) 1630 ) == ( int )7));
			case 88: return Convert.ToInt32( 8 );
			case 89: return Convert.ToInt32(  ( __getVar( ( int ) 1617 ) == ( int )8));
			case 90: return Convert.ToInt32(  ( __getVar( ( int ) 1617 ) == ( int )8));
			case 91: return Convert.ToInt32(  ( __getVar( ( int ) 30261 ) == ( int )1));
			case 92: return Convert.ToInt32(  ( __getVar( ( int ) 30261 ) == ( int )2));
			case 93: return Convert.ToInt32(  ( __getVar( ( int ) 30261 ) == ( int )3));
			case 94: return Convert.ToInt32(  ( __getVar( ( int ) 1645 ) == ( int )10));
			case 95: return Convert.ToInt32( 11 );
			case 96: return Convert.ToInt32(  ( __getVar( ( int ) 1646 ) == ( int )10));
			case 97: return Convert.ToInt32( 11 );
			case 98: return Convert.ToInt32(  ( __getVar( ( int ) 1647 ) == ( int )10));
			case 99: return Convert.ToInt32( 11 );
			case 100: return Convert.ToInt32(  ( __getVar( ( int ) 1648 ) == ( int )10));
			case 101: return Convert.ToInt32( 11 );
			case 102: return Convert.ToInt32(  ( __getVar( ( int ) 1649 ) == ( int )10));
			case 103: return Convert.ToInt32( 11 );
			case 104: return Convert.ToInt32(  ( __getVar( ( int ) 1650 ) == ( int )10));
			case 105: return Convert.ToInt32( 11 );
			case 106: return Convert.ToInt32(  ( __getVar( ( int ) 1651 ) == ( int )10));
			case 107: return Convert.ToInt32( 11 );
			case 108: return Convert.ToInt32(  ( __getVar( ( int ) 1652 ) == ( int )10));
			case 109: return Convert.ToInt32( 11 );
			case 110: return Convert.ToInt32(  ( __getVar( ( int ) 1653 ) == ( int )10));
			case 111: return Convert.ToInt32( 11 );
			case 112: return Convert.ToInt32(  ( __getVar( ( int ) 1654 ) == ( int )10));
			case 113: return Convert.ToInt32( 11 );
			case 114: return Convert.ToInt32(  ( __getVar( ( int ) 1655 ) == ( int )10));
			case 115: return Convert.ToInt32(  ( __getVar( ( int ) 1659 ) == ( int )7));
			case 116: return Convert.ToInt32( 11 );
			case 117: return Convert.ToInt32(  ( __getVar( ( int ) 1656 ) == ( int )10));
			case 118: return Convert.ToInt32( 11 );
			case 119: return Convert.ToInt32(  ( __getVar( ( int ) 1657 ) == ( int )10));
			case 120: return Convert.ToInt32( 11 );
			case 121: return Convert.ToInt32(  ( __getVar( ( int ) 1658 ) == ( int )10));
			case 122: return Convert.ToInt32( 11 );
			case 123: return Convert.ToInt32( 7 );
			case 124: return Convert.ToInt32( 7 );
			case 125: return Convert.ToInt32(  ( __getVar( ( int ) 1663 ) == ( int )7));
			case 126: return Convert.ToInt32(  ( __getVar( ( int ) 1664 ) == ( int )7));
			case 127: return Convert.ToInt32( 7 );
			case 128: return Convert.ToInt32(  ( __getVar( ( int ) 1659 ) == ( int )7));
			case 129: return Convert.ToInt32( 7 );
			case 130: return Convert.ToInt32(  ( __getVar( ( int ) 1660 ) == ( int )7));
			case 131: return Convert.ToInt32( 7 );
			case 132: return Convert.ToInt32(  ( __getVar( ( int ) 1661 ) == ( int )7));
			case 133: return Convert.ToInt32( 7 );
			case 134: return Convert.ToInt32(  ( __getVar( ( int ) 1662 ) == ( int )7));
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
		// Ids with no case here are left to the base evaluator.
		return base.EvaluateExpression( expressionId );
	}
}
