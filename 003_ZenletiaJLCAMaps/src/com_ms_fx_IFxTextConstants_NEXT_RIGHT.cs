/*
 * Picks one of three results depending on the shape of the head of the arguments, and tries the
 * alternatives in a fixed order. apply stores the arguments under m8. m3904 reads that value back
 * and runs the matchers m3906, m3908 and z13909. Each matcher returns a frame on success or
 * KStream.theEmptyStream on failure. A successful frame is adjoined to the environment before the
 * branch's result is read, and Globals.FALSE is returned when nothing matches.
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
	
	public class com_ms_fx_IFxTextConstants_NEXT_RIGHT:ClosureAtom
	{
		public com_ms_fx_IFxTextConstants_NEXT_RIGHT(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			
			
			
			// m3904 looks up this same key m8, so the two must stay in step.
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, this.env);
			
			return this.m3904(env, globals);
		}
		
		public Flowable m3904(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable res = null;
			Frame frame = PairFrame.nil;
			
			// Order matters here: a head that passes the m24 check with two trailing elements is
			// claimed before the m34 branch or the fallback is tried.
			if((res=m3906(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			
			else if((res=m3908(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				// The value under z135 is invoked with an empty argument list, and its result is
				// returned as is.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			
			else if((res=z13909(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame without looking at expr, so the third branch succeeds whenever
		/// that frame is not the empty stream.
		/// </summary>
		public Flowable z13909(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m3908(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
			/* END constraint */
			return this.z13907(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable z13907(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty remainder matches, so the m34 functor must stand alone with no
			// operands.
			if(exp == Compound.nil)
			{
				return cframe;
			} /* END iff */ else return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable m3906(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
			/* END constraint */
			return this.z13905(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable z13905(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: a head of m24 followed by x and y leaves a cdr of length 2, which binds m20
			// to x and z121 to y. Any other length fails with the empty stream.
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
