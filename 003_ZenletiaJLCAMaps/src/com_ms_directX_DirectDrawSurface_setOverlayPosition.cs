/*
 * Computes a result by matching this closure's arguments and then applying functions looked up in
 * the environment to the matched parts. apply binds the arguments under m33076, and TransformBody
 * tests the head of that value against two specific shapes and then a catch-all, taking the first
 * that succeeds. Each test returns either a Frame of bindings or KStream.theEmptyStream. A
 * successful Frame is adjoined to the environment before the result is assembled from the bound
 * variables. The first shape needs a nested match, so its remaining arguments are bound later
 * through flatmap and call, which resumes BindFirstPatternTail under label 0.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// A ClosureAtom whose apply runs the pattern dispatch below, and whose call method serves as
	/// the continuation for the nested match.
	/// </summary>
	public class com_ms_directX_DirectDrawSurface_setOverlayPosition:ClosureAtom
	{
		
		/// <summary>
		/// The environment given here is the one apply matches against, passed on to ClosureAtom
		/// unchanged.
		/// </summary>
		public com_ms_directX_DirectDrawSurface_setOverlayPosition(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// mmpat matches the incoming argument list against the pattern variable m33076 in the
			// closure's environment, and the returned environment carries the binding that
			// TransformBody reads.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
			return TransformBody(matchEnv, globals);
		}
		
		public Flowable TransformBody(Environment env, Globals globals)
		{
			// The head of the value bound to m33076 is the single expression that all three
			// pattern tests inspect.
			Sexp cof_value1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			Flowable tempObj0;
			// Both specific tests start from the empty frame PairFrame.nil, so their bindings come
			// only from the expression itself.
			Frame cframe0 = PairFrame.nil;
			// Failure is signalled by the exact KStream.theEmptyStream object, so the test
			// compares references rather than values.
			if (((object) (tempObj0 = MatchFirstPattern(cof_value1, cframe0, env, globals))) != ((object) KStream.theEmptyStream))
			{
				// The head of the successful result is the Frame, and adjoining it makes m33088,
				// z133089, z133093 and m33094 visible to the lookups below.
				env = env.adjoin((Frame) tempObj0.getHead());
				// Applies m33098 to two values: z133099 of (m33100 of m33088, the constant
				// m37264), and z133101 of (m33100 of z133093, m33100 of m33094). Each argument
				// list is chained with cross and Compound.consFunc and ends at Compound.nil, and
				// null is passed as the expression argument.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37264).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if (((object) (tempObj0 = MatchSecondPattern(cof_value1, cframe0, env, globals))) != ((object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) tempObj0.getHead());
				// Applies z133105 to five values: FALSE; m33106 of the results of z133107 and
				// m33108; the constant m37264; z133109 of two parallel m33110 calls; and m33080 of
				// the constant m7352. Of the two m33110 calls, one is for z133093 and one for
				// m33094. Each wraps MUtils.theexecuting of a one-element Compound holding
				// z133113, between calls to z133111 and z133245. Calls that take no arguments
				// receive Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m37264).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if (((object) (tempObj0 = MatchAnyPattern(cof_value1, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				// The catch-all frame holds no bindings, so adjoining it leaves the lookups
				// unchanged.
				env = env.adjoin((Frame) tempObj0.getHead());
				// When neither specific shape fits, the result is the empty list.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame untouched whatever expr is, so any expression passes this test
		/// with no new bindings.
		/// </summary>
		public Flowable MatchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when the expression's functor is not m33104;
			// otherwise its cdr is the argument list.
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104))) != null)
				return BindSecondPatternArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindSecondPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: (m33104 a b) binds z133093 to a and m33094 to b,
			// while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first shape has functor z133097, and its first argument must itself be an m33092
		/// form.
		/// </summary>
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097))) != null)
				return MatchFirstPatternArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchFirstPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list has no room for the inner form, so it fails at once.
			if (((object) exp) != ((object) Compound.nil))
			{
				// The inner form is matched first, and its frames are then passed to the
				// continuation built below.
				Flowable firstProcessor0 = MatchInnerPattern(exp.car, cframe, env, globals);
				com_ms_directX_DirectDrawSurface_setOverlayPosition thisRclObj0 = this;
				int label0 = 0;
				// The order of this array must match the casts in call: index 0 is the remaining
				// arguments, 1 the environment, 2 the globals. Label 0 selects
				// BindFirstPatternTail.
				object[] arr0 = new object[]{exp.cdr, env, globals};
				return firstProcessor0.flatmap(new GenericInternalFunction(thisRclObj0, label0, arr0));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable BindFirstPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments must follow the inner form. For example, (z133097 (m33092 p q)
			// c d) ends with m33088=p, z133089=q, z133093=c and m33094=d, but the same form
			// without d fails here.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092))) != null)
				return BindInnerPatternArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable BindInnerPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner form must have exactly two arguments, bound in order to m33088 and
			// z133089.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry used by GenericInternalFunction, where arg is a frame produced by the
		/// inner match. Any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case  0: 
					
					result = BindFirstPatternTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return result;
		}
	}
}
