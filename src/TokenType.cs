/*
 * Names 22 token kinds with fixed explicit values from 0 to 21; None is 0, so an unset TokenType
 * field reads as None.
 */
using UnityEngine;

public enum TokenType
{
    None = 0,
    Number = 1,
    Constant = 2,
    Plus = 3,
    Minus = 4,
    Multiply = 5,
    Divide = 6,
    Exponent = 7,
    UnaryMinus = 8,
    Enum = 9,
    Flag = 10,
    LeftParenthesis = 11,
    RightParenthesis = 12,
    Equals = 13,
    NotEquals = 14,
    Less = 15,
    LessOrEqual = 16,
    Greater = 17,
    GreaterOrEqual = 18,
    And = 19,
    Or = 20,
    Not = 21,
}
