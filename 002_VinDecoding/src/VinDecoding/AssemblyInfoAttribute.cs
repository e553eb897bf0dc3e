/*
 * Attribute taking one string argument, which its constructor discards.
 */
using System;

namespace VinDecoding
{
    public class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }

}
