/*
 * Answers whether a class handle is static or a JSP through clauses chosen by closureid. Even ids
 * bind any single argument as the handle and run SolveIsStatic or SolveIsJsp; odd ids match only a
 * single zero argument and give FALSE. Each solve method writes a trace line made of a query
 * prefix and the handle's number-string, compares the symbol table's answer with ZeroInteger,
 * turns that comparison into TRUE or FALSE through ifinternalfunction and the labels in ifmethod,
 * and passes the outcome through the debug writer as well.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Closures5
{
    /// <summary>
    /// The two clauses of st+is-static (ids 0 and 1) and of st+is-jsp (ids 2 and 3), in the shape
    /// of the other handle predicates (st+is-final, st+is-struct): the even id traces the query and
    /// asks the symbol table about the handle, the odd id answers FALSE for the zero handle.
    /// </summary>
    public class PredicateClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the clause apply runs; it is set once by the constructor.
        /// </summary>
        private readonly int closureid = 0;

        public PredicateClosure2(int cid, Environment env, Globals globals) : base(env) => closureid = cid;

        /// <summary>
        /// Called back by ifinternalfunction with one of the labels built in the solve methods;
        /// each known label gives a boolean constant and any other label gives null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 2985: result = Globals.TRUE; break;
                case 2986: result = Globals.FALSE; break;
                case 2987: result = Globals.TRUE; break;
                case 2988: result = Globals.FALSE; break;
                default: break;
            }
            return result;
        }

        public Flowable BindHandleArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Exactly one argument, whose value is not checked, so a zero handle also matches the
            // even clauses.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches only the single argument ZeroInteger; the resulting frame has no bindings.
        /// </summary>
        public Flowable MatchZeroArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // equalp compares by structure, so any zero equal to ZeroInteger matches; (0) matches,
            // while (5) or (0 0) fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)QueryAtoms.ZeroInteger))
            {
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// For a zero handle the check answers FALSE without writing any trace.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals) => Globals.FALSE;

        /// <summary>
        /// The returned value is what WriteDebugSymbol's closure gives for the one-element list
        /// holding the TRUE or FALSE outcome.
        /// </summary>
        public Flowable SolveIsStatic(Environment env, Globals globals)
        {
            // The trace is forced at once, so it is written before the check; its text is
            // IsStaticQuery joined with number->string of the handle.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.IsStaticQuery).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Compares is-static(handle) with ZeroInteger. Labels 2986/2985 map to FALSE/TRUE in
            // ifmethod.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsStaticSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2986, 2985, this, env, globals)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Works like SolveIsStatic with IsJspPrefix for the trace and IsJspSymbol for the query,
        /// and returns the debug writer's answer for the outcome.
        /// </summary>
        public Flowable SolveIsJsp(Environment env, Globals globals)
        {
            // The trace line is forced first, so it is written before the symbol table is asked.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.IsJspPrefix).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Compares is-jsp(handle) with ZeroInteger. Labels 2988/2987 map to FALSE/TRUE in
            // ifmethod.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsJspSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2988, 2987, this, env, globals)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable val1 = null;
            Flowable val2 = null;
            switch (closureid)
            {
                // Each case pairs a matcher with a body that runs in env extended with the matched
                // frame; the cases are listed from 3 down to 0.
                case 3: val1 = MatchZeroArg(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = ReturnFalse(env.adjoin((Frame)val1.getHead()), globals); break;
                case 2: val1 = BindHandleArg(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = SolveIsJsp(env.adjoin((Frame)val1.getHead()), globals); break;
                case 1: val1 = MatchZeroArg(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = ReturnFalse(env.adjoin((Frame)val1.getHead()), globals); break;
                case 0: val1 = BindHandleArg(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = SolveIsStatic(env.adjoin((Frame)val1.getHead()), globals); break;
                default: break;
            }
            // On a failed match, CallXOperatorSymbol yields the empty stream, any other symbol is
            // returned unchanged, and anything else raises UnknownErrorException with the
            // expression's text, or "Out of the language" for null.
            if (val1 == KStream.theEmptyStream)
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    return KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    return exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            // val2 is the body's answer; for the odd ids it is FALSE.
            return val2;
        }
    }
}
