/*
 * A named countdown with a name in two languages and an expiration time, ordered by expiration so
 * a sorted list of them runs earliest first.
 */
using System;

namespace LandeLio
{
    public class Timer : IComparable
    {
        public string NameLang1;
        public string NameLang2;
        public DateTime Expiration;

        public Timer(string nameLang1, string nameLang2, DateTime expiration)
        {
            this.NameLang1 = nameLang1;
            this.NameLang2 = nameLang2;
            this.Expiration = expiration;
        }

        public int CompareTo(object obj)
        {
            // A null argument sorts this timer after it; an argument that is not a Timer makes the
            // cast throw.
            Timer t = (Timer)obj;
            if (t == null)
                return 1;
            else
                return this.Expiration.CompareTo(t.Expiration);
        }
    }
}
