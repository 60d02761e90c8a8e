/*
 * Two values, Byte and Char, naming how a text length is counted.
 */
namespace Prilarix.ExControl
{
    using System;

    public enum TextLengthType
    {
        Byte,
        Char
    }
}
