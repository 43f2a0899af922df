/*
 * Returns a call built from constants and picks one of two constant tags depending on the shape of
 * the value of z178583. apply binds the arguments under m77840, and m78902 hands the first
 * argument to z178903, which accepts any expression, before z178905 does the real test. A list
 * whose first element equals z178585 or m78586 selects m78914, and any other value selects
 * z178475. The list matcher works on streams of frames. The two first-element tests are
 * interleaved, the second one is deferred through a GenericPromise, and flatmap feeds each
 * resulting frame on to bind the rest of the list. call routes both deferred steps back into this
 * class by label.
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

	public class com_ms_dxmedia_TupleBvr : ClosureAtom
	{
		public com_ms_dxmedia_TupleBvr(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment l = null;
			l = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env);
			return m78902(l, globals);
		}

		public Flowable m78902(Environment env, Globals globals)
		{
			Sexp m78903;
			Flowable top;
			Frame aframe;
			m78903 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			aframe = PairFrame.nil;
			if ((top = z178903(m78903, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)top.getHead()); 
				return z178905(env, globals);
			}
			else if ((top = m78916(m78903, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)top.getHead()); 
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m78916(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z178905(Environment env, Globals globals)
		{
			Sexp z178906;
			Flowable top;
			Frame aframe;
			// The matched subject comes from the environment under z178583, not from the arguments
			// bound in apply.
			z178906 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178583).getHead();
			aframe = PairFrame.nil;
			if ((top = z178913(z178906, aframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)top.getHead()); 
				// The result is z177847 applied to a two-element list: m77848 called on the
				// one-element list (z166733), followed by the constant m78914.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733.cross(
							Compound.consFunc,
							Compound.nil
						), null, globals
					).cross(
						Compound.consFunc,
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m78914.cross(
							Compound.consFunc,
						Compound.nil)
						)
						,null, globals);
			}
			else if ((top = z178915(z178906, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)top.getHead()); 
				// Builds the same call as the first branch, except that the second list element is
				// z178475.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733.cross(
							Compound.consFunc,
							Compound.nil
						), null, globals
					).cross(
						Compound.consFunc,
						pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z178475.cross(
							Compound.consFunc,
						Compound.nil)
						)
						,null, globals);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any value, which makes this the fallback branch of z178905.
		/// </summary>
		public Flowable z178915(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z178913(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression returns null for a value that is not a list expression, so the
			// cast to Compound happens only after that check.
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null )
				return m78912((Compound)exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable m78912(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list cannot match because the pattern needs a first element.
			if( exp != Compound.nil ){
				Flowable cstrm;
				cstrm = z178907(exp.car, cframe, env, globals);
				// Each frame produced for the first element goes to call label 1 together with the
				// remaining elements, so every alternative match of the head gets its own binding
				// of the rest. m78902 keeps only the first resulting frame through getHead.
				return cstrm.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m78906(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return z178911(exp, exp, cframe, env, globals);
		}

		public Flowable z178911(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole remaining tail, possibly empty, is bound to m78592 as a single
			// SegmentAtom; for example, matching (z178585 x y) binds m78592 to the segment (x y).
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78592, (Flowable) new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		public Flowable z178907(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame nframe = cframe;
			Flowable flow1 = null;
			flow1 = z178909(exp, cframe, env, globals);
			// The result of z178909 comes first in the interleaved stream. The m78910 test sits
			// inside a promise and runs only when the stream is forced past that point.
			return flow1.interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, nframe, env, globals}));
		}
		public Flowable m78910(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Equality is checked on the value itself and then on the inner expression of a typed
			// expression, so a typed wrapper around m78586 still matches.
			if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586))
				if(!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable z178909(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Follows the same rule as m78910, with z178585 as the expected atom.
			if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585))
				if(!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable z178903(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Entry point for the deferred steps. Label 0 comes from the promise in z178907, with
		/// state {exp, frame, env, globals}. Label 1 comes from flatmap in m78912, where the frame
		/// arrives as arg and state holds {tail, env, globals}. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
				Sexp exp = (Sexp)state[0];
				Frame cframe = (Frame)state[1];
				Environment env = (Environment)state[2];
				Globals globals = (Globals)state[3];
				result = m78910(exp, cframe, env, globals);
 break;
				case 1:
				Compound _exp = (Compound)state[0];
				Frame _cframe = (Frame) arg;
				Environment _env = (Environment)state[1];
				Globals _globals = (Globals)state[2];
				result = m78906(_exp, _cframe, _env, _globals);
 break;
			}
			return result;
		}
	}
}
