/*
 * Rewrites one argument term by trying four guarded pattern rules in order and running the action
 * of the first rule that matches. apply matches the arguments against the pattern m4916, and
 * applyRules takes the first value bound to m4916 and tries matchRule1 to matchRule4, then
 * matchDefault. Each matcher checks a functor with WfeHelper.wfeFunctorCheckExpression, binds
 * subterms into a Frame and then evaluates a guard. Steps that yield streams continue through
 * flatmap with GenericInternalFunction, which calls back into call with a label naming the next
 * step. Rules 1 and 3 build a new term, while rules 2 and 4 apply m4938 with no arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The state shared by all methods is the environment passed to the base ClosureAtom. Match
	/// bindings travel as Frame objects, which are adjoined to that environment only once a rule is
	/// chosen.
	/// </summary>
	public class com_ms_awt_GraphicsX_setColor : ClosureAtom
	{
		/// <summary>
		/// The given environment is the one apply matches the incoming arguments against.
		/// </summary>
		public com_ms_awt_GraphicsX_setColor(Environment env) : 
			base(env)
		{
		}
		
		/// <summary>
		/// exp is not read here. Only args and the closure's own env decide the outcome.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
		    // mmpat binds the whole argument list against the pattern m4916 and returns an
		    // environment that holds that binding for applyRules to look up.
		    matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916, args, env);
		    return applyRules(matchEnv, globals);
		}
		/// <summary>
		/// Rules are tried strictly in order and the first match wins. A term that would satisfy
		/// both rule 1 and rule 3, or both rule 2 and rule 4, always takes the earlier rule.
		/// </summary>
		public Flowable applyRules(Environment env, Globals globals)
		{
		    // getHead takes only the first value bound to m4916, so any further values are not
		    // examined.
		    Sexp exp3 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916).getHead();
		    Flowable matchresults10 = KStream.theEmptyStream;
		    // Each rule starts from an empty frame, so no binding from one attempt leaks into the
		    // next.
		    Frame cframe11 = PairFrame.nil;
		    
				// A match result is a stream of frames, and the empty stream means the rule
				// failed. Only the first frame (getHead) is used, so any other solutions are
				// dropped.
				if ((matchresults10 = matchRule1(exp3, cframe11, env, globals))
				    != KStream.theEmptyStream ) {
					// Adjoining the frame puts z14927 and m4998 in scope, and rewriteRule1 reads
					// both by name.
					env = env.adjoin((Frame)matchresults10.getHead());
				    return rewriteRule1((Environment)env, globals);
				} else if ((matchresults10 = matchRule2(exp3, cframe11, env, globals))
				    != KStream.theEmptyStream ) {
					env = env.adjoin((Frame)matchresults10.getHead());
				    // Rule 2 uses only the match to decide. Its action applies m4938 to an empty
				    // argument list and ignores the bound values.
				    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4938).apply((Compound)Compound.nil, (Flowable)null, globals);
				} else if ((matchresults10 = matchRule3(exp3, cframe11, env, globals))
				    != KStream.theEmptyStream ) {
					// Rule 3 is reached only when rule 1 failed on the same shape, which in
					// practice means rule 1's guard failed.
					env = env.adjoin((Frame)matchresults10.getHead());
				    return rewriteRule3((Environment)env, globals);
				} else if ((matchresults10 = matchRule4(exp3, cframe11, env, globals))
				    != KStream.theEmptyStream ) {
					env = env.adjoin((Frame)matchresults10.getHead());
				    // Rule 4 has the same action as rule 2. It differs only in the constant its
				    // guard tests against.
				    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4938).apply((Compound)Compound.nil, (Flowable)null, globals);
				} else if ((matchresults10 = matchDefault(exp3, PairFrame.nil, env, globals))
				    != KStream.theEmptyStream ) {
					// matchDefault hands back the PairFrame.nil it is given, so this branch is
					// taken whenever that frame is not the empty stream, and the call yields
					// Compound.nil. Globals.FALSE is returned only if the default match fails too.
					env = env.adjoin((Frame)matchresults10.getHead());
				    return Compound.nil;
				} else return Globals.FALSE;
		    
		}
		/// <summary>
		/// The fallback matcher accepts anything and returns the incoming frame unchanged, adding
		/// no bindings.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe; }
		/// <summary>
		/// Rule 4 requires the functor z14937, which is the same head as rule 2.
		/// </summary>
		public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    
				{
					// wfeFunctorCheckExpression returns the term when its functor fits and null
					// otherwise. The cdr of the result is the term's argument list.
					Sexp part17362 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14937);
					if (part17362 != null) return matchRule4Args((Compound)(part17362).cdr, cframe, env, globals);
					else return KStream.theEmptyStream;
				}
		    
		}
		/// <summary>
		/// The argument list must have exactly one element. For example, a list of two elements, or
		/// an empty list, returns the empty stream without binding anything.
		/// </summary>
		public Flowable matchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp != Compound.nil
				    && exp.cdr == Compound.nil)
				    return checkRule4Guard(bindRule4Color(exp.car, cframe, env, globals),
							env, globals);
				else return KStream.theEmptyStream;
		    
		}
		/// <summary>
		/// The guard runs once per candidate frame. Each guard value other than Globals.FALSE lets
		/// the frame through, and a FALSE value or an empty result drops it.
		/// </summary>
		public Flowable checkRule4Guard(Flowable matchresult, Environment env, Globals globals)
		{
		    
				if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				else {
				    Flowable result = null;
					result = evalRule4Guard(env.adjoin((Frame)matchresult), globals);
					// An empty guard result means failure. A single value is compared directly
					// with Globals.FALSE. A result with several values is flat-mapped through
					// label 5 in call, which keeps the frame once for each value that is not
					// FALSE.
					if (result == KStream.theEmptyStream)
					    result = KStream.theEmptyStream;
					else if (result.isSingletonStream())
					    if (result != Globals.FALSE) result = matchresult;
					    else result = KStream.theEmptyStream;
					else
					    result = result.flatmap(new GenericInternalFunction(this, 5, new  object[]{matchresult}));
				    return result;
				}
		    
		}
		/// <summary>
		/// The guard applies z15139 to a two-element list. The first element is the value bound to
		/// m4998 and the second is m7038 applied to the constant z1121.
		/// </summary>
		public Flowable evalRule4Guard(Environment env, Globals globals)
		{
		    // The guard evaluates in an environment that already holds the candidate frame.
		    // Without that, the lookup of m4998 would not see the value just matched.
		    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Binds the single argument to m4998 as it stands, with no further checks, and returns the
		/// extended frame.
		/// </summary>
		public Flowable bindRule4Color(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, (Flowable)exp));
		    return cframe;
		}
		/// <summary>
		/// rewriteRule3 has the same body as rewriteRule1. It relies on z14927 and m4998 having
		/// been adjoined to env by applyRules.
		/// </summary>
		public Flowable rewriteRule3(Environment env, Globals globals)
		{
		    // The result of this call is discarded, but forceAllSolutions evaluates every solution
		    // before the result term is built. This keeps that step ahead of the calls on the next
		    // line.
		    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z16813).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6814).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Returns m4986 applied to two values. The first is z15127 applied to z14975 of
			// m6816() and the constant z18343. The second is m4988 applied to m5158 of the z14927
			// binding and m5158 of the m4998 binding.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4986).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14975).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6816).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z18343).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4988).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Rule 3 has the same shape as rule 1: the functor m4934, whose first argument has the
		/// functor z14931 and whose remaining arguments are a single value.
		/// </summary>
		public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    
				{
					Sexp part17354 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934);
					if (part17354 != null) return matchRule3Args((Compound)(part17354).cdr, cframe, env, globals);
					else return KStream.theEmptyStream;
				}
		    
		}
		/// <summary>
		/// The receiver match can yield a stream of frames. flatmap uses label 4 to carry the
		/// remaining arguments, env and globals into matchRule3Color for each frame.
		/// </summary>
		public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp != Compound.nil)
				    return matchRule3Receiver(exp.car, cframe, env, globals).flatmap(new
							GenericInternalFunction(this, 4,
							new  object[]{exp.cdr, env, globals}));
				else return KStream.theEmptyStream;
		    
		}
		/// <summary>
		/// Called from call with the frame produced by the receiver match, so the m4998 binding is
		/// added on top of the z14927 and m4928 bindings.
		/// </summary>
		public Flowable matchRule3Color(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp != Compound.nil
				    && exp.cdr == Compound.nil)
				    return checkRule3Guard(bindRule3Color(exp.car, cframe, env, globals),
							env, globals);
				else return KStream.theEmptyStream;
		    
		}
		/// <summary>
		/// Same filtering as checkRule4Guard. A result with several values continues through label
		/// 3 in call.
		/// </summary>
		public Flowable checkRule3Guard(Flowable matchresult, Environment env, Globals globals)
		{
		    
				if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				else {
				    Flowable result = null;
					result = evalRule3Guard(env.adjoin((Frame)matchresult), globals);
					if (result == KStream.theEmptyStream)
					    result = KStream.theEmptyStream;
					else if (result.isSingletonStream())
					    if (result != Globals.FALSE) result = matchresult;
					    else result = KStream.theEmptyStream;
					else
					    result = result.flatmap(new GenericInternalFunction(this, 3, new  object[]{matchresult}));
				    return result;
				}
		    
		}
		/// <summary>
		/// Same as evalRule4Guard. It tests against the constant z1121, unlike rules 1 and 2, which
		/// use m1978.
		/// </summary>
		public Flowable evalRule3Guard(Environment env, Globals globals)
		{
		    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable bindRule3Color(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, (Flowable)exp));
		    return cframe;
		}
		/// <summary>
		/// Checks that the first argument has the functor z14931 before binding its two parts.
		/// </summary>
		public Flowable matchRule3Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    
				{
					Sexp part17346 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14931);
					if (part17346 != null) return bindRule3Receiver((Compound)(part17346).cdr, cframe, env, globals);
					else return KStream.theEmptyStream;
				}
		    
		}
		/// <summary>
		/// Accepts exactly two sub-arguments, binding the first to z14927 and the second to m4928.
		/// Any other count fails with the empty stream.
		/// </summary>
		public Flowable bindRule3Receiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp.Length() == 2) {
				    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				} else return KStream.theEmptyStream;
		    
		}
		/// <summary>
		/// Rule 2 requires the functor z14937 and is tried before rule 4, which has the same shape.
		/// </summary>
		public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    
				{
					Sexp part17341 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14937);
					if (part17341 != null) return matchRule2Args((Compound)(part17341).cdr, cframe, env, globals);
					else return KStream.theEmptyStream;
				}
		    
		}
		/// <summary>
		/// Exactly one argument is required, as in matchRule4Args.
		/// </summary>
		public Flowable matchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp != Compound.nil
				    && exp.cdr == Compound.nil)
				    return checkRule2Guard(bindRule2Color(exp.car, cframe, env, globals),
							env, globals);
				else return KStream.theEmptyStream;
		    
		}
		/// <summary>
		/// Same filtering as checkRule4Guard. A result with several values continues through label
		/// 2 in call.
		/// </summary>
		public Flowable checkRule2Guard(Flowable matchresult, Environment env, Globals globals)
		{
		    
				if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				else {
				    Flowable result = null;
					result = evalRule2Guard(env.adjoin((Frame)matchresult), globals);
					if (result == KStream.theEmptyStream)
					    result = KStream.theEmptyStream;
					else if (result.isSingletonStream())
					    if (result != Globals.FALSE) result = matchresult;
					    else result = KStream.theEmptyStream;
					else
					    result = result.flatmap(new GenericInternalFunction(this, 2, new  object[]{matchresult}));
				    return result;
				}
		    
		}
		/// <summary>
		/// Tests the bound m4998 value with z15139 against m7038 of the constant m1978.
		/// </summary>
		public Flowable evalRule2Guard(Environment env, Globals globals)
		{
		    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m1978).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Binds the single argument to m4998 for the guard to read.
		/// </summary>
		public Flowable bindRule2Color(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, (Flowable)exp));
		    return cframe;
		}
		/// <summary>
		/// Builds the replacement term from the receiver part bound to z14927 and the value bound
		/// to m4998, both taken from env.
		/// </summary>
		public Flowable rewriteRule1(Environment env, Globals globals)
		{
		    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z16813).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6814).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4986).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14975).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6816).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z18343).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4988).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Rule 1 requires the functor m4934. A term with any other functor fails here before its
		/// arguments are examined.
		/// </summary>
		public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    
				{
					Sexp part17333 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934);
					if (part17333 != null) return matchRule1Args((Compound)(part17333).cdr, cframe, env, globals);
					else return KStream.theEmptyStream;
				}
		    
		}
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument is matched as the
		/// receiver and the rest go to matchRule1Color through label 1.
		/// </summary>
		public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp != Compound.nil)
				    return matchRule1Receiver(exp.car, cframe, env, globals)
						.flatmap(new GenericInternalFunction(this, 1,
								new  object[]{exp.cdr, env, globals}));
				else return KStream.theEmptyStream;
		    
		}
		/// <summary>
		/// The arguments left after the receiver must be exactly one value. For example, two
		/// trailing values fail.
		/// </summary>
		public Flowable matchRule1Color(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp != Compound.nil
				    && exp.cdr == Compound.nil)
				    return checkRule1Guard(bindRule1Color(exp.car, cframe, env,
							globals), env, globals);
				else return KStream.theEmptyStream;
		    
		}
		/// <summary>
		/// Same filtering as checkRule4Guard. A result with several values continues through label
		/// 0 in call.
		/// </summary>
		public Flowable checkRule1Guard(Flowable matchresult, Environment env, Globals globals)
		{
		    
				if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
				else {
				    Flowable result = null;
					result = evalRule1Guard(env.adjoin((Frame)matchresult), globals);
					if (result == KStream.theEmptyStream)
					    result = KStream.theEmptyStream;
					else if (result.isSingletonStream())
					    if (result != Globals.FALSE) result = matchresult;
					    else result = KStream.theEmptyStream;
					else
					    result = result.flatmap(new GenericInternalFunction(this, 0, new  object[]{matchresult}));
				    return result;
				}
		    
		}
		/// <summary>
		/// Guard for rule 1. It uses the constant m1978, the same as rule 2.
		/// </summary>
		public Flowable evalRule1Guard(Environment env, Globals globals)
		{
		    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m1978).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable bindRule1Color(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, (Flowable)exp));
		    return cframe;
		}
		/// <summary>
		/// Checks the receiver functor z14931, then binds its two sub-arguments.
		/// </summary>
		public Flowable matchRule1Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		    
				{
					Sexp part17325 = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14931);
					if (part17325 != null) return bindRule1Receiver((Compound)(part17325).cdr, cframe, env, globals);
					else return KStream.theEmptyStream;
				}
		    
		}
		/// <summary>
		/// Requires exactly two sub-arguments. exp.Length() is checked before exp.car is read
		/// twice, so the reads cannot run past the list.
		/// </summary>
		public Flowable bindRule1Receiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    
				if (exp.Length() == 2) {
				    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				} else return KStream.theEmptyStream;
		    
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. state is the object array captured
		/// when the function was created, and arg is the stream element being mapped. Labels 0, 2,
		/// 3 and 5 filter guard values, and labels 1 and 4 resume argument matching.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
		    Flowable result = null;
			switch(label)
			{
				// Label 0 is the guard filter for rule 1. state[0] is the candidate frame,
				// returned only when the guard value is not Globals.FALSE.
				case 0:
				    if (arg != Globals.FALSE) result = (Flowable)state[0];
				    else return KStream.theEmptyStream;
				    
					break;
				// Label 1 comes from matchRule1Args. arg is a receiver frame, and state holds the
				// remaining arguments, the environment and the globals, in that order.
				case 1:
				    result = matchRule1Color((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				    
					break;
				case 2:
				    if (arg != Globals.FALSE) result = (Flowable)state[0];
				    else return KStream.theEmptyStream;
				    
					break;
				case 3:
				    if (arg != Globals.FALSE) result = (Flowable)state[0];
				    else return KStream.theEmptyStream;
				    
					break;
				// Label 4 is the rule 3 counterpart of label 1, with state in the same order as in
				// matchRule3Args.
				case 4:
				    result = matchRule3Color((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				    
					break;
				// Label 5 filters guard values for rule 4, as labels 2 and 3 do for rules 2 and 3.
				case 5:
				    if (arg != Globals.FALSE) result = (Flowable)state[0];
				    else return KStream.theEmptyStream;
				    
					break;
			}
			return result;
		}
	}
}
