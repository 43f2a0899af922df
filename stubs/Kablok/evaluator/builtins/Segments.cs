// A replacement, written for this project, for the Kablok runtime's built-in functions on lists
// and segments. Each takes a list or a segment (a run of a list) where the rules pass either; the
// ones named segment-... give a segment back, and the filters (segment-minus,
// segment-intersection) give back the kind they were given.
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public static partial class Builtins
    {
        static void defineSegments()
        {
            // (list* a ... tail): the items before the tail in front of it; a tail that is not a
            // list or segment becomes the last item.
            lib("list*", (a, g) => listStar(a));
            lib1("empty-segment?", x => Globals.of(x == Compound.nil || x is SegmentAtom && ((SegmentAtom)x).isEmpty()));
            lib1("segment?", x => Globals.of(x is SegmentAtom));
            lib1("segment-first", x => first(x));
            lib1("segment-rest", x => rest(x));
            lib1("segment-length", x => new IntegerAtom(items(x).Length()));
            // (segment-includes? x s): whether an item of s is equal to x.
            lib2("segment-includes?", (x, s) => Globals.of(member(x, items(s))));
            // Items that are segments are replaced by their own items, at every depth.
            lib1("segment-flatten", x => segment(list(flatten(items(x), new List<Sexp>()))));
            // (segment-minus s t): the items of s that are not in t.
            lib2("segment-minus", (s, t) => { Compound u = items(t); return like(s, filter(items(s), e => !member(e, u))); });
            // (segment-intersection s t): the items of s that are also in t, in the order of s.
            lib2("segment-intersection", (s, t) => { Compound u = items(t); return like(s, filter(items(s), e => member(e, u))); });
            lib("append-segment", (a, g) => segment(appendAll(a)));
            lib2("cons-segment", (x, s) => segment(new Compound(x, items(s))));
            // (segment-ref n s): the item at index n, counted from 0.
            lib2("segment-ref", (n, s) => { Compound l = drop(items(s), index(n)); return l == Compound.nil ? Compound.nil : l.car; });
            // (segment-nth-first n s): the first n items; (segment-nth-rest n s): the items after them.
            lib2("segment-nth-first", (n, s) => segment(take(items(s), index(n))));
            lib2("segment-nth-rest", (n, s) => segment(drop(items(s), index(n))));
            lib1("segment-reverse", x => segment(items(x).reverse()));
            // (segment-sort s less?): the items in the order of the function less?, equal items
            // keeping their order; without a function, in the order of <.
            lib("segment-sort", (a, g) => segment(sort(items(a.car), arg(a, 1), g)));
            // The items without repeats; the first of equal items stays.
            lib1("segment-unique", x => { Compound l = items(x); return segment(filter(l, (e, i) => indexOf(e, l) == i)); });
            // (map-segment f s1 s2 ...): f applied to the items at the same place in each segment,
            // up to the shortest; each call's first solution is the item of the result.
            lib("map-segment", (a, g) => mapSegment(a.car, a.cdr, g));
        }

        static Sexp listStar(Compound a)
        {
            if (a == Compound.nil) return Compound.nil;
            List<Sexp> heads = new List<Sexp>();
            Compound c = a;
            for (; c.cdr != Compound.nil; c = c.cdr) heads.Add(c.car);
            Sexp last = c.car;
            if (heads.Count == 0) return last;
            Compound r = last is Compound || last is SegmentAtom ? items(last) : new Compound(last, Compound.nil);
            for (int i = heads.Count - 1; i >= 0; i--) r = new Compound(heads[i], r);
            return r;
        }

        static Sexp first(Sexp x)
        {
            SegmentAtom s = x as SegmentAtom;
            if (s != null) return s.isEmpty() ? Compound.nil : s.getStart().car;
            Compound l = items(x);
            return l == Compound.nil ? Compound.nil : l.car;
        }

        /// <summary>The items after the first, as a segment over the same cells.</summary>
        static Sexp rest(Sexp x)
        {
            SegmentAtom s = x as SegmentAtom;
            if (s != null) return s.isEmpty() ? new SegmentAtom(Compound.nil, Compound.nil) : new SegmentAtom(s.getStart().cdr, s.getEnd());
            Compound l = items(x);
            return new SegmentAtom(l == Compound.nil ? l : l.cdr, Compound.nil);
        }

        static bool same(Sexp x, Sexp y) { return x == null ? y == null : x.equalp(y); }

        static int indexOf(Sexp x, Compound l)
        {
            int i = 0;
            for (; l != Compound.nil; l = l.cdr, i++) if (same(x, l.car)) return i;
            return -1;
        }

        static bool member(Sexp x, Compound l) { return indexOf(x, l) >= 0; }

        /// <summary>A list when the model was a list, else a segment.</summary>
        static Sexp like(Sexp model, Compound l) { return model is Compound ? (Sexp)l : segment(l); }

        static Compound filter(Compound l, System.Func<Sexp, bool> keep) { return filter(l, (e, i) => keep(e)); }

        static Compound filter(Compound l, System.Func<Sexp, int, bool> keep)
        {
            List<Sexp> r = new List<Sexp>();
            int i = 0;
            foreach (Sexp e in each(l)) if (keep(e, i++)) r.Add(e);
            return list(r);
        }

        static List<Sexp> flatten(Compound l, List<Sexp> into)
        {
            foreach (Sexp e in each(l))
                if (e is SegmentAtom) flatten(e.segmentValue(), into);
                else into.Add(e);
            return into;
        }

        static Compound appendAll(Compound args)
        {
            List<Sexp> r = new List<Sexp>();
            foreach (Sexp s in each(args)) r.AddRange(each(items(s)));
            return list(r);
        }

        static int index(Sexp n)
        {
            return (int)integer(n);
        }

        static Compound take(Compound l, int n)
        {
            List<Sexp> r = new List<Sexp>();
            for (; n > 0 && l != Compound.nil; n--, l = l.cdr) r.Add(l.car);
            return list(r);
        }

        static Compound drop(Compound l, int n)
        {
            for (; n > 0 && l != Compound.nil; n--) l = l.cdr;
            return l;
        }

        static Compound sort(Compound l, Sexp less, Globals g)
        {
            List<Sexp> xs = new List<Sexp>(each(l));
            System.Func<Sexp, Sexp, bool> before = less == null
                ? (System.Func<Sexp, Sexp, bool>)((x, y) => compare(x, y) < 0)
                : (x, y) => truthy(less.apply(new Compound(x, new Compound(y, Compound.nil)), null, g));
            // A merge sort: stable, and it asks less? only about items of the list.
            Sexp[] a = xs.ToArray(), tmp = new Sexp[a.Length];
            for (int width = 1; width < a.Length; width *= 2)
            {
                for (int lo = 0; lo < a.Length; lo += 2 * width)
                {
                    int mid = System.Math.Min(lo + width, a.Length), hi = System.Math.Min(lo + 2 * width, a.Length);
                    int i = lo, j = mid, k = lo;
                    while (i < mid && j < hi) tmp[k++] = before(a[j], a[i]) ? a[j++] : a[i++];
                    while (i < mid) tmp[k++] = a[i++];
                    while (j < hi) tmp[k++] = a[j++];
                }
                Sexp[] t = a; a = tmp; tmp = t;
            }
            return list(a);
        }

        static Flowable mapSegment(Sexp f, Compound segments, Globals g)
        {
            List<Compound> lists = new List<Compound>();
            foreach (Sexp s in each(segments)) lists.Add(items(s));
            List<Sexp> results = new List<Sexp>();
            bool missing = false;
            while (lists.Count > 0 && lists.TrueForAll(l => l != Compound.nil))
            {
                List<Sexp> args = new List<Sexp>();
                for (int i = 0; i < lists.Count; i++) { args.Add(lists[i].car); lists[i] = lists[i].cdr; }
                Flowable r = KStream.Force(f.apply(list(args), null, g));
                if (r == KStream.theEmptyStream) missing = true;
                else results.Add(r.getHead());
            }
            return missing ? KStream.theEmptyStream : segment(list(results));
        }
    }
}
