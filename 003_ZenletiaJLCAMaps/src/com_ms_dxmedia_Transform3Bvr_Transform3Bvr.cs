/*
 * Matches the first argument against two patterns on the functor z177913 and returns a value
 * chosen by whichever pattern fits. apply binds the argument list under m77840, m78892 takes its
 * head, and each matcher returns either an extended frame or KStream.theEmptyStream, in which case
 * the next pattern is tried. A match's frame is adjoined to the environment before that branch
 * builds its result. Both patterns need the head z177913 and differ only in arity, so (z177913 a
 * b) takes the first branch, (z177913 a) the second, and any other input the fallback.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;

	public class com_ms_dxmedia_Transform3Bvr_Transform3Bvr : ClosureAtom
	{
		public com_ms_dxmedia_Transform3Bvr_Transform3Bvr(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment l = null;
			l = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env);
			return m78892(l, globals);
		}

		public Flowable m78892(Environment env, Globals globals)
		{
			Sexp m78893;
			Flowable top;
			Frame aframe;
			m78893 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			aframe = PairFrame.nil;
			if ((top = m78894(m78893, aframe, env, globals)) != KStream.theEmptyStream) {
				// The two-argument branch returns whatever z177861 names in the adjoined
				// environment.
				env = env.adjoin((Frame)top.getHead()); 
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177861);
			}
			else if ((top = m78896(m78893, aframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)top.getHead()); 
				// Builds a nested call: m78546 and z177919 are each called with no arguments,
				// their results are consed into a two-element list for z177917, and that single
				// result is wrapped in a one-element list and passed to z178545.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178545).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177917).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78546).apply(
							Compound.nil, null, globals
							).cross(
								Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177919).apply(
							Compound.nil, null, globals
							).cross(
								Compound.consFunc,
								Compound.nil
							)
						), null, globals
					).cross(
						Compound.consFunc,
						Compound.nil
					), null, globals
				);
			}
			else if ((top = z178897(m78893, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// z178897 accepts any expression and returns the empty frame it was given, so this
				// fallback yields Compound.nil.
				env = env.adjoin((Frame)top.getHead()); 
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z178897(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m78896(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null )
				return z178895(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z178895(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a non-empty list whose tail is nil, that is, exactly one argument, and
			// binds it to z177857.
			if( exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m78894(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless exp is headed by z177913; on success
			// only the argument tail is matched further.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177913)) != null )
				return z178893(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable z178893(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments bind z177857 and m78194 in order. Any other count returns the
			// empty stream, so m78892 goes on to the one-argument pattern.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78194, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
