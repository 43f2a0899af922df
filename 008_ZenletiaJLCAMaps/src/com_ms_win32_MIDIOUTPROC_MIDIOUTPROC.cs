/*
 * Runs one rewrite rule written in the Kablok runtime. apply binds the call arguments to a pattern
 * variable, and Evaluate reads that binding back and takes its head. MatchFunctor and
 * MatchArguments check that head for a specific functor with exactly one argument. On a match,
 * BuildResult runs with the extended environment and returns a nested expression built from
 * closures looked up in it. A miss falls through to MatchAny, whose result leads to an empty
 * Compound, or else to Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// ClosureAtom responsible for executing the body associated to the pattern of
	/// 'com.ms.win32.MIDIOUTPROC.MIDIOUTPROC'.
	/// </summary>
	public class com_ms_win32_MIDIOUTPROC_MIDIOUTPROC
		: ClosureAtom {
		/// <summary>
		/// Keeps the defining environment; the pattern bindings and the closures that BuildResult
		/// calls are later looked up from it or from frames adjoined to it.
		/// </summary>
		public com_ms_win32_MIDIOUTPROC_MIDIOUTPROC(Environment env) : base(env) {}
		
		/// <summary>
		/// Entry point: matches args against the pattern keyed by m12756 in the closure's own
		/// environment, then evaluates the body in the resulting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return Evaluate(env, globals);
		}
		/// <summary>
		/// Tries the branches in order: functor match first, then the MatchAny fallback, then
		/// FALSE. Each branch that succeeds adjoins the first frame of its solution stream before
		/// continuing.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals) {
			// Takes the head of whatever apply bound to m12756, so only the first element of the
			// matched arguments is inspected.
			Sexp __p_sexprTypedExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solNext = null;
			Frame returnedFrame = PairFrame.nil;
			// Matching starts from PairFrame.nil. A result other than KStream.theEmptyStream means
			// success, and its head is the frame with the new binding.
			if ((solNext = MatchFunctor(__p_sexprTypedExpr, returnedFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) solNext.getHead());
				return BuildResult(env, globals);
			}
			else if (((solNext = MatchAny(__p_sexprTypedExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin((Frame) solNext.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Matches without checking anything and returns the incoming frame unchanged as the
		/// solution.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Expects the environment to hold the argument bound by MatchArguments under m12774.
		/// </summary>
		public Flowable BuildResult(Environment env, Globals globals) {
			// Calls z112761 with the value of z117529 as its single argument. forceAllSolutions
			// evaluates every solution, and the result is then discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)
				
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117529)
				 
				
					.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
				, (Flowable)null, globals)
			
			
				.forceAllSolutions();
			
			// Calls z112791 on an argument list built with Compound.consFunc. It nests calls to
			// m12792, z112763, m12764 and z112765, the last made with no arguments, beside the
			// constant atoms m17552, m17530 and z11917 and two calls to z112793.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791)
				
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)
				 
				
					.apply((Compound) Compound.nil
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17552)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
			)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)
				 
				
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)
				 
				
					.apply((Compound) Compound.nil
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17530)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
			)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793)
				 
				
					.apply((Compound) Compound.nil
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
			)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z11917)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
			)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
			)
				, (Flowable)null, globals)
			
				.cross((InternalFunction) Compound.consFunc
				, (Flowable) Compound.nil)
				, (Flowable)null, globals);
		}

		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp does not have the functor z112789.
		/// Otherwise its cdr, the argument list, goes on to MatchArguments.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument. Zero arguments (nil) or two or more (non-nil cdr) yield
		/// the empty stream.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				// Binds the single argument to m12774 in a frame extended from cframe. That frame
				// is returned directly as the solution.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
					(Flowable) exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
