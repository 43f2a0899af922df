/*
 * Selects a result from the structure of the head of its arguments by running three matchers in
 * turn. apply records the arguments under m8, and m3914 reads that head back. m3916 accepts an m24
 * functor with exactly two operands. m3918 accepts a bare m34 functor. z13919 returns its input
 * frame unchanged. The first non-empty frame is joined to the environment before the branch reads
 * z11815, calls z135, or yields Compound.nil; Globals.FALSE is the result when all three fail.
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
	
	public class com_ms_fx_IFxTextConstants_NEXT_UP:ClosureAtom
	{
		public com_ms_fx_IFxTextConstants_NEXT_UP(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			
			
			
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, this.env);
			
			return this.m3914(env, globals);
		}
		
		public Flowable m3914(Environment env, Globals globals)
		{
			// getHead takes only the first element of the m8 value, so any later arguments play no
			// part in the dispatch.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable res = null;
			Frame frame = PairFrame.nil;
			
			if((res=m3916(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				// z11815 is not bound by m3916's frame, so it is resolved from the adjoined
				// environment or one of its enclosing scopes.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			
			else if((res=m3918(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// The frame from m3918 carries no bindings on success, so adjoining it changes no
				// lookup that z135 depends on.
				env=env.adjoin((Frame)res.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			
			else if((res=z13919(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			
			else return Globals.FALSE;
		}
		
		public Flowable z13919(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m3918(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the head is not the m34 functor, and
			// that sends control to the empty-stream return below.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
			/* END constraint */
			return this.z13917(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable z13917(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			} /* END iff */ else return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable m3916(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
			/* END constraint */
			return this.z13915(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		} /* END APPLICATION */
		
		public Flowable z13915(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: the operand list (p q) binds m20 to p and then z121 to q. The list (p) or
			// (p q r) yields the empty stream instead.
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
