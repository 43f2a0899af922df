/*
 * Defines three closure atoms that each handle one call pattern. apply binds the incoming
 * arguments against the pattern symbol m5224 through MUtils.mmpat and passes the resulting
 * environment to Evaluate. Evaluate takes the head of the value bound to m5224 and first tries
 * MatchFieldAccess, which accepts only an expression that passes the m5258 functor check and has
 * exactly two operands, binding them to z15255 and z15241. On a match, that frame is adjoined to
 * the environment, TranslateFieldAccess makes two z15229 calls for their effects, and it then
 * builds the result through z15231 and m5260. The classes differ only in the xxxxx constant placed
 * last in that final argument list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
   
	#region Mappings Code -- Java to C# 
	/// <summary>
	/// Closure whose field-access result ends with the constant xxxxx.m6496; the two classes below
	/// repeat its logic with other constants.
	/// </summary>
	public class com_ms_win32_JOB_INFO_2_pMachineName : ClosureAtom
	{
		
		#region Constructors

		/// <summary>
		/// Hands the environment to the ClosureAtom base; apply later reads it back through the
		/// inherited env field when matching arguments.
		/// </summary>
		public com_ms_win32_JOB_INFO_2_pMachineName(Environment env)
			: base(env)
		{
		}
		#endregion
		
		#region Apply Routine
		
		/// <returns>A Flowable
		/// </returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			// The environment returned by mmpat must hold a binding for m5224, because Evaluate
			// looks that variable up before anything else.
			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return Evaluate(bound, globals);
		}
		#endregion

		#region Internal Methods
		
		/// <returns>A Flowable
		/// </returns>

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the value bound to m5224 is inspected, so any later elements of
			// that value play no part in the match.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable flow;
			Frame cframe = PairFrame.nil;
			// Match attempts run in a fixed order: field access first, then MatchOther, and
			// Globals.FALSE when both yield KStream.theEmptyStream.
			if ((flow = MatchFieldAccess(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The frame holding the z15255 and z15241 bindings is taken from the head of the
				// match result and adjoined, so TranslateFieldAccess can look those names up;
				// without this step z15255 would be unbound there.
				env = env.adjoin((Frame) flow.getHead());
				return TranslateFieldAccess(env, globals);
			}
			else if ((flow = MatchOther(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				// This branch returns Compound.nil whatever the adjoined frame holds.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <returns>A Flowable
		/// </returns>
		public Flowable MatchOther(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame it is given unchanged; Evaluate passes PairFrame.nil, so this
			// branch is taken only if PairFrame.nil differs from theEmptyStream.
			return cframe;
		}
		/// <returns>A Flowable
		/// </returns>
		public Flowable TranslateFieldAccess(Environment env, Globals globals)
		{
			// Calls the closure bound to z15229 with m6582's value crossed with consFunc onto nil;
			// forceAllSolutions drains the resulting stream so its effects finish before the next
			// call, and the value itself is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			// Same call with z16437's value; it must follow the m6582 call and come before the
			// result is built, since both calls matter only through their effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			// The result is z15231 applied to a list whose first item is m5260 applied to z15255's
			// value and whose second is the constant xxxxx.m6496. For an m5258 expression with
			// operands (p q), z15255 holds p, giving the list [m5260(p), m6496]. Unlike the two
			// calls above, this stream is returned unforced.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)
				.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6496.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <returns>A Flowable
		/// </returns>
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when the expression fails the m5258 check;
			// otherwise its result is cast to Compound and its cdr is handed to BindFieldAccess.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)
				return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		/// <returns>A Flowable
		/// </returns>

		public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly two operands: with (p q), z15255 gets p and z15241 gets q; one or
			// three operands give theEmptyStream, and Evaluate then falls back to MatchOther.
			if (exp.Length() == 2)
			{
				// Each car is cast to Flowable, so an operand that is not a Flowable throws
				// InvalidCastException instead of failing the match.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = exp.cdr;
				// The frame is returned as the match result itself; Evaluate reads it back through
				// getHead before adjoining it.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		#endregion
		
	}
	//-------------------------------------------------------------------------------------------------

	public class com_ms_win32_JOB_INFO_2_pNotifyName : ClosureAtom
	{
		
		#region Constructors

		/// <summary>
		/// Same matching and translation as the pMachineName class; only the final constant in
		/// TranslateFieldAccess differs.
		/// </summary>
		public com_ms_win32_JOB_INFO_2_pNotifyName(Environment env)
			: base(env)
		{
		}
		#endregion
		
		#region Apply Routine
		
		/// <returns>A Flowable
		/// </returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return Evaluate(bound, globals);
		}
		#endregion
		
		#region Internal Methods
		/// <returns>A Flowable
		/// </returns>

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable flow;
			Frame cframe = PairFrame.nil;
			// As in the class above, a field-access match is tried before MatchOther, and
			// Globals.FALSE is returned when neither matches.
			if ((flow = MatchFieldAccess(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) flow.getHead());
				return TranslateFieldAccess(env, globals);
			}
			else if ((flow = MatchOther(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <returns>A Flowable
		/// </returns>
		public Flowable MatchOther(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <returns>A Flowable
		/// </returns>
		public Flowable TranslateFieldAccess(Environment env, Globals globals)
		{
			// Runs the z15229 closure on m6582's value and forces every solution so its effects
			// complete before the next call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			// Builds z15231 applied to [m5260 applied to z15255's value, xxxxx.z16665]; only this
			// last constant distinguishes the class.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)
				.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16665.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <returns>A Flowable
		/// </returns>

		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)
				return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		
		/// <returns>A Flowable
		/// </returns>
		public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands, as in the class above; any other count returns
			// theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		#endregion
		
	}
	//-------------------------------------------------------------------------------------------------

	public class com_ms_win32_JOB_INFO_2_Position : ClosureAtom
	{
		
		#region Constructors

		/// <summary>
		/// Third copy of the same closure; its field-access result ends with xxxxx.m6506.
		/// </summary>
		public com_ms_win32_JOB_INFO_2_Position(Environment env)
			: base(env)
		{
		}
		#endregion
		
		#region Apply Routine
		
		/// <returns>A Flowable
		/// </returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bound = null;
			bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return Evaluate(bound, globals);
		}
		#endregion
		
		#region Internal Methods
		/// <returns>A Flowable
		/// </returns>

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable flow;
			Frame cframe = PairFrame.nil;
			if ((flow = MatchFieldAccess(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				// Adjoining the match frame makes the z15255 binding visible to
				// TranslateFieldAccess.
				env = env.adjoin((Frame) flow.getHead());
				return TranslateFieldAccess(env, globals);
			}
			else if ((flow = MatchOther(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <returns>A Flowable
		/// </returns>
		public Flowable MatchOther(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <returns>A Flowable
		/// </returns>
		public Flowable TranslateFieldAccess(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			// Result is z15231 applied to [m5260 applied to z15255's value, xxxxx.m6506], returned
			// as an unforced stream.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255)
				.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6506.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <returns>A Flowable
		/// </returns>
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// An expression that fails the m5258 functor check yields theEmptyStream here and is
			// passed on to MatchOther.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)
				return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		/// <returns>A Flowable
		/// </returns>

		public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With operands (p q), p is bound to z15255 and q to z15241; any other length fails
			// the match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		#endregion
		
	}
	//-------------------------------------------------------------------------------------------------
	#endregion
}
