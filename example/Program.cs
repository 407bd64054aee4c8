/*
 * Prints getPasswordString's result for the first two command-line arguments; fewer than two
 * throws IndexOutOfRangeException.
 */
using System;

namespace KMWSDL.PasswordEncrypt
{
  class Program
  {
    static void Main(string[] args)
    {
      Console.WriteLine(new PasswordEncrypt().getPasswordString(args[0], args[1]));
    }
  }
}
