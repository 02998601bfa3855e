/*
 * Tests the calculator end to end by redirecting the console around Main, then checks myMath's
 * tokenising, operator precedence and solve variants directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ConsoleCalculator
{
    public class MyMathTests
    {
        [Fact]
        public void MainSolvesEachLineWithTheArgumentsAsVariablesUntilAnEmptyLine()
        {
            StringWriter output = new StringWriter();
            // The blank line ends Main, so "9" is never read; arguments pair names with values,
            // giving 2*3+4=10.
            Console.SetIn(new StringReader("1+2*3\n2*x+y\n5/0\n\n9\n"));
            Console.SetOut(output);
            Program.Main(new string[] { "x", "3", "y", "4" });
            // Stripping carriage returns lets the comparison pass under either newline convention;
            // 5/0 is expected to print 0.
            Assert.Equal("7\n10\n0\n", output.ToString().Replace("\r", ""));
        }

        [Fact]
        public void CalculateDoesPowersProductsAndQuotientsFirstThenLeftToRight()
        {
            Assert.Equal(14, myMath.calculate(myMath.sortIntoList("2+3*4")));
            Assert.Equal(9, myMath.calculate(myMath.sortIntoList("1+2^3")));
            Assert.Equal(4, myMath.calculate(myMath.sortIntoList("7-2-1")));
            Assert.Equal(1, myMath.calculate(myMath.sortIntoList("8/4/2")));
        }

        [Fact]
        public void SolveBackupAndSolveWithEveryVariableAsOne()
        {
            Assert.Equal("7", myMath.solveBACKUP("2*3+1"));
            // With a and b both 1, 1*5+1 gives 6.
            Assert.Equal("6", myMath.solve("a*5+b", new List<string> { "a", "b" }));
        }
    }
}
