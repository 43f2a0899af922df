/*
 * Matches the argument list against pattern m77392 and then rewrites the head of the matched
 * value. It tries three clauses in order and returns the result of the first one that does not
 * give the empty stream. The first clause needs z177419 wrapping a single (m77416 a b) compound
 * and answers with the value of m77420. The second needs z177423 with no arguments and calls the
 * closure bound to m77424. The third binds nothing and answers Compound.nil. Globals.FALSE is
 * returned only when all three fail.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class java_sql_ResultSet_deleteRow : ClosureAtom
    {
        public java_sql_ResultSet_deleteRow(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Matches args against m77392 in the closure's own environment and hands the resulting
        /// environment to z177515.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment renv = null;
            renv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
            return z177515(renv, globals);
        }
        
        public Flowable z177515(Environment env, Globals globals)
        {
            // Only the head of the value bound to m77392 is matched by the clauses.
            Sexp qexpr0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
            Flowable res;
	        Frame cframe = PairFrame.nil;
	        // Clause order matters: a head that fits this first clause never reaches the m77424
	        // call below.
	        if ((res = z177519(qexpr0, cframe, env, globals)) != KStream.theEmptyStream)
	        {
		        env = env.adjoin((Frame)res.getHead());
		        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
	        }
	        if ((res = z177521(qexpr0, cframe, env, globals)) != KStream.theEmptyStream)
	        {
		        env = env.adjoin((Frame)res.getHead());
		        // The value of m77424 is invoked as a function with an empty argument list and a
		        // null expression. Its result is returned directly.
		        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil, null, globals);
	        }
	        if ((res = m77522(qexpr0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
	        {
		        env = env.adjoin((Frame)res.getHead());
		        return Compound.nil;
	        }
	        return Globals.FALSE;
        }

        /// <summary>
        /// Last-resort clause: it adds no bindings and returns the frame it was given.
        /// </summary>
        public Flowable m77522(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable z177521(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null) return m77520(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when nothing follows the z177423 functor. For example, (z177423) matches
        /// and (z177423 x) fails.
        /// </summary>
        public Flowable m77520(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
        }
        
        public Flowable z177519(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null) return m77518(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        public Flowable m77518(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument may follow z177419, and only that argument is checked further.
            // (z177419 (m77416 a b)) passes (m77416 a b) on, while (z177419) or (z177419 p q) fail
            // here.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return z177517(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }
        
        public Flowable z177517(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The inner argument must itself be an m77416 compound. A null from the check means no
            // match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null) return m77516(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        public Flowable m77516(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Two arguments are required. With (a b), m77412 is bound to a and z177413 to b, and
            // the first clause adjoins these before it looks up m77420.
            if (exp.Length() == 2)
	        {
		        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, (Flowable)exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, (Flowable)exp.car));
		        exp = exp.cdr;
		        return cframe;
	        }
	        return KStream.theEmptyStream;
        }
    }
}
