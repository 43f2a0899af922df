/*
 * Takes the first element of the argument list given to apply and returns a value chosen by which
 * of three patterns it fits, tried in order by z144645. A z142061 form that wraps a two-argument
 * z142057 form yields the environment value under m42062. A z142065 form with no arguments yields
 * the result of calling the value under m42066, and anything else yields Compound.nil. Matchers
 * build a Frame of bindings, or return KStream.theEmptyStream on a mismatch, and the chosen frame
 * is adjoined to the environment first.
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
    
    public class java_sql_DatabaseMetaData_supportsMixedCaseQuotedIdentifiers  : ClosureAtom
    {
        public java_sql_DatabaseMetaData_supportsMixedCaseQuotedIdentifiers (Environment env): base(env) {}
        public override Flowable apply (Compound args,Flowable exp,Globals globals)
        {
            Environment m44659;
            m44659 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040,args,env);
            return z144645(m44659,globals);
        }
        public Flowable z144645(Environment env, Globals globals)
        {
            // Only this head is matched, so arguments after the first have no effect on the
            // result.
            Sexp __temp__m42040 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
            Flowable m44657;
            Frame m44653 = PairFrame.nil;
            if(( m44657 = z144649(__temp__m42040, m44653, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44657.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
            } else if(( m44657 = z144651(__temp__m42040, m44653, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44657.getHead()));
                // Here the value bound to m42066 is invoked with no arguments, whereas the first
                // branch returns its value uncalled.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil,null,globals);
            } else if(( m44657 = m44652(__temp__m42040, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)m44657.getHead()));
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher that accepts any expression and returns the frame unchanged, so the
        /// third branch adds no bindings.
        /// </summary>
        public Flowable m44652(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
        public Flowable z144651(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // Matches a z142065 form only when nothing follows the functor, which m44650 checks.
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null) return m44650(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44650(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
        public Flowable z144649(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // Outer layer of the first pattern: the z142061 form must hold exactly one argument,
            // which z144647 in turn requires to be a z142057 form.
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null) return m44648(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44648(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil) return z144647(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable z144647(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null) return m44646(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable m44646(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Exactly two elements are needed: for (p q) the frame gains z142053 = p and then
            // m42054 = q, while shorter or longer lists fail.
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
