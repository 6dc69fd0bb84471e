/*
 * Reads two decimal numbers, one per line, from an input file, adds them as digit strings so their
 * size is not limited by a numeric type, and writes the sum to an output file. Main checks that
 * there are exactly two lines, each 1 to 5000 characters long, before calling CalculateSum, and
 * otherwise prints a message. It then waits for Enter before exiting.
 */
using System;
using System.IO;

namespace SumGenerator
{
    class SumGenerator
    {
        static void Main()
        {
            Console.WriteLine("Processing......");

            string[] lines = File.ReadAllLines("Input/InputFile.txt");

            if (lines.Length == 2)
            {
                string firstNumber = lines[0];
                string secondNumber = lines[1];

                // Both lengths must lie in 1..5000 inclusive, so the empty-string case never
                // reaches CalculateSum.
                if (firstNumber.Length > 0 && firstNumber.Length < 5001 && secondNumber.Length > 0 && secondNumber.Length < 5001)
                {
                    File.WriteAllText("Output/OutputFile.txt", CalculateSum(firstNumber, secondNumber));
                    Console.WriteLine("Output generated to file bin\\Debug\\Output\\OutputFile.txt.");
                }
                else
                {
                    Console.WriteLine("Numbers' length must be between 1 and 5000.");
                }
            }
            else
            {
                Console.WriteLine("Two Numbers are required for the Calculation.");
            }
            Console.ReadLine();
        }

        static string CalculateSum(string a_sFirstNumber, string a_sSecondNumber)
        {
            string sResult = "";
            int nCarry = 0;
            int nFirstStringLength, nSecondStringLength, nDifferenceInLenght;
            char[] charResult;

            //Exchanging both string
            if (a_sFirstNumber.Length > a_sSecondNumber.Length)
            {
                // Putting the shorter number first keeps nDifferenceInLenght non-negative, so the
                // second loop only reads the extra high digits of the longer one.
                string sTemp = a_sFirstNumber;
                a_sFirstNumber = a_sSecondNumber;
                a_sSecondNumber = sTemp;
            }

            nFirstStringLength= a_sFirstNumber.Length;
            nSecondStringLength = a_sSecondNumber.Length;
            nDifferenceInLenght = nSecondStringLength - nFirstStringLength;

            for (int nIndex = nFirstStringLength - 1; nIndex >= 0; nIndex--)
            {
                // Subtracting 48, the code of '0', turns a character into its digit; the offset
                // lines up the ones places. Example "7"+"95": 7+5=12, giving digit 2 and carry 1.
                int nPartialResult = ((a_sFirstNumber[nIndex] - 48) + (a_sSecondNumber[nIndex + nDifferenceInLenght] - 48) + nCarry);
                sResult = sResult + ((char)((nPartialResult % 10) + 48)).ToString();
                nCarry = nPartialResult / 10;
            }

            // Continuing the example, 9+1=10 gives digit 0 and carry 1.
            for (int nIndex = nDifferenceInLenght - 1; nIndex >= 0; nIndex--)
            {
                int nPartialResult = ((a_sSecondNumber[nIndex] - 48) + nCarry);
                sResult = sResult + ((char)((nPartialResult % 10) + 48)).ToString();
                nCarry = nPartialResult / 10;
            }
            // The leftover carry adds one more digit, making "201".
            if (nCarry > 0)
            {
                sResult = sResult + ((char)(nCarry + 48)).ToString();
            }

            // Digits were appended least significant first, so reversing "201" gives "102".
            charResult = sResult.ToCharArray();
            Array.Reverse(charResult);
            return new string(charResult);

        }
    }
}
