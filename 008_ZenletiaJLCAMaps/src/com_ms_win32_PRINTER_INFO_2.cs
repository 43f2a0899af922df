/*
 * Each class here is a closure that matches its call arguments against one pattern variable and
 * then takes apart the first element of that binding by hand. apply binds the arguments through
 * MUtils.mmpat. The numbered dispatcher then tries a clause that runs a functor check and a
 * two-operand check, binding m26 and z127 into a fresh frame. On a match that frame is adjoined
 * and the body runs two calls for their effects, then returns a final call; otherwise a catch-all
 * clause yields Compound.nil. The classes differ only in method numbers and the constant placed in
 * the final call, so a change to one usually belongs in all.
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

/// <summary>
/// Closure over the environment passed at construction; apply matches arguments into that inherited
/// env.
/// </summary>
public class com_ms_win32_PRINTER_INFO_2_pParameters : ClosureAtom
{
	public com_ms_win32_PRINTER_INFO_2_pParameters(Environment env) : base(env)
	{
	}
	/// <summary>
	/// Binds the whole argument list to the m8 pattern variable, producing the extended environment
	/// that m3102 reads back.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment boundEnv = default(Environment);
		boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return m3102(boundEnv, globals);
	}
	public Flowable m3102(Environment env, Globals globals)
	{
		// getHead keeps only the first element of what m8 is bound to. For arguments whose first
		// element is (F a b), both clauses below see (F a b).
		Sexp dynamicRelation = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable frame = default(Flowable);
		// The first clause starts from an empty frame and adds its two bindings onto it.
		Frame cframe = PairFrame.nil;
		// Clauses are tried in order. The catch-all runs only if this structured clause returns
		// the empty stream.
		if ((frame = m3104(dynamicRelation, cframe, env, globals)) != KStream.theEmptyStream)
		{
			// Adjoining the matched frame lets z13105 find m26 and z127 when it looks them up.
			env = env.adjoin((Frame) frame.getHead());
			return z13105(env, globals);
		}
		else if ((frame = z13107(dynamicRelation, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			// Reached when the structured clause fails. The catch-all's frame is adjoined, and the
			// call yields Compound.nil instead of running the body.
			env = env.adjoin((Frame) frame.getHead());
			return Compound.nil;
		}
		// Returned only if the catch-all also compares equal to the empty stream.
		return Globals.FALSE;
	}
	/// <summary>
	/// Catch-all clause: accepts any expression by handing back the frame it was given, which here
	/// is PairFrame.nil.
	/// </summary>
	public Flowable z13107(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable z13105(Environment env, Globals globals)
	{
		// Calls whatever z113 is bound to with a one-element list holding m3008's value; crossing
		// with consFunc onto Compound.nil builds that list. forceAllSolutions runs the call to
		// completion and its result is dropped, so only its effects matter, and they happen before
		// the return expression.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3008)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
		// Same forced call to z113, this time with z12931's value as the only list element.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(((Flowable) ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).forceAllSolutions();
		// Applies m32 to the list (m26), then conses that result onto a one-element list of the
		// constant m3106, giving (result m3106). It returns m16 applied to that two-element list.
		// This call is not forced, so its result stream goes to the caller as is.
		return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3106).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
	}
	public Flowable m3104(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null result from the functor check against m30 makes this clause fail with the empty
		// stream.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
		{
			// cdr drops the functor so z13103 sees only the operands. The cast relies on a
			// non-null check result being a Compound.
			return z13103(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable z13103(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Exactly two operands are required. For (F a b), the cdr (a b) has length 2, so m26 is
		// bound to a and z127 to b. (F a) or (F a b c) give the empty stream and fall through to
		// the catch-all.
		if (exp.Length() == 2)
		{
			// exp advances by cdr after each binding so that car reads the next operand.
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
			exp = exp.cdr;
			// The frame itself is the match result; m3102 compares it to the empty stream and
			// adjoins its head.
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
/// <summary>
/// Same closure shape as the class above, matching m8 and binding m26 and z127 from a two-operand
/// head. Only the constant m3116 in the final call differs.
/// </summary>
public class com_ms_win32_PRINTER_INFO_2_pPortName : ClosureAtom
{
	public com_ms_win32_PRINTER_INFO_2_pPortName(Environment env) : base(env)
	{
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment boundEnv = default(Environment);
		boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return m3112(boundEnv, globals);
	}
	public Flowable m3112(Environment env, Globals globals)
	{
		Sexp dynamicRelation = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable frame = default(Flowable);
		Frame cframe = PairFrame.nil;
		// As in m3102, the two-operand clause m3114 is tried before the catch-all z13117.
		if ((frame = m3114(dynamicRelation, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) frame.getHead());
			return z13115(env, globals);
		}
		else if ((frame = z13117(dynamicRelation, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) frame.getHead());
			return Compound.nil;
		}
		// Globals.FALSE results only when the catch-all also yields the empty stream.
		return Globals.FALSE;
	}
	public Flowable z13117(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable z13115(Environment env, Globals globals)
	{
		// The two forced z113 calls run for effect, in this order, before the returned call is
		// built.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3008)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(((Flowable) ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).forceAllSolutions();
		// Returns m16 applied to (m32 applied to (m26), m3116).
		return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3116).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
	}
	public Flowable m3114(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
		{
			return z13113(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable z13113(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Two operands bind m26 and z127 in order; any other operand count fails this clause.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
/// <summary>
/// Same closure shape again; its final call appends the constant m3126.
/// </summary>
public class com_ms_win32_PRINTER_INFO_2_pPrinterName : ClosureAtom
{
	public com_ms_win32_PRINTER_INFO_2_pPrinterName(Environment env) : base(env)
	{
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment boundEnv = default(Environment);
		boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return m3122(boundEnv, globals);
	}
	public Flowable m3122(Environment env, Globals globals)
	{
		Sexp dynamicRelation = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
		Flowable frame = default(Flowable);
		Frame cframe = PairFrame.nil;
		// The structured clause m3124 is tried first, then the catch-all z13127.
		if ((frame = m3124(dynamicRelation, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) frame.getHead());
			return z13125(env, globals);
		}
		else if ((frame = z13127(dynamicRelation, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) frame.getHead());
			return Compound.nil;
		}
		// Globals.FALSE results only when neither clause produces a frame.
		return Globals.FALSE;
	}
	public Flowable z13127(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable z13125(Environment env, Globals globals)
	{
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3008)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(((Flowable) ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).forceAllSolutions();
		// Returns m16 applied to (m32 applied to (m26), m3126), after the two forced z113 calls.
		return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3126).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
	}
	public Flowable m3124(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
		{
			return z13123(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable z13123(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Length 2 binds m26 to the first operand and z127 to the second; any other length gives
		// the empty stream.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
}
