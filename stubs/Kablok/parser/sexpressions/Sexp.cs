// A replacement, written for this project, for the Kablok runtime's expressions: every expression
// is a pair cell (lists use car and cdr) and a one-element stream of itself.
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.parser.sexpressions
{
    public abstract class Sexp : InputPair
    {
        public override Sexp getHead() { return this; }
        public override Flowable getTail() { return theEmptyStream; }
        public override bool isSingletonStream() { return true; }

        /// <summary>Structural equality.</summary>
        public override bool equalp(Sexp other) { return ReferenceEquals(this, other); }

        public virtual bool typedExpressionp() { return false; }
        public virtual Sexp getExpression() { return this; }
        public virtual bool symbolicP() { return false; }

        /// <summary>The elements of a segment as a fresh list; any other expression stands for itself.</summary>
        public virtual Compound segmentValue() { return this as Compound ?? new Compound(this, Compound.nil); }

        public virtual Sexp Convert() { return this; }

        public virtual Flowable firstValue() { return this; }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    /// <summary>A symbol that stands for a pattern variable.</summary>
    public class Variable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
    {
        public Variable(string name) : base(name) { }
        public override bool equalp(Sexp other) { return other is atoms.SymbolAtom && ((atoms.SymbolAtom)other).name == name; }
    }

    /// <summary>A value that can be applied to arguments.</summary>
    public abstract class Applicator : Sexp { }
}
