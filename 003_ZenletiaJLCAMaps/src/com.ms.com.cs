/*
 * Maps one expression through the same three-rule chain as the getCurrencyRef mapping, with one
 * difference: a first-rule match calls z119121 rather than m19134 to build the head of the list
 * passed to z119069. The arguments are bound under m18968, and the head of that value is matched
 * against an m19016 form wrapping an m19006 form, then a bare z119033 form, then a default. A
 * match returns a frame that is adjoined before the result is computed; theEmptyStream signals
 * failure at every level.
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
	/// The post-transformation mapping for member 'getCurrency'
	/// in interface 'com.ms.com.Variant'.
	/// </summary>
	public  class com_ms_com_Variant_getCurrency : ClosureAtom
	{
		public com_ms_com_Variant_getCurrency (Environment env) : base(env)
		{}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)			
		{
			Environment lenv = null;
			// The arguments go through MUtils.mmpat on top of the closure's env, and evaluateRules
			// looks up m18968 in the returned environment.
			lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968, args, env);
			return (Flowable) evaluateRules(lenv, globals);
		}
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched.
			Sexp exp = (Sexp) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m18968).getHead();
			Flowable res = null;
			// The first two rules start from this empty frame, and the default rule is given
			// PairFrame.nil directly.
			Frame cframe = PairFrame.nil;
			if ((object)(res = this.matchFirstRule(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame) res.getHead());
					// The first element comes from z119121 called with no arguments. The second is
					// z119071 applied to a list holding the m19002 binding, which is the first
					// argument of the inner m19006 form. z119069 receives both elements together.
					return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119069).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119121).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119071).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19002).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
				}
			else
				if ((object)(res = matchSecondRule(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) 
				{
					env = env.adjoin((Frame) res.getHead());
					// A bare z119033 form maps to the result of calling m19034 with no arguments.
					return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.m19034).apply((Compound) Compound.nil, (Flowable) null, globals);
				}
				else
					if ((object)(res = matchDefaultRule(exp, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) 
					{
						env = env.adjoin((Frame) res.getHead());
						return (Flowable) Compound.nil;
					}
			// Returned only when all three matchers yield theEmptyStream.
			return (Flowable) Globals.FALSE;
		}
		public Flowable matchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) cframe;
		}
		public Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx.z119033)) != null) 
				return (Flowable) matchSecondRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable matchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument after z119033 makes the second rule fail.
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
			// The outer m19016 form must have exactly one argument, and that argument is then
			// checked as an m19006 form.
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
			// The Length check rejects any other count before binding, so a frame is returned only
			// with both bindings present.
			if (exp.Length() == 2) 
			{
				// Each addBinding result is reassigned to cframe, so the second binding is added
				// to the frame that already holds the first.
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
