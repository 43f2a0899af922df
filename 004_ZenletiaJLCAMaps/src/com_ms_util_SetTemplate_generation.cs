/*
 * Runs the same three-shape rule match as its sibling map. It tries a functor shape, then a list
 * shape, then a default, and returns a value for the first shape that matches. apply binds the
 * argument list under m5618 before evaluateRules runs the matchers. Every matcher returns a Frame
 * of bindings or KStream.theEmptyStream. The list shape splits its work: matchElementPattern
 * handles the first element, and flatmap resumes through call with label 0 to check the remainder
 * in bindRemainingElement.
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
	/// The constructor only passes its Environment to the base ClosureAtom, and apply uses that env
	/// as the scope when it binds the incoming arguments.
	/// </summary>
	public class com_ms_util_SetTemplate_generation : ClosureAtom
	{
		/// <summary>
		/// Resumes list matching after matchElementPattern has produced a frame. For label 0,
		/// state[0] is the remaining list, state[1] the environment and state[2] the globals, and
		/// arg is the frame. Other labels fall through to null.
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
		
		public com_ms_util_SetTemplate_generation(Environment env):base(env)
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
			// getHead picks out the first argument only, so nothing after it influences which rule
			// matches.
			Sexp expr = ((Sexp) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead()));
			Flowable matched = null;
			Frame cframe = PairFrame.nil;
			// The branches run top to bottom. An expression that fits both the functor and the
			// list checks is therefore handled by the functor branch.
			if ((matched = matchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The first frame of the match result is adjoined, and the value is then looked up
				// in the extended environment.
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
				// Unlike the other branches, the default branch yields Compound.nil rather than a
				// looked-up variable.
				env = env.adjoin((Frame) matched.getHead());
				return ((Flowable) (Compound.nil));
			}
			// Only reached when every matcher returned KStream.theEmptyStream.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Ignores the expression and returns the supplied frame as it is.
		/// </summary>
		public  Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The expression must pass WfeHelper.wfeFunctorCheckExpression against m7644, after which
		/// only its cdr goes on to element matching.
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
				// Each frame produced for the first element is passed by flatmap to call with
				// label 0. Any change to the state array layout must be mirrored in the casts in
				// call. Example: with (E c) and E matching, the continuation receives (c).
				return matchElementPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable bindRemainingElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs a list of exactly one item. (c) adds z17641 bound to c, and an empty or longer
			// list yields the empty stream.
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
			// Binds by position and only for exactly two arguments. For (a b), z15631 gets a and
			// m5632 gets b, and any other count yields the empty stream.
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
		/// Applies the z15635 check and the two-argument binding of matchElementPattern to the
		/// whole expression instead of to a single list element.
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
