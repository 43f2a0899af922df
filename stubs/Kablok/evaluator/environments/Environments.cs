// A replacement, written for this project, for the Kablok runtime's environments: frames of
// bindings made by matches (functional: adding a binding gives a new frame and keeps the old one
// for backtracking), and environments that stack frames and hold definitions. A name defined more
// than once keeps every definition, the newest first, as the clauses of one function.
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.evaluator.environments
{
    /// <summary>A name and its value; as an expression, a binding stands for its first value.</summary>
    public class Binding : Sexp
    {
        public readonly SymbolAtom name;
        public Flowable value;

        public Binding(SymbolAtom name, Flowable value) { this.name = name; this.value = value ?? Compound.nil; }
        public Binding(Sexp name, Flowable value) : this(((Variable)name).symbol(), value) { }
        public Binding(Zenletia.Kablok.Runtime.utils.Symbol name, Flowable value) : this((SymbolAtom)name, value) { }
        public Binding(Flowable name, Flowable value) : this(name.getHead(), value) { }

        public override Sexp firstValue() { return value.getHead(); }

        public override string ToString() { return "(" + name + " " + value.getHead() + ")"; }
    }

    public interface Frame : Flowable
    {
        Frame addBinding(Binding b);
        Binding getBinding(SymbolAtom name);
        Binding getBinding(Sexp name);
        Flowable getValue(SymbolAtom name);
    }

    /// <summary>A frame as a chain of bindings; PairFrame.nil is the empty frame every match starts from.
    /// It is a Compound, as the rules cast a match's solution to one before they adjoin its head
    /// (the method module's RuleClosure3.RunRuleAndExpandTemplate, JLCA/StreamClosures' QueryClosure); it is equal to itself only.</summary>
    public class PairFrame : Compound, Frame
    {
        public static readonly PairFrame nil = new PairFrame(null, null);

        private readonly Binding binding;
        private readonly PairFrame next;

        private PairFrame(Binding binding, PairFrame next) : base(null, null) { this.binding = binding; this.next = next; }

        public override bool equalp(Sexp other) { return ReferenceEquals(this, other); }

        public Frame addBinding(Binding b) { return new PairFrame(b, this); }

        public Binding getBinding(SymbolAtom name)
        {
            for (PairFrame f = this; f != nil; f = f.next)
                if (f.binding.name == name) return f.binding;
            return null;
        }

        public Binding getBinding(Sexp name) { return getBinding(((Variable)name).symbol()); }

        public Flowable getValue(SymbolAtom name)
        {
            Binding b = getBinding(name);
            return b == null ? null : b.value;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            for (PairFrame f = this; f != nil; f = f.next) parts.Add("(" + f.binding.name + " " + f.binding.value.getHead() + ")");
            return "#<frame " + string.Join(" ", parts) + ">";
        }
    }

    public class Environment : Sexp
    {
        private readonly Environment parent;
        private readonly Frame frame;
        private Dictionary<SymbolAtom, List<Flowable>> definitions;
        private HashSet<SymbolAtom> types;

        public Environment() : this(null, null) { }
        public Environment(Environment parent) : this(parent, null) { }

        private Environment(Environment parent, Frame frame)
        {
            this.parent = parent;
            this.frame = frame;
        }

        /// <summary>A child environment whose variables are the bindings of the frame.</summary>
        public Environment adjoin(Frame f) { return new Environment(this, f); }

        public Environment adjoin(Flowable f)
        {
            if (f is Environment) return (Environment)f;
            if (f is Frame) return adjoin((Frame)f);
            Sexp head = f == null ? null : f.getHead();
            if (head is Frame) return adjoin((Frame)head);
            return new Environment(this, null);
        }

        /// <summary>A tag of the parse trees ($class-decl, %if, ...): the rules build nodes by
        /// applying it and match them by it. It stands for itself, after the clauses that rewrite
        /// its nodes (one value: TagClauses), so a node that no clause rewrites is built as it is.</summary>
        public static bool isTag(SymbolAtom name)
        {
            return name != null && name.name.Length > 1 && (name.name[0] == '$' || name.name[0] == '%');
        }

        /// <summary>A support or log entry (supp-…, logm-…): the maps hand it to add-support and the
        /// log functions, whose last clause takes any value, and the front end's support manager and
        /// migration log resolve it; one that no module defines stands for itself, as a tag does.</summary>
        public static bool isEntry(SymbolAtom name)
        {
            return name != null && (name.name.StartsWith("supp-") || name.name.StartsWith("logm-"));
        }

        /// <summary>Every value of the variable, newest definition first.</summary>
        public Flowable lookupVariable(SymbolAtom name)
        {
            Flowable v = find(name);
            if (isTag(name)) return new TagClauses(name, v ?? KStream.theEmptyStream);
            if (v == null && isEntry(name)) return name;
            if (v == null) throw new UndefinedVariableException(name == null ? "null" : name.name);
            return v;
        }

        public Flowable lookupVariable(Zenletia.Kablok.Runtime.utils.Symbol name) { return lookupVariable((SymbolAtom)name); }

        public Flowable lookupVariable(Flowable name) { return lookupVariable(name.getHead()); }

        public Flowable lookupVariable(string name) { return lookupVariable(SymbolTable.getSymbol(name)); }

        public Flowable lookupVariable(Sexp name) { return lookupVariable(((Variable)name).symbol()); }

        /// <summary>The value, or null when the name is bound nowhere.</summary>
        public Flowable find(SymbolAtom name)
        {
            for (Environment e = this; e != null; e = e.parent)
            {
                List<Flowable> defs;
                if (e.definitions != null && e.definitions.TryGetValue(name, out defs) && defs.Count > 0)
                {
                    if (defs.Count == 1) return defs[0];
                    Flowable s = KStream.theEmptyStream;
                    for (int i = 0; i < defs.Count; i++)
                    {
                        Flowable rest = s;
                        Flowable d = defs[i];
                        s = KStream.Append(d, () => rest);
                    }
                    return new Clauses(s);
                }
                if (e.frame != null)
                {
                    Binding b = e.frame.getBinding(name);
                    if (b != null) return b.value;
                }
            }
            return null;
        }

        public bool isDefined(SymbolAtom name) { return find(name) != null; }

        /// <summary>Defines the name here; a name defined before keeps its old definitions as further clauses.</summary>
        public Flowable defineVariable(SymbolAtom name, Flowable value)
        {
            if (definitions == null) definitions = new Dictionary<SymbolAtom, List<Flowable>>();
            List<Flowable> defs;
            if (!definitions.TryGetValue(name, out defs)) definitions[name] = defs = new List<Flowable>();
            defs.Add(value ?? Compound.nil);
            return name;
        }

        public Flowable defineVariable(Sexp name, Flowable value) { return defineVariable(((Variable)name).symbol(), value); }

        /// <summary>Gives the variable a new value where it is bound, or defines it at the top when it is bound nowhere;
        /// answers the value stored, which the rules' lazy getters return (get-handle, get-complete-name:
        /// JLCA/LogicRules SingleStreamClosure labels 1706/1708; "setVariable returns the stored value",
        /// flow-control SolverClosure.cs).</summary>
        public Flowable setVariable(SymbolAtom name, Flowable value)
        {
            value = value ?? Compound.nil;
            for (Environment e = this; e != null; e = e.parent)
            {
                List<Flowable> defs;
                if (e.definitions != null && e.definitions.TryGetValue(name, out defs) && defs.Count > 0)
                {
                    defs.Clear();
                    defs.Add(value);
                    return value;
                }
                if (e.frame != null)
                {
                    Binding b = e.frame.getBinding(name);
                    if (b != null) { b.value = value; return value; }
                }
                if (e.parent == null) { e.defineVariable(name, value); return value; }
            }
            return value;
        }

        public Flowable setVariable(string name, Flowable value) { return setVariable(SymbolTable.getSymbol(name), value); }

        public Flowable setVariable(Sexp name, Flowable value) { return setVariable(((Variable)name).symbol(), value); }

        public void addBinding(Binding b) { defineVariable(b.name, b.value); }

        public void declareType(SymbolAtom type)
        {
            if (types == null) types = new HashSet<SymbolAtom>();
            types.Add(type);
        }

        /// <summary>Whether this environment itself, not a parent, declares the type: a typed
        /// expression's own environment names the further types it is of.</summary>
        public bool declaresType(SymbolAtom type) { return types != null && types.Contains(type); }

        public bool isDeclaredType(SymbolAtom type)
        {
            for (Environment e = this; e != null; e = e.parent)
                if (e.types != null && e.types.Contains(type)) return true;
            return false;
        }

        /// <summary>This environment as a value that eval can take.</summary>
        public Sexp optimize() { return this; }

        public override string ToString() { return "#<environment>"; }
    }

    /// <summary>The definitions of a name defined more than once as one function, so that a caller
    /// that casts the looked-up value to a function gets one: its clauses, newest first, applied as
    /// the clauses of any name are.</summary>
    public sealed class Clauses : ClosureAtom
    {
        private readonly Flowable clauses;

        public Clauses(Flowable clauses) { this.clauses = clauses; }

        /// <summary>The definitions, newest first.</summary>
        public Flowable Definitions { get { return clauses; } }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            return Applier.applyAll(clauses, args, exp, globals);
        }
    }

    /// <summary>A tag's definitions as one function: its clauses and then the tag itself, applied
    /// as the clauses of any name are, so a node that no clause answers is built as it is.</summary>
    public sealed class TagClauses : ClosureAtom
    {
        private readonly SymbolAtom tag;
        private readonly Flowable clauses;

        public TagClauses(SymbolAtom tag, Flowable clauses) { this.tag = tag; this.clauses = clauses; }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            return Applier.applyAll(KStream.Append(clauses, () => tag), args, exp, globals);
        }

        /// <summary>An element put into a list (cons, append): a tag that no module binds is the
        /// tag itself there, as the lists and matchers hold it.</summary>
        public static Sexp Element(Sexp x)
        {
            TagClauses t = x as TagClauses;
            return t != null && t.clauses == KStream.theEmptyStream ? t.tag : x;
        }

        public override string ToString() { return tag.ToString(); }
    }
}
