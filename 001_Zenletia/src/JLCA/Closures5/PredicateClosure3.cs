/*
 * Implements a four-clause predicate closure. The constructor's id picks the clause, and apply
 * matches the argument list against that clause's pattern. On a match, apply evaluates the clause
 * body in the closure's environment extended with the bound frame. Three of the bodies write a
 * debug message, call a query function looked up in the environment, compare its result with
 * ZeroInteger, and turn the comparison into TRUE or FALSE through ifinternalfunction labels that
 * ifmethod resolves. When the pattern fails, apply returns the empty stream, returns exp itself,
 * or throws, depending on what exp is.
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
    public class PredicateClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects the clause that apply runs. Only 0 to 3 have a clause; any other value leaves
        /// both results null, so apply returns null.
        /// </summary>
        private readonly int closureid = 0;

        public PredicateClosure3(int cid, Environment env, Globals globals) : base(env) => closureid = cid;

        /// <summary>
        /// Resolves the branch labels carried by the ifinternalfunction objects built in the Solve
        /// methods. Each Solve passes one label mapped here to FALSE and one mapped to TRUE
        /// (3044/3043, 3042/3041, 3040/3039). An unknown label yields null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 3043: result = Globals.TRUE; break;
                case 3044: result = Globals.FALSE; break;
                case 3041: result = Globals.TRUE; break;
                case 3042: result = Globals.FALSE; break;
                case 3039: result = Globals.TRUE; break;
                case 3040: result = Globals.FALSE; break;
                default: break;
            }
            return result;
        }

        /// <summary>
        /// Matches exactly two arguments, binding the first to ClassHandleKeySymbol and the second
        /// to ClassNameSymbol, so for args (h n) the frame holds both bindings. Any other length
        /// returns the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BindTwoArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(SymbolTableAtoms.ClassHandleKeySymbol, (Flowable)exp.car));

                exp = exp.cdr;

                frame = frame.addBinding(new Binding(SymbolTableAtoms.ClassNameSymbol, (Flowable)exp.car));

                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable SolveTwoArgs(Environment env, Globals globals)
        {
            // Builds the list (InnerClassExistsMessage ClassName) by consing onto Compound.nil,
            // string-appends it and writes the text as debug output. forceAllSolutions runs this
            // now, before the query below.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.InnerClassExistsMessage).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ClassNameSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Calls HasThisInnerClass on (ClassHandleKey ClassName) and tests the result for
            // equality with ZeroInteger. Each outcome goes through ifinternalfunction with labels
            // 3044 and 3043, and the method returns what WriteDebug gives back for that value.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.HasThisInnerClassSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleKeySymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ClassNameSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3044, 3043, this, env, globals)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable BindOneArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            // Accepts only a one-element list; an empty list or one with more elements fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolTableAtoms.KeywordSymbol, (Flowable)exp.car));

                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable SolveOneArg(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.IsKeywordInConflictQuery).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.KeywordSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Has the same shape as SolveTwoArgs, but the query is IsKeywordInConflict applied to
            // (project Keyword ZeroInteger), where project is the result of calling GetProject
            // with no arguments.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsKeywordInConflictSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetProjectSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.KeywordSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3042, 3041, this, env, globals)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable MatchConstantArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            // Matches only when the single argument is equalp to ZeroInteger. Nothing is bound, so
            // the returned frame is empty and ReturnFalse needs no variables.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)QueryAtoms.ZeroInteger))
            {
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnFalse(Environment env, Globals globals) => Globals.FALSE;

        public Flowable BindListArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, (Flowable)exp.car));

                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable SolveListArg(Environment env, Globals globals)
        {
            // ClassHandle is passed through NumberToString before the append, so the message text
            // contains the handle as a string.
            env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.IsFinalQuery).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Asks IsFinal about the handle and turns equality with ZeroInteger into a boolean
            // through labels 3040 and 3039.
            return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsFinalSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3040, 3039, this, env, globals)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable val1 = null;
            Flowable val2 = null;
            switch (closureid)
            {
                // Each clause binds first and runs its body only when binding produced a frame.
                // The body sees the closure's env adjoined with that frame, so the bound symbols
                // resolve through lookupVariable. A failed clause does not fall through to another
                // one.
                case 3: val1 = BindTwoArgs(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = SolveTwoArgs(env.adjoin((Frame)val1.getHead()), globals); break;
                case 2: val1 = BindOneArg(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = SolveOneArg(env.adjoin((Frame)val1.getHead()), globals); break;
                case 1: val1 = MatchConstantArg(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = ReturnFalse(env.adjoin((Frame)val1.getHead()), globals); break;
                case 0: val1 = BindListArg(args, env, globals); if (val1 != KStream.theEmptyStream) val2 = SolveListArg(env.adjoin((Frame)val1.getHead()), globals); break;
                default: break;
            }
            // On a failed match, CallXOperatorSymbol as exp gives the empty stream, and any other
            // symbol is returned unchanged. Anything else raises UnknownErrorException with exp's
            // text, or with a fixed message when exp is null.
            if (val1 == KStream.theEmptyStream)
                if (exp == SymbolTableAtoms.CallXOperatorSymbol)
                    return KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    return exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return val2;
        }
    }
}
