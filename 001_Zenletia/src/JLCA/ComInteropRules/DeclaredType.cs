/*
 * Declares a COM class construct in a rule environment and matches expressions whose functor is
 * ComSlid and that take one argument, binding that argument to ClsId. Declare binds the given
 * functor to a new instance, and execbody installs a QueryClosure with id 0 under Trans. Matching
 * runs from match(Compound) through the functor check to MatchArguments and returns a frame on
 * success or the empty stream otherwise.
 */
#pragma warning disable 108,162,219,414
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.JLCA.ComInteropRules;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.ComInteropRules 
{
    public class DeclaredType : TypeConstructor
    {
        public static Flowable Declare(SymbolAtom functor, Environment env, Globals globals)
        {
            // The type is declared before the constructor runs, and the constructor then binds
            // VjComDirective as a variable in this same environment.
            env.declareType(ComSymbols.VjComDirective);
            return env.defineVariable(functor, new DeclaredType(env, globals));
        }

        public DeclaredType(Environment e, Globals g) : base(ComSymbols.ComClassSymbol)
        {
            env = e;
            globals = g;
            type = ComSymbols.VjComDirective;
            e.defineVariable(ComSymbols.VjComDirective, (Flowable) this);
        }

        public override void execbody(Environment env, Globals globals)
        {
            env.defineVariable(ComSymbols.Trans, new QueryClosure(0, env, globals));
        }
    
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame myframe = PairFrame.nil;
            // Only a list of exactly one element is accepted; an empty or longer list yields the
            // empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)  //if have parameters 1 argument
            {
                return match(exp.car, myframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the functor check is cast to Compound, and its cdr, the
            // arguments after the functor, is matched.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ComSymbols.ComSlid)) != null) 
                return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                //I create the frame with de declared object
                cframe = cframe.addBinding(new Binding(ComSymbols.ClsId, (Flowable) exp.car));
                // The frame itself is the single result: for ComSlid applied to X, it holds one
                // binding of ClsId to X.
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
