/*
 * Pattern-matches the value passed to this closure and picks one of three branches. apply binds
 * the arguments to m18968. Dispatch then tests the head of that binding against three shapes in
 * order: a m19016 term wrapping a two-argument m19006 term, then a bare z119033 term, then a
 * catch-all. Each matcher returns a Frame of bindings or KStream.theEmptyStream, and a matched
 * frame is adjoined to the environment before the branch reads its variables.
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
	public class com_ms_com_Variant_getObject : ClosureAtom
	{
		public com_ms_com_Variant_getObject(Environment env):base(env)
		{
		}
		/// <summary>
		/// mmpat binds args to m18968 in the captured env, and Dispatch reads its subject from the
		/// environment this call returns, so the two steps must run in this order.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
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
				// After adjoining, m19002 and z119003 hold the two inner arguments; z119071 is
				// applied to the value of m19002 crossed with Compound.consFunc and Compound.nil,
				// with a null expression argument.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals);
			}
			else
			{
				if((result = MatchEmptyPattern(subject,emptyFrame,env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result.getHead());
					// A bare z119033 term calls m19034 with an empty argument list, and nothing
					// from the subject is passed on.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply((Compound)Compound.nil,(Flowable)null,globals);
				}
				else
				{
					// MatchAny returns the frame it is given, so this branch takes any subject the
					// two earlier matchers rejected and yields Compound.nil.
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
			// Exactly one argument is allowed here; an empty list or a two-element list gives
			// KStream.theEmptyStream.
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
			// For (a b) the frame gains m19002 = a, then z119003 = b; one or three arguments give
			// KStream.theEmptyStream and add no bindings.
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
