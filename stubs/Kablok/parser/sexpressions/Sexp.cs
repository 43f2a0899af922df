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

        /// <summary>This expression as the type the caller names.</summary>
        public TTo Convert<TFrom, TTo>() { return (TTo)(object)this; }

        public virtual Sexp firstValue() { return this; }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    /// <summary>A named variable. Every symbol is one; a variable made by name stands for the
    /// symbol of that name wherever a binding is made or read.</summary>
    public class Variable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom
    {
        public readonly string name;
        public Variable(string name) { this.name = name; }
        public override bool symbolicP() { return true; }
        public override bool equalp(Sexp other) { return other is Variable && ((Variable)other).name == name; }
        public override int GetHashCode() { return name.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>The symbol under which a binding of this variable is kept.</summary>
        public virtual atoms.SymbolAtom symbol() { return SymbolTable.getSymbol(name); }
    }

    /// <summary>A value that can be applied to arguments.</summary>
    public abstract class Applicator : Sexp { }
}
