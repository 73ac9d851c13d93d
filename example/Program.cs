/*
 * Parses each argument as hexadecimal and copies the int into `a` through `FixedIntA` and into `q`
 * through `QString`. It prints both copies, releases `q`, and prints the status that `CloseKey`
 * returns for the value used as a key handle.
 */
using System;
using System.Globalization;

unsafe class Program
{
    static void Main(string[] args)
    {
        foreach (var arg in args)
        {
            int value = int.Parse(arg, NumberStyles.HexNumber), a, q;
            FixedIntA.CopyFrom((FixedIntA*)&a, (FixedIntA*)&value);
            QString.CopyFrom((QString*)&q, (QString*)&value);
            Console.WriteLine("{0:x} {1:x}", a, q);
            // The tests expect `Release` to zero the int, so the next line prints 0.
            QString.Release((QString*)&q);
            Console.WriteLine(q);
            Console.WriteLine(new RegeditOperate().CloseKey((HKEY__*)value));
        }
    }
}
