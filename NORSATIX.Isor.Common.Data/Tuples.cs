/*
 * Small serializable, mutable holders for two, three or four values. They are used in place of
 * framework tuples where members must be settable.
 */
using System;

namespace NORSATIX.Isor.Common.Data
{
    [Serializable]
    public class Pair<T1, T2>
    {
        public T1 First { get; set; }
        public T2 Second { get; set; }

        /// <summary>
        /// Leaves both members at their default values, for example null for references and 0 for
        /// numbers.
        /// </summary>
        public Pair() { }

        public Pair(T1 first, T2 second)
        {
            this.First = first;
            this.Second = second;
        }
    }

    [Serializable]
    public class Triple<T1, T2, T3>
    {
        public T1 First { get; set; }
        public T2 Second { get; set; }
        public T3 Third { get; set; }

        /// <summary>
        /// All three members start at their default values.
        /// </summary>
        public Triple() { }

        public Triple(T1 first, T2 second, T3 third)
        {
            this.First = first;
            this.Second = second;
            this.Third = third;
        }
    }

    [Serializable]
    public class Quadruple<T1, T2, T3, T4>
    {
        public T1 First { get; set; }
        public T2 Second { get; set; }
        public T3 Third { get; set; }
        public T4 Fourth { get; set; }

        /// <summary>
        /// All four members start at their default values.
        /// </summary>
        public Quadruple() { }

        public Quadruple(T1 first, T2 second, T3 third, T4 fourth)
        {
            this.First = first;
            this.Second = second;
            this.Third = third;
            this.Fourth = fourth;
        }
    }
}
