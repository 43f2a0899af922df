/*
 * Implements a closure that matches the head of its argument list against three patterns and
 * returns the result of the first that fits. apply binds the argument list under m42040 and passes
 * the new environment to z144633, which tries the matchers in order. Each z-prefixed matcher
 * checks one functor with WfeHelper.wfeFunctorCheckExpression and hands the rest to an m-prefixed
 * helper that checks the length. A match yields a Frame of bindings and a mismatch yields
 * KStream.theEmptyStream. The winning branch adjoins its frame to the environment before producing
 * a value.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    public class java_sql_DatabaseMetaData_supportsMixedCaseIdentifiers  : ClosureAtom
    {
        public java_sql_DatabaseMetaData_supportsMixedCaseIdentifiers (Environment env): base(env) {}
        /// <summary>
        /// mmpat extends the closure's env with args bound under m42040, and z144633 works only on
        /// that extended environment.
        /// </summary>
        public override Flowable apply (Compound args,Flowable exp,Globals globals)
        {
            Environment m44661;
            m44661 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040,args,env);
            return z144633(m44661,globals);
        }
        public Flowable z144633(Environment env, Globals globals)
        {
            Sexp __temp__m42040 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Flowable m44645;
            Frame m44641 = PairFrame.nil;
            // Order matters: the nested z142061 pattern is tried first, then the zero-argument
            // z142065 pattern, and the catch-all m44640 last, since it accepts any expression.
            if(( m44645 = z144637(__temp__m42040, m44641, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44645.getHead()));
                // The frame binds only z142053 and m42054, so m42062 is resolved from the
                // enclosing environment and returned without being applied.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            } else if(( m44645 = z144639(__temp__m42040, m44641, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44645.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil,null,globals);
            } else if(( m44645 = m44640(__temp__m42040, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44645.getHead()));
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher: it ignores expr and returns the frame it was given, so the third
        /// branch adds no bindings and yields Compound.nil.
        /// </summary>
        public Flowable m44640(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
        public Flowable z144639(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null) return m44638(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44638(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
        public Flowable z144637(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null) return m44636(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44636(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Requires exactly one element, a non-empty list whose cdr is nil: (x) passes, but ()
            // and (x y) fail.
            if(exp != Compound.nil && exp.cdr == Compound.nil) return z144635(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable z144635(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null) return m44634(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44634(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Binds the two elements by position: for the list (a b), z142053 gets a and m42054
            // gets b. A list of 1 or 3 elements fails with the empty stream.
            if(( (long)exp.Length()) == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054,exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
