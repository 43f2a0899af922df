/*
 * Rewrites one matched expression by trying three rules in order. apply binds the incoming
 * arguments under m18968, and evaluateRules hands the head of that binding to matchFirstRule, then
 * matchSecondRule, then matchDefaultRule. Each matcher returns either a Frame of bindings or
 * KStream.theEmptyStream, which means no match. Only the first rule's chain, through
 * matchInnerFunctor and bindInnerArgs, adds bindings. The winning frame is adjoined to the
 * environment before that rule's result is built from functions looked up by name.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The post-transformation mapping for member 'getCurrencyRef'
	/// in interface 'com.ms.com.Variant'.
	/// </summary>
	public  class com_ms_com_Variant_getCurrencyRef : ClosureAtom
	{
		public com_ms_com_Variant_getCurrencyRef (Environment env) : base(env)
		{}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)			
		{
			Environment lenv = null;
			// evaluateRules reads m18968 from this local environment, so it must receive lenv
			// rather than the closure's env.
			lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env);
			return (Flowable) evaluateRules(lenv, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			Sexp exp = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// The casts to object make this a reference comparison that no user-defined == can
			// change; any result other than theEmptyStream is a frame.
			if ((object)(res = this.matchFirstRule(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame) res.getHead());
					// Example: for m19016 wrapping m19006 with arguments x and y, m19002 is bound
					// to x. The result is z119069 applied to a list built with cross and
					// Compound.consFunc from m19134 called with no arguments and z119071 applied
					// to a one-element list holding x.
					return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119069).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19134).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
				}
			else
				if ((object)(res = matchSecondRule(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame) res.getHead());
					// The second rule binds nothing, so its result is m19034 called with no
					// arguments.
					return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply((Compound) Compound.nil, (Flowable) null, globals);
				}
				else
					if ((object)(res = matchDefaultRule(exp, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) 
					{
						// matchDefaultRule gets PairFrame.nil and returns it unchanged, so no
						// bindings are added and the result is the empty list.
						env = env.adjoin((Frame) res.getHead());
						return (Flowable) Compound.nil;
					}
			return (Flowable) Globals.FALSE;
		}
		public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) cframe;
		}
		public Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result counts as a match on functor z119033 and is cast to Compound; its
			// cdr is the argument list.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null) 
				return (Flowable) matchSecondRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor matches only with no arguments.
			if ((object)exp == (object)Compound.nil) 
				return (Flowable) cframe;
			return KStream.theEmptyStream;
		}
		public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19016)) != null) 
				return (Flowable) matchFirstRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted; an empty list or two or more arguments yields
			// theEmptyStream.
			if ((object)exp != (object)Compound.nil) 
				if ((object)exp.cdr == (object)Compound.nil) 
					return (Flowable) matchInnerFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19006)) != null) 
				return (Flowable) bindInnerArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable bindInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: arguments (a b) bind m19002 to a and z119003 to b; three arguments yield
			// theEmptyStream and no partial frame is returned.
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119003, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			else
				return (Flowable) KStream.theEmptyStream;
		}
	}
}
