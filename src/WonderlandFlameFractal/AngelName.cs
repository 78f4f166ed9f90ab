/*
 * Exposes two fixed strings as static properties, each returned only after a length check on its
 * literal.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace WonderlandFlameFractal
{
    class AngelName
    {
        public static string Name
        {
            get
            {
                return MyAngelName();
            }
        }

        public static string ProgrammerName
        {
            get
            {
                return MyName();
            }
        }

        /// <summary>
        /// Returns the literal only when it has exactly 10 characters; any other length throws
        /// SystemException.
        /// </summary>
        private static string MyAngelName()
        {
            string s = "Wonderland";
            if (s.Length != 10)
            {
                throw new System.SystemException();
            }
            else
            {
                return s;
            }
        }

        /// <summary>
        /// Same pattern as MyAngelName, with an expected length of 14.
        /// </summary>
        private static string MyName()
        {
            string s = "Jane Developer";
            if (s.Length != 14)
            {
                throw new System.SystemException();
            }
            else
            {
                return s;
            }
        }
    }
}
