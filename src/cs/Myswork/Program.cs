/*
 * Reads equations from standard input line by line, evaluates each against the command-line
 * arguments through myMath, and prints each result.
 */
using System;
using System.Collections.Generic;

namespace ConsoleCalculator
{
    class Program
    {
        public static void Main(string[] args)
        {
            List<string> variablesList = new List<string>(args);
            string equation = Console.ReadLine();
            // A null (end of input) or empty line stops the loop.
            while (!String.IsNullOrEmpty(equation))
            {
                Console.WriteLine(myMath.solvePreInitialised(myMath.initialise(equation, variablesList)));
                equation = Console.ReadLine();
            }
        }
    }
}
