/*
 * Implements a callable closure atom that matches its argument list against a pattern and then
 * checks the bound expression for a fixed compound shape. m13742 checks the outer functor z112789.
 * z113741 matches the first argument with m13740, which needs functor z112777 and exactly two
 * arguments. The rest goes through the flatmap continuation that call dispatches as label 0, to
 * m13738, which needs exactly five. The bindings are adjoined to the environment and z113743
 * builds the result from them; otherwise z113745 is tried and nil is returned, and Globals.FALSE
 * comes back only when both give the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	
	public class com_ms_win32_LPTIMECALLBACK_lptimecallback : Atom
	{
		/// <summary>
		/// The environment handed to the base is what apply later passes to the matcher as
		/// base.env, so variables of the defining scope stay visible during matching.
		/// </summary>
		public com_ms_win32_LPTIMECALLBACK_lptimecallback(Environment env)
			:  base(env)
		{
		}
		
		
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Matches the incoming args against the pattern m12756 in the closure's environment;
            // the resulting environment is the only state passed on to z113737.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, base.env);
            return z113737(env, globals);
        }
		public Flowable z113737(Environment env, Globals globals)
		{
            // Only the head of the value bound to m12756 is inspected; any further elements of
            // that binding are ignored.
            Sexp wfeExpression = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead());
			Flowable resultStream = null;
			// Matching starts from the empty frame PairFrame.nil, so every binding in a solution
			// comes from this one match.
			if (KStream.theEmptyStream != (resultStream = this.m13742(wfeExpression, PairFrame.nil, env, globals)))
			{
				// Only the first solution frame is adjoined; any later solutions in the stream are
				// never forced.
				env = env.adjoin((Frame) resultStream.getHead());
				return z113743(env, globals);
			}
			// Tried only when the structured match produced the empty stream.
			if (KStream.theEmptyStream != (resultStream = this.z113745(wfeExpression, PairFrame.nil, env, globals)))
			{
				env = env.adjoin((Frame) resultStream.getHead());
				// The adjoined environment is not used further here; this branch yields the nil
				// compound.
				return Compound.nil;
			}
            return Globals.FALSE;
		}
        /// <summary>
        /// Returns the starting frame unchanged, without inspecting expr.
        /// </summary>
        public Flowable z113745(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
		public Flowable z113743(Environment env, Globals globals)
		{
            (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13718).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
			// Each cross with Compound.consFunc prepends onto the given tail, so x.cross(consFunc,
			// nil) is a one-element list. The result is m12792 applied to two items: z112763
			// applied to z112779 of z112773 plus the constant m13744, and z112793 applied to
			// z112779 of each of the five values m13738 bound, in binding order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13744).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil))))), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}
		public Flowable m13742(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp lacks functor z112789; only the argument list after the
			// functor, the cdr, is matched further.
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)))
				return z113741(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
		}
		public Flowable z113741(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails, because m13740 needs a first element to match.
			if (exp != Compound.nil)
				return m13740(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
            return KStream.theEmptyStream;
		}
		public Flowable m13738(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The remaining list must have exactly five elements; four or six fail. The elements
			// are bound positionally to z112833, m12834, z112835, m13542 and m13634, each added to
			// the frame from the first argument.
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
            return KStream.theEmptyStream;
		}
		public Flowable m13740(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))
				return z113739(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
		}
		public Flowable z113739(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first is bound to z112773, the second to m12774.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
            return KStream.theEmptyStream;
		}
        public override Flowable call(int label, System.Object[] state, Sexp arg)
        {
            Flowable resultStream = null;
            switch (label)
            {
                // Continuation for the flatmap in z113741: state[0] holds the unmatched rest of
                // the arguments and arg is the frame produced by m13740.
                case 0:
                    resultStream = m13738((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // Labels other than 0 leave resultStream null.
            return resultStream;
        }
	}
}
