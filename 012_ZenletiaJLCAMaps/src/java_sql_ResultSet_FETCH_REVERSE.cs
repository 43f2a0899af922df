/*
 * Matches the argument list against pattern m77392 and then rewrites the head of the matched
 * value. It tries two clauses in order and returns the result of the first one that does not give
 * the empty stream. The first clause needs an m77416 compound with exactly two arguments and
 * answers with the value of m77420. The second clause binds nothing and answers Compound.nil.
 * Globals.FALSE is returned only when both fail.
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

    public class java_sql_ResultSet_FETCH_REVERSE : ClosureAtom
    {
        public java_sql_ResultSet_FETCH_REVERSE(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Matches args against m77392 in the closure's own environment and passes the resulting
        /// environment to z177535.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment renv = null;
            renv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
            return z177535(renv, globals);
        }
        
        public Flowable z177535(Environment env, Globals globals)
        {
            // Only the head of the value bound to m77392 is tried against the clauses.
            Sexp qexpr0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
            Flowable res;
	        Frame cframe = PairFrame.nil;
	        // When the head is (m77416 a b), the new frame is adjoined so that m77420 is looked up
	        // with a and b in scope.
	        if ((res = z177537(qexpr0, cframe, env, globals)) != KStream.theEmptyStream)
	        {
		        env = env.adjoin((Frame)res.getHead());
		        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
	        }
	        // Tried only after the first clause returns the empty stream, and it uses a fresh
	        // empty frame.
	        if ((res = m77538(qexpr0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
	        {
		        env = env.adjoin((Frame)res.getHead());
		        return Compound.nil;
	        }
	        return Globals.FALSE;
        }

        /// <summary>
        /// Fallback clause: it adds no bindings and returns the given frame as is.
        /// </summary>
        public Flowable m77538(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable z177537(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check means the head is not an m77416 compound. Only its
            // argument list is passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null) return m77536(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }

        public Flowable m77536(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. With (a b), m77412 is bound to a and z177413 to b.
            // Any other count gives the empty stream.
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
