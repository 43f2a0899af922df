/*
 * Accepts a single argument value and chooses a result by the shape of its head. apply matches the
 * arguments into m18968, and Dispatch then tries three shapes in order: a m19016 term holding
 * exactly one m19006 term with two arguments, a z119033 term with no arguments, and a fallback. A
 * matcher reports success with a Frame and failure with KStream.theEmptyStream, and only a
 * successful frame is adjoined before its branch runs.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_Variant_getObjectRef : ClosureAtom
	{
		public com_ms_com_Variant_getObjectRef(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			// Dispatch depends on the environment that mmpat returns here, because it looks up
			// m18968 in that environment rather than in the captured env.
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968,args,env);
			return Dispatch(matchEnv,globals);
		}
		public Flowable Dispatch(Environment env,Globals globals)
		{
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable result = null;
			Frame emptyFrame = PairFrame.nil;
			if((result = MatchWrappedPattern(subject,emptyFrame,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// The matched frame supplies m19002 and z119003. The value of m19002 is crossed
				// with Compound.consFunc and Compound.nil, and the result is passed to z119071
				// with a null expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals);
			}
			else
			{
				if((result = MatchEmptyPattern(subject,emptyFrame,env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result.getHead());
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply((Compound)Compound.nil,(Flowable)null,globals);
				}
				else
				{
					// Reached only when both earlier matchers return KStream.theEmptyStream;
					// MatchAny passes PairFrame.nil straight back, and the branch returns
					// Compound.nil.
					if((result = MatchAny(subject,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)result.getHead());
						return Compound.nil;
					}
					else
						return Globals.FALSE;
				}
			}
		}

		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable MatchEmptyPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null)
				return MatchNoArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchNoArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The z119033 term must carry no arguments at all: (z119033) matches, while (z119033
			// x) does not.
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchWrappedPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null)
				return MatchWrappedArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchWrappedArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly one wrapped term is required, and MatchInnerPattern then matches that term
			// further.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchInnerPattern(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInnerPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null)
				return BindInnerArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindInnerArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Length must be 2. Given (p q), m19002 is bound to p and then z119003 to q, in that
			// order; any other length produces KStream.theEmptyStream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
