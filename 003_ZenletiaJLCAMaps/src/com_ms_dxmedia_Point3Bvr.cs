/*
 * Implements a closure that binds its call arguments, then reads the parameter list bound under
 * ParamsVar and returns the result of applying the conversion function to a two-element list: the
 * built target type and one of two constant results. Each matcher returns a frame on success or
 * the empty stream on failure. Evaluate and EvaluateConversion try their matchers in order and
 * adjoin only the head frame of the first non-empty match. Parameter matching is lazy: the
 * alternative checks and the binding of the rest of the list are resumed through call with labels
 * 0 and 1.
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
    public class com_ms_dxmedia_Point3Bvr:ClosureAtom {
        public com_ms_dxmedia_Point3Bvr(Environment env):base(env) {
        }
        /// <summary>
        /// Binds the argument list under ArgsVar in a new environment built on the closure's
        /// captured one, then hands it to Evaluate.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Environment env=null;
            env=MUtils.mmpat(PreludeMap.Symbols.ArgsVar,args,this.env);
            return Evaluate(env,globals);
        }
        public Flowable Evaluate(Environment env,Globals globals) {
            Sexp exp=env.lookupVariable(PreludeMap.Symbols.ArgsVar).getHead();
            Flowable match=null;
            // MatchAnyArguments accepts any input by returning the frame it was given, so this
            // branch is tried first and the fallback below is reached only if that frame equals
            // the empty stream.
            if((match=MatchAnyArguments(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
                env=env.adjoin((Frame)(object)match.getHead());
                return EvaluateConversion(env,globals);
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
        /// The first branch is taken when the parameter list is non-empty and its first element
        /// matches either alternative symbol, and it yields FirstResult. Any other list, including
        /// an empty one, falls to MatchAnyParameters and yields SecondResult.
        /// </summary>
        public Flowable EvaluateConversion(Environment env,Globals globals) {
            Sexp exp=env.lookupVariable(PreludeMap.Symbols.ParamsVar).getHead();
            Flowable match=null;
            Frame cframe=PairFrame.nil;
            if((match=MatchParameterList(exp,cframe,env,globals)) != KStream.theEmptyStream) {
                env=env.adjoin((Frame)(object)match.getHead());
                // Computes ConvertFunc((BuildFunc(TargetType)) FirstResult): BuildFunc gets the
                // one-element list (TargetType), and its result is consed onto (FirstResult).
                return env.lookupVariable(PreludeMap.Symbols.ConvertFunc).apply(env.lookupVariable(PreludeMap.Symbols.BuildFunc).apply(((Sexp)PreludeMap.Constants.TargetType).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)PreludeMap.Constants.FirstResult).cross(Compound.consFunc,Compound.nil)),null,globals);
            }
            else if((match=MatchAnyParameters(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
                env=env.adjoin((Frame)(object)match.getHead());
                return env.lookupVariable(PreludeMap.Symbols.ConvertFunc).apply(env.lookupVariable(PreludeMap.Symbols.BuildFunc).apply(((Sexp)PreludeMap.Constants.TargetType).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)PreludeMap.Constants.SecondResult).cross(Compound.consFunc,Compound.nil)),null,globals);
            }
            else 
                return Globals.FALSE;
        }
        public Flowable MatchAnyParameters(Sexp expr,Frame cframe,Environment env,Globals globals) {
            return cframe;
        }
        /// <summary>
        /// A null from the check means the expression is not a list that can be walked, so the
        /// match fails.
        /// </summary>
        public Flowable MatchParameterList(Sexp exp,Frame cframe,Environment env,Globals globals) {
            exp=WfeHelper.wfeCheckExpression(exp);
            if(exp != null)
                return MatchParameterElements((Compound)exp,cframe,env,globals);
            else 
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches only the first element. Each frame it yields is passed through label 1 of call,
        /// which binds the remaining elements. An empty list fails.
        /// </summary>
        public Flowable MatchParameterElements(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp != Compound.nil) {
                Flowable res=MatchParameterType(exp.car,cframe,env,globals);
                return res.flatmap(new GenericInternalFunction(this,1,new object[] {exp.cdr,env,globals}));
            }
            else 
                return KStream.theEmptyStream;
        }
        public Flowable BindRest(Compound exp,Frame cframe,Environment env,Globals globals) {
            return BindRestSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Binds RestVar to the segment that starts at exp and runs to the list's end. For params
        /// (FirstAlternative a b) it binds (a b).
        /// </summary>
        public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            cframe=cframe.addBinding(new Binding(PreludeMap.Symbols.RestVar,new SegmentAtom(exp,(Compound)Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Both alternatives are tried against the same starting frame. The second runs only when
        /// the interleaved stream asks for it, through label 0 of call.
        /// </summary>
        public Flowable MatchParameterType(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Frame return_cframe=cframe;
            Flowable nv_env=null;
            nv_env=MatchFirstAlternative(exp,cframe,env,globals);
            return nv_env.interleave(new GenericPromise(this,0,new object[] {exp,return_cframe,env,globals}));
        }
        /// <summary>
        /// Accepts the bare symbol or a typed expression whose inner expression is that symbol, and
        /// adds no bindings.
        /// </summary>
        public Flowable MatchSecondAlternative(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!exp.equalp((Sexp)PreludeMap.Symbols.SecondAlternative)) {
                if(!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)PreludeMap.Symbols.SecondAlternative))
                    return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchFirstAlternative(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!exp.equalp((Sexp)PreludeMap.Symbols.FirstAlternative)) {
                if(!exp.typedExpressionp() || !exp.getExpression().equalp((Sexp)PreludeMap.Symbols.FirstAlternative))
                    return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchAnyArguments(Sexp expr,Frame cframe,Environment env,Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Label 0 resumes the second-alternative check with the values saved in
        /// MatchParameterType. Label 1 takes the frame produced for the first element as arg, and
        /// the saved list tail, environment and globals from state. Any other label returns null.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg) {
            switch(label) {
                case 0: {
                    Sexp exp=(Sexp)state[0];
                    Frame cframe=(Frame)state[1];
                    Environment env=(Environment)state[2];
                    Globals globals=(Globals)state[3];
                    return MatchSecondAlternative(exp,cframe,env,globals);
                } 
                case 1: {
                    Compound exp=(Compound)state[0];
                    Frame cframe=(Frame)(object)arg;
                    Environment env=(Environment)state[1];
                    Globals globals=(Globals)state[2];
                    return BindRest(exp,cframe,env,globals);
                } 
            }
            return null;
        }
    }
}
