/*
 * Dispatches on the shape of the first argument passed to apply, returning a looked-up value, the
 * result of a zero-argument call, or Compound.nil. apply binds the arguments under m42040. z144657
 * then reads their head and tries three matchers in order, stopping at the first that does not
 * return KStream.theEmptyStream. The matchers are chains of functor checks via
 * WfeHelper.wfeFunctorCheckExpression and length checks that add bindings by position to a Frame,
 * which the chosen branch adjoins to the environment.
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
    
    public class java_sql_DatabaseMetaData_supportsMultipleResultSets  : ClosureAtom
    {
        public java_sql_DatabaseMetaData_supportsMultipleResultSets (Environment env): base(env) {}
        public override Flowable apply (Compound args,Flowable exp,Globals globals)
        {
            Environment m44675;
            m44675 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040,args,env);
            // z144657 receives the environment returned by mmpat rather than the closure's own, so
            // its lookup of m42040 sees args.
            return z144657(m44675,globals);
        }
        public Flowable z144657(Environment env, Globals globals)
        {
            Sexp __temp__m42040 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Flowable m44669;
            Frame m44665 = PairFrame.nil;
            // Each attempt starts from PairFrame.nil, and a failed attempt's result in m44669 is
            // overwritten by the next.
            if(( m44669 = z144661(__temp__m42040, m44665, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44669.getHead()));
                // The match binds z142053 and m42054, yet this branch returns the environment
                // value under m42062 uncalled.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            } else if(( m44669 = z144663(__temp__m42040, m44665, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44669.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil,null,globals);
            } else if(( m44669 = m44664(__temp__m42040, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44669.getHead()));
                // Reached when neither functor pattern fits; m44664 matches any expression, so the
                // result is Compound.nil.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Flowable m44664(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
        public Flowable z144663(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null) return m44662(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44662(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Zero-argument check: the cdr left after the z142065 functor must be Compound.nil.
            if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
        public Flowable z144661(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null) return m44660(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44660(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Accepts a single-element list and matches that element against the z142057 pattern;
            // () or a two-element list fails here.
            if(exp != Compound.nil && exp.cdr == Compound.nil) return z144659(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable z144659(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null) return m44658(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44658(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Length is checked before any binding, so a list of 3 fails without a partial frame;
            // for (m n), z142053 binds m and m42054 binds n.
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
