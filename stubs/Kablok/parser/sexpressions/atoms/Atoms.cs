// A replacement, written for this project, for the Kablok runtime's atoms.
using System;
using System.Globalization;
using System.Text;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.parser.sexpressions.atoms
{
    public abstract class Atom : Sexp
    {
        /// <summary>Makes the atom that a piece of text stands for: a string when asked for one, else
        /// a number when the text is one, else a symbol.</summary>
        public static Atom createFrom(string text, bool isString, bool unquoted, params object[] tag)
        {
            if (isString) return new StringAtom(text);
            long l;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return new IntegerAtom(l);
            double d;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return new FloatAtom(d);
            return SymbolTable.getSymbol(text);
        }
    }

    /// <summary>A symbol; SymbolTable.getSymbol keeps one per name, so symbols compare by reference.</summary>
    /// <summary>The kinds of symbol that compiled code casts a symbol to; every symbol is each.</summary>
    public abstract class KSymbol : Variable { protected KSymbol(string name) : base(name) { } }
    public abstract class Functor : KSymbol { protected Functor(string name) : base(name) { } }
    public abstract class BindingVariable : Functor { protected BindingVariable(string name) : base(name) { } }
    public abstract class Pattern : BindingVariable { protected Pattern(string name) : base(name) { } }

    public class SymbolAtom : Pattern, Zenletia.Kablok.Runtime.utils.Symbol
    {
        public SymbolAtom(string name) : base(name) { }
        public override bool equalp(Sexp other) { return ReferenceEquals(this, other) || (other is Variable && !(other is SymbolAtom) && ((Variable)other).name == name); }
        public override SymbolAtom symbol() { return this; }

        /// <summary>The symbol's name.</summary>
        public static explicit operator string(SymbolAtom s) { return s == null ? null : s.name; }
    }

    public class StringAtom : Atom
    {
        private readonly string value;
        public StringAtom(string value) { this.value = value ?? ""; }
        /// <summary>The flag says the text is already in its final form; either way it is kept as given.</summary>
        public StringAtom(string value, bool literal) : this(value) { }
        public string toUnquotedString() { return value; }
        public Compound toCharList()
        {
            Compound r = Compound.nil;
            for (int i = value.Length - 1; i >= 0; i--) r = new Compound(new CharacterAtom(value[i]), r);
            return r;
        }
        /// <summary>Text compared without regard to case, as equalp compares strings: the listeners table
        /// (the AWT table-events module) keys each listener method capitalised (TextValueChanged) and
        /// is asked with the method's name (textValueChanged); so are some keys of the AWT special maps.</summary>
        public override bool equalp(Sexp other) { return other is StringAtom && string.Equals(((StringAtom)other).value, value, System.StringComparison.OrdinalIgnoreCase); }
        public override int GetHashCode() { return System.StringComparer.OrdinalIgnoreCase.GetHashCode(value); }
        public override string ToString() { return Printer.Quote(value); }
    }

    public class IntegerAtom : Atom
    {
        public readonly long value;
        public IntegerAtom(int value) { this.value = value; }
        public IntegerAtom(long value) { this.value = value; }
        public override bool equalp(Sexp other)
        {
            if (other is IntegerAtom) return ((IntegerAtom)other).value == value;
            if (other is CharacterAtom) return ((CharacterAtom)other).value == value;
            return other is FloatAtom && ((FloatAtom)other).value == value;
        }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
    }

    public class FloatAtom : Atom
    {
        public readonly double value;
        public FloatAtom(double value) { this.value = value; }
        public override bool equalp(Sexp other)
        {
            if (other is FloatAtom) return ((FloatAtom)other).value == value;
            return other is IntegerAtom && ((IntegerAtom)other).value == value;
        }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString()
        {
            string s = value.ToString("R", CultureInfo.InvariantCulture);
            return s.IndexOfAny(new[] { '.', 'E', 'N', 'I' }) < 0 ? s + ".0" : s;
        }
    }

    public class CharacterAtom : Atom
    {
        public readonly char value;
        public CharacterAtom(char value) { this.value = value; }
        /// <summary>A character also equals its code, as the rules compare a string's characters with numbers.</summary>
        public override bool equalp(Sexp other)
        {
            if (other is CharacterAtom) return ((CharacterAtom)other).value == value;
            return other is IntegerAtom && ((IntegerAtom)other).value == value;
        }
        public override int GetHashCode() { return ((long)value).GetHashCode(); }
        public override string ToString() { return Printer.Character(value); }
    }

    /// <summary>A quoted expression: it evaluates to the expression itself and prints with a quote.</summary>
    public class QuotedAtom : Atom
    {
        public readonly Sexp quoted;
        public QuotedAtom(Sexp quoted) { this.quoted = quoted; }
        public override Sexp getExpression() { return quoted; }
        public override bool equalp(Sexp other) { return other is QuotedAtom && quoted.equalp(((QuotedAtom)other).quoted); }
        public override int GetHashCode() { return quoted.GetHashCode(); }
        public override string ToString() { return "'" + quoted; }
    }

    /// <summary>A run of a list's elements: from start up to, not including, end.</summary>
    public class SegmentAtom : Atom
    {
        private Compound start;
        private Compound end;

        public SegmentAtom(Compound start, Compound end)
        {
            this.start = start ?? Compound.nil;
            this.end = end ?? Compound.nil;
        }

        public Compound getStart() { return start; }
        public Compound getEnd() { return end; }
        /// <summary>Moves the end in place, so every holder of this segment sees the new run.</summary>
        public void setEnd(Compound end) { this.end = end ?? Compound.nil; }
        public bool isEmpty() { return start == end || start == Compound.nil; }

        public override Compound segmentValue()
        {
            if (isEmpty()) return Compound.nil;
            return new Compound(start.car, new SegmentAtom(start.cdr, end).segmentValue());
        }

        public override bool equalp(Sexp other)
        {
            if (other is SegmentAtom) return segmentValue().equalp(other.segmentValue());
            return false;
        }

        public override int GetHashCode() { return segmentValue().GetHashCode(); }

        public override string ToString()
        {
            string inner = segmentValue().ToString();
            return "[" + inner.Substring(1, inner.Length - 2) + "]";
        }
    }

    /// <summary>A .NET object carried as a value.</summary>
    public class NativeTypedExpression : Atom
    {
        private readonly object instance;
        public NativeTypedExpression(object instance) { this.instance = instance; }
        public object getNativeInstance() { return instance; }
        public override bool typedExpressionp() { return true; }
        public override bool equalp(Sexp other) { return other is NativeTypedExpression && Equals(((NativeTypedExpression)other).instance, instance); }
        public override int GetHashCode() { return instance == null ? 0 : instance.GetHashCode(); }
        public override string ToString() { return "#<native " + instance + ">"; }
    }

    /// <summary>A truth value: #t or #f.</summary>
    public sealed class BooleanAtom : Atom
    {
        public readonly bool value;
        internal BooleanAtom(bool value) { this.value = value; }
        public override bool equalp(Sexp other) { return ReferenceEquals(this, other); }
        public override string ToString() { return value ? "#t" : "#f"; }
    }

    internal static class Printer
    {
        public static string Quote(string s)
        {
            StringBuilder sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\r': sb.Append("\\r"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.Append('"').ToString();
        }

        public static string Character(char c)
        {
            switch (c)
            {
                case ' ': return "#\\space";
                case '\n': return "#\\newline";
                case '\t': return "#\\tab";
                case '\r': return "#\\return";
                default: return "#\\" + c;
            }
        }
    }
}
