/*
 * Implements a callable closure that binds its single argument under m42040 and dispatches on that
 * argument's head in a fixed order. It first tries a z142061 form wrapping one two-argument
 * z142057 form, then a bare z142065 form, then anything. This dispatch matches the
 * catalog-separator mapping above. Here, though, the first case returns the value named m42062
 * instead of evaluating calls.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
    public class java_sql_DatabaseMetaData_getCatalogTerm : ClosureAtom
    {
        public java_sql_DatabaseMetaData_getCatalogTerm(Environment env) : base(env)
        {       
        }

        /// <summary>
        /// Arguments are bound against the captured this.env, so lookups in every case body resolve
        /// through that environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)), args, this.env);
            
            return EvaluateCases(env, globals);
        }

        public Flowable EvaluateCases(Environment env, Globals globals)
        {
            Sexp thisArgument = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040)).getHead();
            Flowable intermediate = null;
            Frame cframe = PairFrame.nil;
            
            if ((intermediate = MatchFirstCase(thisArgument, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)intermediate.getHead());
                // m42062 is not one of the names the first-case match binds (z142053, m42054), so
                // this value does not come from the matched inner arguments.
                return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
            }
            else if ((intermediate = MatchSecondCase(thisArgument, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)intermediate.getHead());
                // Calls m42066 with an empty argument list; the name is not bound by the match.
                return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066)).apply(Compound.nil, null, globals);
            }
            else if ((intermediate = MatchAnyCase(thisArgument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)intermediate.getHead());
                // Catch-all for arguments that fit neither earlier pattern: the result is
                // Compound.nil.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
         
        public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the z142061 functor did not match;
            // otherwise the cdr of its result is the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)))) != null)
                return MatchFirstCaseArgument(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstCaseArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is allowed; zero or two arguments give the empty stream.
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
           // With inner arguments (a b), z142053 is bound to a and m42054 to b. Each frame
           // returned by addBinding is kept so both bindings survive.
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
            // Matches only an argument-less z142065 form, returning the frame unchanged.
            if(exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchAnyCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Matches any expression with no bindings, serving as the final fallback.
            return cframe;
        }
    }
}
