// A replacement, written for this project, for the Kablok runtime's lists (cons cells).
using System.Text;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.compounds
{
    /// <summary>A list as an expression: its content with the items of any segment in it spliced in.</summary>
    public abstract class ListAtom : Sexp
    {
        public abstract Compound getExpandedListContent();
    }

    public class Compound : ListAtom
    {
        /// <summary>The empty list; compared by reference.</summary>
        public static readonly Compound nil = new Compound();
        /// <summary>Prepends one element to a list.</summary>
        public static readonly LOACons consFunc = new LOACons();
        /// <summary>Splices a whole list (or segment) in front of a list.</summary>
        public static readonly LOAppend appendFunc = new LOAppend();

        private Compound() { car = null; cdr = this; }

        public Compound(Sexp car, Compound cdr)
        {
            this.car = car;
            this.cdr = cdr ?? nil;
        }

        public Sexp getCar() { return car; }

        public bool isNil() { return this == nil; }

        public int Length()
        {
            int n = 0;
            for (Compound c = this; c != nil && c != null; c = c.cdr) n++;
            return n;
        }

        public Compound reverse()
        {
            Compound r = nil;
            for (Compound c = this; c != nil; c = c.cdr) r = new Compound(c.car, r);
            return r;
        }

        /// <summary>A list whose last element is a segment is turned into a list with the segment's
        /// elements spliced in its place.</summary>
        public Sexp withEndingAtomToKons()
        {
            if (this == nil) return this;
            if (cdr == nil && car is SegmentAtom) return ((SegmentAtom)car).segmentValue();
            return new Compound(car, (Compound)cdr.withEndingAtomToKons());
        }

        public override Compound getExpandedListContent()
        {
            if (this == nil) return this;
            Compound rest = cdr.getExpandedListContent();
            if (car is SegmentAtom) return append(car.segmentValue(), rest);
            return new Compound(car, rest);
        }

        public static Compound append(Compound a, Compound b)
        {
            if (a == nil) return b;
            return new Compound(a.car, append(a.cdr, b));
        }

        public override bool equalp(Sexp other)
        {
            if (ReferenceEquals(this, other)) return true;
            Compound o = other as Compound;
            if (o == null || this == nil || o == nil) return false;
            Compound a = this;
            while (a != nil && o != nil)
            {
                if (a.car == null ? o.car != null : !a.car.equalp(o.car)) return false;
                a = a.cdr; o = o.cdr;
            }
            return a == nil && o == nil;
        }

        public override Compound segmentValue() { return this; }

        public override int GetHashCode()
        {
            int h = 17;
            for (Compound c = this; c != nil; c = c.cdr) h = h * 31 + (c.car == null ? 0 : c.car.GetHashCode());
            return h;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("(");
            for (Compound c = this; c != nil; c = c.cdr)
            {
                if (c != this) sb.Append(' ');
                sb.Append(c.car == null ? "null" : c.car.ToString());
            }
            return sb.Append(')').ToString();
        }

        /// <summary>The function of consFunc.</summary>
        public sealed class LOACons : ConsFunction { }

        /// <summary>The function of appendFunc: a segment or a list is spliced in; a node (a list
        /// headed by a tag, as (%implements ...), which the class rules append where an empty
        /// segment stands for none) and any other value are one element.</summary>
        public sealed class LOAppend : InternalFunction
        {
            public override Flowable combine(Sexp x, Sexp y)
            {
                Compound rest = y as Compound ?? nil;
                x = Zenletia.Kablok.Runtime.evaluator.environments.TagClauses.Element(x);
                if (x == nil || x == null) return rest;
                if (x is Compound && ((Compound)x).car is SymbolAtom && Zenletia.Kablok.Runtime.evaluator.environments.Environment.isTag((SymbolAtom)((Compound)x).car)) return new Compound(x, rest);
                if (x is Compound || x is SegmentAtom) return append(x.segmentValue(), rest);
                return new Compound(x, rest);
            }
        }
    }

    /// <summary>Prepends one element to a list: the kind of Compound.consFunc.</summary>
    public class ConsFunction : InternalFunction
    {
        public override Flowable combine(Sexp x, Sexp y) { return new Compound(Zenletia.Kablok.Runtime.evaluator.environments.TagClauses.Element(x), y as Compound ?? Compound.nil); }
    }
}
