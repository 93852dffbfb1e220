/*
 * Holds two values of possibly different types as a mutable pair; the parameterless constructor
 * fills both with their type's default, such as 0 or null.
 */
namespace LorsaZo.Entwicklung.Core
{
    /// <summary>
    /// Ist ein Container für ein 2-Tupel für eine Struktur.
    /// </summary>
    class Pair<T, U>
    {
        private T pFirst;
        private U pSecond;

        internal Pair()
        {
            pFirst = default(T);
            pSecond = default(U);
        }

        internal Pair(T First, U Second)
        {
            pFirst = First;
            pSecond = Second;
        }
        
        internal T First
        {
            get { return pFirst; }
            set { pFirst = value; }
        }

        internal U Second
        {
            get { return pSecond; }
            set { pSecond = value; }
        }


    }
}
