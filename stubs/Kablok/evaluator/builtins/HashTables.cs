// A replacement, written for this project, for the Kablok runtime's hash tables. Keys are
// compared as equal? compares them; an entry is the pair (key value).
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Kablok.Runtime.evaluator
{
    /// <summary>A hash table value; it keeps its entries in the order the keys were first put.</summary>
    public class HashTableAtom : Atom
    {
        private readonly Dictionary<Sexp, int> positions = new Dictionary<Sexp, int>(new KeyComparer());
        private readonly List<KeyValuePair<Sexp, Sexp>> entries = new List<KeyValuePair<Sexp, Sexp>>();

        /// <summary>The value under the key, or null when there is none.</summary>
        public Sexp get(Sexp key)
        {
            lock (entries)
            {
                int i;
                return positions.TryGetValue(key, out i) ? entries[i].Value : null;
            }
        }

        public void put(Sexp key, Sexp value)
        {
            lock (entries)
            {
                int i;
                if (positions.TryGetValue(key, out i)) entries[i] = new KeyValuePair<Sexp, Sexp>(entries[i].Key, value);
                else { positions[key] = entries.Count; entries.Add(new KeyValuePair<Sexp, Sexp>(key, value)); }
            }
        }

        public List<KeyValuePair<Sexp, Sexp>> getEntries() { lock (entries) return new List<KeyValuePair<Sexp, Sexp>>(entries); }

        public override string ToString() { return "#<hash-table " + entries.Count + ">"; }

        private sealed class KeyComparer : IEqualityComparer<Sexp>
        {
            public bool Equals(Sexp x, Sexp y) { return x == null ? y == null : x.equalp(y); }
            public int GetHashCode(Sexp x)
            {
                if (x is FloatAtom && System.Math.Floor(((FloatAtom)x).value) == ((FloatAtom)x).value) return ((long)((FloatAtom)x).value).GetHashCode();
                return x == null ? 0 : x.GetHashCode();
            }
        }
    }

    public static partial class Builtins
    {
        static void defineHashTables()
        {
            // A new table; entries given as arguments, each a pair (key value) as list* makes
            // them, are put in it.
            lib("makehash", (a, g) => newTable(a));
            lib("hash-table", (a, g) => newTable(a));
            lib("hash-table-equal", (a, g) => newTable(a));
            // (gethash key table): the value under the key, or () when there is none.
            lib2("gethash", (key, t) => hashTable(t).get(key) ?? Compound.nil);
            // (puthash key table value): puts the value under the key and gives it back.
            lib("puthash", (a, g) => { Sexp v = arg(a, 2) ?? Compound.nil; hashTable(arg(a, 1)).put(a.car, v); return v; });
            // The entries as a segment of pairs (key value).
            lib1("hashtable->segment", t =>
            {
                List<Sexp> r = new List<Sexp>();
                foreach (var e in hashTable(t).getEntries()) r.Add(new Compound(e.Key, new Compound(e.Value, Compound.nil)));
                return segment(list(r));
            });
        }

        static HashTableAtom hashTable(Sexp t)
        {
            HashTableAtom h = t as HashTableAtom;
            if (h == null) throw new SystemRuntimeException("Not a hash table: " + (t == null ? "null" : t.ToString()));
            return h;
        }

        static HashTableAtom newTable(Compound entries)
        {
            HashTableAtom h = new HashTableAtom();
            foreach (Sexp e in each(entries))
            {
                Compound pair = items(e);
                if (pair == Compound.nil) throw new SystemRuntimeException("Not a hash table entry: " + e);
                h.put(pair.car, pair.cdr.cdr == Compound.nil ? pair.cdr.car ?? Compound.nil : pair.cdr);
            }
            return h;
        }
    }
}
