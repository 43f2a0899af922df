/*
 * Three closure atoms handle field-access forms with the same match-and-rewrite steps, differing
 * only in their class name and in the xxxxx constant passed last to m18162 in Rewrite. In each,
 * apply pattern-matches the incoming arguments against z118155 into a fresh environment, and
 * Dispatch takes the expression bound there. MatchFieldAccess then checks it for the functor
 * m18176, and BindArguments binds its two operands into a frame. Dispatch adjoins that frame to
 * the environment before calling Rewrite, because Rewrite reads the m18172 binding from it.
 * Rewrite runs two calls through m18160 for effect and returns the result of an m18162 call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Class: com_ms_win32_NMREBAR_fStyle
	/// Language: C#
	/// Version: 7.1.0.3076
	/// </summary>
	
    
	public class com_ms_win32_NMREBAR_fStyle:ClosureAtom
	{
		public com_ms_win32_NMREBAR_fStyle(Environment env):base(env)
		{
		}
		/// <summary>
		/// Entry point: the pattern match must run before Dispatch, since Dispatch reads z118155
		/// from the environment that mmpat returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _envtmp_=null;
			// MUtils.mmpat matches the args list against the z118155 pattern, giving the
			// environment from which every later lookup in this class is made.
			_envtmp_= Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, ( Sexp ) args, env);
            return Dispatch( _envtmp_, globals);
		}
		/// <summary>
		/// Tries the field-access shape first. On a match it rewrites; otherwise it falls back to
		/// MatchDefault, and it yields Globals.FALSE only when that also returns the empty stream.
		/// </summary>
		public Flowable Dispatch(Environment env, Globals globals)
		{
			// getHead takes the head of the value that apply's pattern match bound to z118155;
			// this is the expression tested below.
			Sexp expr_=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable funcResult_=null;
			Frame cframe_=PairFrame.nil;
			// KStream.theEmptyStream is the shared "no match" marker, so the result is compared by
			// reference against that single instance.
			if((funcResult_=MatchFieldAccess(expr_,cframe_,env,globals))!=KStream.theEmptyStream)
			{
				// Adjoining the bound frame must happen before Rewrite, or the lookup of m18172
				// there would not see the operand bound by BindArguments.
				env=env.adjoin((Frame) funcResult_.getHead());
				return Rewrite( env, globals);
			}
			else
			{
				// MatchDefault returns the frame it is given, here PairFrame.nil, so this branch
				// depends only on how that frame compares with the empty stream.
				if ((funcResult_ = MatchDefault(expr_, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)funcResult_.getHead());
					// When the default branch is taken, the result is an empty list rather than a
					// rewritten form.
					return Compound.nil;
				}
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that accepts any expression by returning the incoming frame unchanged;
		/// expr, env and globals are ignored.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ return cframe; }
		/// <summary>
		/// Builds the rewritten form. The first two statements run only for their effects, and the
		/// third produces the value that is returned.
		/// </summary>
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Calls the function bound to m18160 with the value of z120393 as its only argument.
			// forceAllSolutions runs the resulting stream to the end, and its value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Same call as above, now with the value of m19306; it runs after the z120393 call,
			// keeping their effects in that order.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Applies m18178 to the operand bound to m18172, then passes that result and this
			// class's constant z13817 as a two-element list to the function bound to m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z13817).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Returns a binding frame when exp is headed by the functor m18176, and theEmptyStream
		/// otherwise.
		/// </summary>
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp funcResult_=null;
			// A non-null result from wfeFunctorCheckExpression means the functor check passed; its
			// cdr, the operand list after the functor, goes on to be bound.
			if ((funcResult_ = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindArguments(((Compound) funcResult_).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds exactly two operands. For a list (a b), m18172 is bound to a and z118173 to b. A
		/// list of one or three operands fails and returns theEmptyStream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length check comes before any car/cdr walk, so the two casts to Compound below
			// only ever see a list known to have two elements.
			if (exp.Length() == 2)
			{
				// Each addBinding result is assigned back to cframe, so both bindings end up in
				// the frame that is returned.
				cframe = cframe.addBinding(new Binding( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Class: com_ms_win32_NMREBAR_hdr
	/// Language: C#
	/// Version: 7.1.0.3076
	/// </summary>
	
    
	public class com_ms_win32_NMREBAR_hdr:ClosureAtom
	{
		public com_ms_win32_NMREBAR_hdr(Environment env):base(env)
		{
		}
		/// <summary>
		/// Same flow as the fStyle class: match the args against z118155, then dispatch on the
		/// bound expression.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _envtmp_=null;
			_envtmp_= Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, ( Sexp ) args, env);
			return Dispatch( _envtmp_, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp expr_=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable funcResult_=null;
			Frame cframe_=PairFrame.nil;
			// The field-access test and its operand bindings match the fStyle class exactly; only
			// the final rewrite constant differs.
			if((funcResult_=MatchFieldAccess(expr_,cframe_,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) funcResult_.getHead());
				return Rewrite( env, globals);
			}
			else
			{
				if ((funcResult_ = MatchDefault(expr_, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)funcResult_.getHead());
					return Compound.nil;
				}
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by handing back the given frame unchanged.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ return cframe; }
		public Flowable Rewrite(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Result is m18162 applied to the m18178 result on the m18172 operand, followed by
			// this class's constant m19346.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp funcResult_=null;
			if ((funcResult_ = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindArguments(((Compound) funcResult_).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required: the first is bound to m18172 and the second to
			// z118173.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Class: com_ms_win32_NMREBAR_lParam
	/// Language: C#
	/// Version: 7.1.0.3076
	/// </summary>
	
    
	public class com_ms_win32_NMREBAR_lParam:ClosureAtom
	{
		public com_ms_win32_NMREBAR_lParam(Environment env):base(env)
		{
		}
		/// <summary>
		/// Pattern-matches args against z118155 before Dispatch, which reads that binding.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _envtmp_=null;
			_envtmp_= Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, ( Sexp ) args, env);
            return Dispatch( _envtmp_, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp expr_=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable funcResult_=null;
			Frame cframe_=PairFrame.nil;
			if((funcResult_=MatchFieldAccess(expr_,cframe_,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) funcResult_.getHead());
				// Rewrite runs only after the operand frame has been adjoined, because it looks up
				// m18172.
				return Rewrite( env, globals);
			}
			else
			{
				if ((funcResult_ = MatchDefault(expr_, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)funcResult_.getHead());
					return Compound.nil;
				}
			}
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ return cframe; }
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Runs m18160 on z120393 and then on m19306 for effect, before the value-producing
			// call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120393).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The returned form pairs the m18178 result on the m18172 operand with this class's
			// constant m3946, passed to m18162.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m3946).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp funcResult_=null;
			if ((funcResult_ = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindArguments(((Compound) funcResult_).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any operand count other than two yields theEmptyStream, which makes Dispatch try the
			// default branch.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding( (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	
}
