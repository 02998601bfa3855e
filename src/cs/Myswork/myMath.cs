/*
 * Evaluates arithmetic expressions written as strings. Variable names are first replaced by text,
 * either with values paired in a list or with "1". sortIntoList then splits the string into
 * operand and operator tokens. calculate reduces that token list in place, handling ^, / and * in
 * one left-to-right pass and then + and - in a second pass.
 */
using System;
using System.Collections.Generic;

namespace ConsoleCalculator
{
    class myMath
    {
        public static double solvePreInitialised(List<string> equation)
        {
            // calculate rewrites the list it is given, so after this call the caller's list holds
            // the reduced tokens, not the original ones.
            return calculate(equation);
        }
        public static List<string> initialise(string equation, List<string> variablesList)
        {
            // variablesList holds name/value pairs at even and odd indices, applied in order. For
            // example, ["x","4"] turns "x*2" into "4*2".
            for (int i = 0; i < variablesList.Count; i+=2)
            {
                equation = equation.Replace(variablesList[i], variablesList[i+1]);
            }
            return sortIntoList(equation);
        }

        public static String solveBACKUP(String equation)
        {
            List<string> newEquation = sortIntoList(equation);
            return calculate(newEquation).ToString();
        }


        // ##################################################################
        // ########## Computer functions (VVV Do not muck with vvv) #########
        // ##################################################################





        public static String solve(String equation, List<string> variablesList)
        {
            foreach (string i in variablesList)
            {
                // Every listed name is replaced by the literal "1", whatever its value.
                equation = equation.Replace(i, "1");
            }

            List<string> newEquation = sortIntoList(equation);
            return calculate(newEquation).ToString();
        }

        public static List<string> sortIntoList(string equation)
        {
            string bin = "";
            List<string> list = new List<string>();
            foreach (char i in equation)
            {
                // Each operator closes the current operand, so "3+4" gives ["3","+","4"]. A
                // leading operator or two adjacent operators add an empty operand, so "-2" gives
                // ["","-","2"].
                if (i == '+' || i == '-' || i == '*' || i == '/' || i == '(' || i == ')' || i == '^')
                {
                    list.Add(bin);
                    list.Add(i.ToString());
                    bin = "";
                }
                else
                {
                    bin = bin + i;
                }
            }
            list.Add(bin);
            return list;
        }


        public static double calculate(List<string> equation)
        {
            int i = 0;
            while (i < equation.Count)
            {
                if (equation[i] == "^" || equation[i] == "/" || equation[i] == "*")
                {
                    switch (equation[i])
                    {
                        case "^":
                            equation[i] = Convert.ToString(Math.Pow(Convert.ToDouble(equation[i - 1]), Convert.ToDouble(equation[i + 1])));
                            break;
                        case "/":
                            // A zero divisor produces "0" instead of a division result.
                            if (Convert.ToDouble(equation[i + 1]) == 0) equation[i] = "0";
                            else equation[i] = Convert.ToString(Convert.ToDouble(equation[i - 1]) / Convert.ToDouble(equation[i + 1]));
                            break;
                        case "*":
                            equation[i] = Convert.ToString(Convert.ToDouble(equation[i - 1]) * Convert.ToDouble(equation[i + 1]));
                            break;
                    }

                    // The right neighbour is removed first so that index i-1 still points at the
                    // left operand. The scan then restarts at 0 because the list has shrunk.
                    equation.RemoveAt(i + 1);
                    equation.RemoveAt(i - 1);
                    i = 0;
                    continue;
                }
                i++;
            }

            // This returns early once the first pass leaves a single token.
            if (equation.Count == 1) return Convert.ToDouble(equation[0]);

            i = 0;
            // This pass works the same way for + and -, left to right. For example,
            // ["8","-","2","+","1"] becomes ["6","+","1"] and then ["7"].
            while (i < equation.Count)
            {
                if (equation[i] == "+" || equation[i] == "-")
                {
                    if (equation[i] == "+")
                    {
                        equation[i] = Convert.ToString(Convert.ToDouble(equation[i - 1]) + Convert.ToDouble(equation[i + 1]));
                    }
                    else equation[i] = Convert.ToString(Convert.ToDouble(equation[i - 1]) - Convert.ToDouble(equation[i + 1]));

                    equation.RemoveAt(i + 1);
                    equation.RemoveAt(i - 1);
                    i = 0;
                    continue;
                }
                i++;
            }

            // If more than one token remains after both passes, the result is 0.
            if (equation.Count == 1) return Convert.ToDouble(equation[0]);
            else return 0;
        }
    }
}
