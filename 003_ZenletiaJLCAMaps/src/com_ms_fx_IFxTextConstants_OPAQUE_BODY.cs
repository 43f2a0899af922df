/*
 * Chooses what to return by matching the head of its arguments against three patterns, tried in
 * sequence. apply places the arguments under m8, and m3924 reads the head back. The matchers each
 * hand back either a frame or KStream.theEmptyStream. m3926 binds m20 and z121 from a two-operand
 * m24 form. m3928 takes an operand-less m34 form. z13929 passes its frame straight through. The
 * winning frame is adjoined first so its bindings are visible to the result lookup.
 */
namespace Zenletia.JLCA.Maps
{
	using System.Resources;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_fx_IFxTextConstants_OPAQUE_BODY:ClosureAtom
	{
		public com_ms_fx_IFxTextConstants_OPAQUE_BODY(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			
			
			
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, this.env);
			
			return this.m3924(env, globals);
		}
		
		public Flowable m3924(Environment env, Globals globals)
		{
			// The m8 binding comes from MUtils.mmpat in apply, so m3924 must run on the
			// environment that apply produced.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable res = null;
			Frame frame = PairFrame.nil;
			
			if((res=m3926(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				// After an m24 match, m20 and z121 are in scope, but the value returned is
				// whatever the environment holds for z11815.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			
			else if((res=m3928(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			
			else if((res=z13929(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback branch discards the environment it builds and always returns
				// Compound.nil.
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			
			else return Globals.FALSE;
		}
		
		public Flowable z13929(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m3928(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
			/* END constraint */
			return this.z13927(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable z13927(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			} /* END iff */ else return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable m3926(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A successful functor check returns the matched expression, and its cdr holds the
			// operands that z13925 counts.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
			/* END constraint */
			return this.z13925(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable z13925(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. For example, an m24 form with operands a and b
			// binds m20 to a and z121 to b, each taken from car before the list advances to cdr.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} /* END iff */ else return KStream.theEmptyStream;
		} /* END APPLICATION */
	}
}
