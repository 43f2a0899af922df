/*
 * Implements a callable closure that takes one argument and picks a result by matching it against
 * patterns in a fixed order. The argument is bound under m42040 by MUtils.mmpat, and EvaluateCases
 * runs the dispatch. MatchFirstCase and its helpers accept a z142061 form that wraps one z142057
 * form with two arguments. MatchSecondCase accepts a bare z142065 form, and MatchAnyCase accepts
 * anything. Each matcher returns a binding frame or KStream.theEmptyStream; a winning frame is
 * adjoined to the environment before its case body runs, so the order of the checks decides which
 * body runs.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
    public class java_sql_DatabaseMetaData_getCatalogSeparator : ClosureAtom
    {
        public java_sql_DatabaseMetaData_getCatalogSeparator(Environment env) : base(env)
        {       
        }

        /// <summary>
        /// Binds the incoming argument list to m42040 on top of the closure's captured environment
        /// (this.env), not a caller's, so every later lookup resolves through that environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)), args, this.env);
            
            return EvaluateCases(env, globals);
        }

        public Flowable EvaluateCases(Environment env, Globals globals)
        {
            // Only the head of the value bound to m42040 is handed to the matchers.
            Sexp thisArgument = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)).getHead();
            Flowable intermediate = null;
            Frame cframe = PairFrame.nil;
            
            if ((intermediate = MatchFirstCase(thisArgument, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes z142053 and m42054 visible to lookupVariable, and
                // EvaluateFirstCaseResult relies on z142053 being bound here.
                env = env.adjoin((Frame)intermediate.getHead());
                return EvaluateFirstCase(env, globals);
            }
            else if ((intermediate = MatchSecondCase(thisArgument, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)intermediate.getHead());
                // m42066 is not bound by MatchEmptyArguments, so it resolves through the closure's
                // environment; it is called with an empty argument list.
                return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066)).apply(Compound.nil, null, globals);
            }
            else if ((intermediate = MatchAnyCase(thisArgument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)intermediate.getHead());
                // Last resort for any argument the two earlier cases reject: the result is
                // Compound.nil.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
                               
        public Flowable EvaluateFirstCase(Environment env, Globals globals)
        {
            // Applies m42186 to a one-element list holding the result of z142187 applied to (value
            // of m42616, m1824, m43074). forceAllSolutions drives that evaluation to completion
            // and its value is discarded, so only its effects matter before the result is built.
            env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42186)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142187)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42616)).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.m1824).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.m43074).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();   
            return EvaluateFirstCaseResult(env, globals);
        }

        public Flowable EvaluateFirstCaseResult(Environment env, Globals globals)
        {
            // Applies m42512 to the one-element list (value of z142601) and fully forces it; the
            // value is discarded here too.
            env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42512)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142601)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is m42088 applied to two arguments: z142091 applied to the first inner
            // argument (bound as z142053), and the constant m43076.
            return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42088)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142091)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.m43076).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
         
        public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp lacks the z142061 functor; otherwise
            // the cdr of its result is the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)))) != null)
                return MatchFirstCaseArgument(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstCaseArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument; an empty list or a two-element list both give the
            // empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchInnerPattern(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)))) != null)
                return BindInnerArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           // Needs exactly two inner arguments. For inner arguments (a b), z142053 is bound to a
           // and m42054 to b. The frame returned by addBinding is kept each time so both bindings
           // reach the caller.
           if (exp.Length() == 2)
           {
              cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053), exp.car));            
              exp = exp.cdr;            
              cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054), exp.car));            
              exp = exp.cdr;                      
              return cframe; 
           }            
          return KStream.theEmptyStream; 	        
        }

        public Flowable MatchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)))) != null)
                return MatchEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only when the z142065 form carries no arguments; the frame comes back
            // unchanged because there is nothing to bind.
            if(exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchAnyCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Accepts any expression and binds nothing, which makes it the catch-all case.
            return cframe;
        }
    }
}
