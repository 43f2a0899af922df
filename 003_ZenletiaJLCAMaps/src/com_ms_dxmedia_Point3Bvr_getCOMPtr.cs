/*
 * Implements a closure that binds its arguments and matches the argument expression against three
 * shapes in order, using the first that succeeds. An outer call wrapping an inner call with
 * exactly two arguments returns the value bound to ComPtrVar. A call of the empty-call functor
 * with no arguments returns the result of applying ComPtrFunc to an empty list. Any other input
 * reaches the fallback and yields the empty list. Each matcher returns a frame on success or the
 * empty stream on failure, and nested matchers pass the frame inward.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
    public class com_ms_dxmedia_Point3Bvr_getCOMPtr:ClosureAtom {
        public com_ms_dxmedia_Point3Bvr_getCOMPtr(Environment env):base(env) {
        }
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Environment env=null;
            env=MUtils.mmpat(PreludeMap.Symbols.ArgsVar,args,this.env);
            return Evaluate(env,globals);
        }
        /// <summary>
        /// All matchers start from the empty frame, and only the head frame of the first successful
        /// match is adjoined to the environment.
        /// </summary>
        public Flowable Evaluate(Environment env,Globals globals) {
            Sexp exp=env.lookupVariable(PreludeMap.Symbols.ArgsVar).getHead();
            Flowable match=null;
            Frame cframe=PairFrame.nil;
            if((match=MatchOuterCall(exp,cframe,env,globals)) != KStream.theEmptyStream) {
                env=env.adjoin((Frame)(object)match.getHead());
                // The inner call's two arguments are bound in the adjoined frame, but the returned
                // value is whatever ComPtrVar resolves to in that environment.
                return env.lookupVariable(PreludeMap.Symbols.ComPtrVar);
            }
            else if((match=MatchEmptyCall(exp,cframe,env,globals)) != KStream.theEmptyStream) {
                env=env.adjoin((Frame)(object)match.getHead());
                return env.lookupVariable(PreludeMap.Symbols.ComPtrFunc).apply((Compound)Compound.nil,null,globals);
            }
            else if((match=MatchAnyArgumentsFallback(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
                env=env.adjoin((Frame)(object)match.getHead());
                return Compound.nil;
            }
            else 
                return Globals.FALSE;
        }
        public Flowable MatchAnyArgumentsFallback(Sexp expr,Frame cframe,Environment env,Globals globals) {
            return cframe;
        }
        /// <summary>
        /// A null from the functor check means the expression is not a call with EmptyCallFunctor.
        /// Otherwise the cdr of the call is its argument list.
        /// </summary>
        public Flowable MatchEmptyCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
            exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)PreludeMap.Symbols.EmptyCallFunctor);
            if(exp != null)
                return MatchNoArguments(((Compound)exp).cdr,cframe,env,globals);
            else 
                return KStream.theEmptyStream;
        }
        public Flowable MatchNoArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp == Compound.nil)
                return cframe;
            else 
                return KStream.theEmptyStream;
        }
        public Flowable MatchOuterCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
            exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)PreludeMap.Symbols.OuterFunctor);
            if(exp != null)
                return MatchOuterArguments(((Compound)exp).cdr,cframe,env,globals);
            else 
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The outer call must carry exactly one argument, and that argument must itself be a call
        /// with InnerFunctor.
        /// </summary>
        public Flowable MatchOuterArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchInnerCall(exp.car,cframe,env,globals);
            else 
                return KStream.theEmptyStream;
        }
        public Flowable MatchInnerCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
            exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)PreludeMap.Symbols.InnerFunctor);
            if(exp != null)
                return MatchInnerArguments(((Compound)exp).cdr,cframe,env,globals);
            else 
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// For inner arguments (x y), binds InnerFirstVar to x and InnerSecondVar to y. Any other
        /// count, including zero or three, fails.
        /// </summary>
        public Flowable MatchInnerArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp.Length() == 2) {
                cframe=cframe.addBinding(new Binding(PreludeMap.Symbols.InnerFirstVar,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(PreludeMap.Symbols.InnerSecondVar,(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else 
                return KStream.theEmptyStream;
        }
    }
}
