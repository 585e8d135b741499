/*
 * Declares an empty, class-only marker attribute and an empty public Tests class.
 */
using System;



using System.Drawing.Imaging;

using Alto.Utils;

namespace Alto.UnitTests
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UnitTestAttribute : Attribute
	{
    }


    public class Tests
    {   
    }
}
