/*
 * Matches the first argument against three rule shapes in a fixed order and returns a result for
 * the first shape that matches. apply binds the argument list under m5618, and evaluateRules then
 * tries matchFunctorPattern, matchListPattern and matchDefault. Each matcher returns either a
 * Frame of bindings or KStream.theEmptyStream to mean no match. The list shape checks one element
 * with matchElementPattern, then continues through flatmap into call with label 0, which passes
 * the rest of the list to bindRemainingElement.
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
	/// The environment given to the constructor goes to the base ClosureAtom, and apply later reads
	/// it back through env as the scope for matching arguments.
	/// </summary>
	public class com_ms_util_SetTemplate_foundIn : ClosureAtom
	{
		/// <summary>
		/// Continuation entry reached through the GenericInternalFunction built in
		/// matchListElements. Label 0 unpacks the state array in the order rest-of-list,
		/// environment, globals, and uses arg as the frame from matchElementPattern. Any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			
			Flowable jlcaResult__ = null;
			
			switch (label)
			{
				
				#region F
				
				case (0) :
				{
					jlcaResult__ = bindRemainingElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				}
				
				#endregion F
				
				default: break;
				
			}
			return jlcaResult__;
			
		}
		
		public com_ms_util_SetTemplate_foundIn(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
			return evaluateRules(matchEnv, globals);
		}
		
		#region CPS Support Code
		
		public Flowable evaluateRules(Environment env, Globals globals)
		{
			// Only the first element of the value bound to m5618 is matched, and any further
			// arguments are ignored here.
			Sexp expr = ((Sexp) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead()));
			Flowable matched = null;
			Frame cframe = PairFrame.nil;
			// Order matters: the functor shape is tried before the list shape, and the first
			// matcher that returns something other than KStream.theEmptyStream decides the result.
			if ((matched = matchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// getHead takes the first frame from the match result, and the value returned is
				// read from the environment after those bindings are adjoined.
				env = env.adjoin((Frame) matched.getHead());
				return ((Flowable) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641)));
			}
			else if ((matched = matchListPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matched.getHead());
				return ((Flowable) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641)));
			}
			else if ((matched = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback branch returns Compound.nil instead of a value looked up from the
				// environment.
				env = env.adjoin((Frame) matched.getHead());
				return ((Flowable) (Compound.nil));
			}
			// Reached only when none of the three matchers gives a result other than
			// KStream.theEmptyStream.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it is given, unchanged, whatever the expression is.
		/// </summary>
		public  Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Proceeds only when WfeHelper.wfeFunctorCheckExpression accepts exp against m7644, and
		/// then matches only the cdr, so the leading item is not examined.
		/// </summary>
		public  Flowable matchListPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp sxPat0 = exp;
			if ((sxPat0 = WfeHelper.wfeFunctorCheckExpression(sxPat0, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m7644)) != null)
			{
				return matchListElements(((Compound) sxPat0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable matchListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// flatmap feeds each frame from matchElementPattern into call with label 0. The
				// order of the state array must match the casts in call. Example: for the elements
				// (E c), where E passes matchElementPattern, matching continues with the rest (c).
				return matchElementPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable bindRemainingElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element remains: (c) binds z17641 to c, while () or
			// (c d) give the empty stream. As a result, the list shape needs exactly two elements
			// after its head.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z17641, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable matchElementPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp sxPat0 = exp;
			if ((sxPat0 = WfeHelper.wfeFunctorCheckExpression(sxPat0, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
			{
				return bindElementArguments(((Compound) sxPat0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable bindElementArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For a cdr of (a b), z15631 is bound to a and
			// m5632 to b, and one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same z15635 check and two-argument binding as matchElementPattern, but applies
		/// them to the whole expression rather than to one list element.
		/// </summary>
		public  Flowable matchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp sxPat0 = exp;
			if ((sxPat0 = WfeHelper.wfeFunctorCheckExpression(sxPat0, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
			{
				return bindFunctorArguments(((Compound) sxPat0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable bindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion
        
        
	}
}
