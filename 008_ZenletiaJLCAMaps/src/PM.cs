/*
 * Three closure atoms run the same two-clause match, and they differ only in the constant passed
 * to the final call. Each apply first binds the incoming args into a new environment under
 * z118155. It then takes the head of that binding and checks it against a functor pattern. On a
 * match, it binds the pattern's two arguments, runs m18160 for its side effects and returns the
 * value of m18162. If the first clause fails, a catch-all clause returns Compound.nil.
 * Globals.FALSE is returned only if both clauses yield KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	#region com/ms/win32/MIXERLINE/szName
	/// <summary>
	/// Keeps the environment it was built with; apply always starts matching from that captured
	/// env, not from the caller's.
	/// </summary>
	public class com_ms_win32_MIXERLINE_szName:ClosureAtom
	{
		public com_ms_win32_MIXERLINE_szName(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat binds args to z118155 in a new environment derived from this.env, and
			// every later lookup reads from that environment.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z118315(env, globals);
		}
		public Flowable z118315(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, so any elements after the first are
			// ignored by both clauses.
			Sexp iname = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable @result = null;
			Frame cframe = PairFrame.nil;
			// Failure is signalled by the KStream.theEmptyStream sentinel, compared by reference,
			// so a matcher must return that exact object to make the clause fail. On success,
			// getHead of the result is cast to Frame and adjoined so the body can look up the
			// pattern variables.
			if ((@result = z118317(iname, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) @result.getHead());
				return m18318(env, globals);
			}
			else if ((@result = z118319(iname, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The second clause ignores its input, so it is reached only when the functor
				// check or the argument count rejects the head.
				env = env.adjoin((Frame) @result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all clause that binds nothing: it returns the frame it is given, which is
		/// PairFrame.nil here.
		/// </summary>
		public Flowable z118319(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m18318(Environment env, Globals globals)
		{
			// The list built from z118201 is passed to m18160, and forceAllSolutions drains the
			// result. The value is discarded, so this call is kept only for what it does while
			// running, and it happens before the value below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Builds a one-element list from the m18172 binding and passes it to m18178. That
			// result is consed onto a one-element list holding the constant z118119. The
			// two-element list is then passed to m18162, and its result becomes the class's
			// result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118119).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable z118317(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp does not have functor m18176.
			// Otherwise it returns a Compound whose cdr holds the arguments after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m18316(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m18316(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For head m18176(a, b), the cdr (a b) has length
			// 2, so m18172 is bound to a and z118173 to b. For m18176(a, b, c) the length is 3,
			// which yields the empty stream and falls through to the catch-all.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				// z118173 is bound here, but the body reads only m18172.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	#endregion

	#region com/ms/win32/MIXERLINE/szShortName
	/// <summary>
	/// Same two clauses as the szName class, and the only difference is the m18328 constant used in
	/// the final call.
	/// </summary>
	public class com_ms_win32_MIXERLINE_szShortName:ClosureAtom
	{
		public com_ms_win32_MIXERLINE_szShortName(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The argument binding under z118155 is the same as in every class here, so the
			// matchers can read the same variable name.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return m18324(env, globals);
		}
		public Flowable m18324(Environment env, Globals globals)
		{
			Sexp iname = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable @result = null;
			Frame cframe = PairFrame.nil;
			// Like the other classes, the first clause is tried with an empty frame and the
			// catch-all gets a fresh PairFrame.nil.
			if ((@result = m18326(iname, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) @result.getHead());
				return z118327(env, globals);
			}
			else if ((@result = z118329(iname, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) @result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Always succeeds with the frame it is given, so this class yields Globals.FALSE only if
		/// that frame is itself the empty stream.
		/// </summary>
		public Flowable z118329(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z118327(Environment env, Globals globals)
		{
			// Called before the result is built, and its solutions are forced and then dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The pair built here differs from szName's only in its second element, xxxxx.m18328.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18328).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable m18326(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return z118325(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z118325(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Counts only the arguments after the functor, so a head with 0, 1 or 3 or more
			// arguments is rejected.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	#endregion

	#region com/ms/win32/MIXERLINE/Target/dwDeviceID
	/// <summary>
	/// Same match-then-build sequence again, with xxxxx.m18338 as the distinguishing constant.
	/// </summary>
	public class com_ms_win32_MIXERLINE_Target_dwDeviceID:ClosureAtom
	{
		public com_ms_win32_MIXERLINE_Target_dwDeviceID(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return m18334(env, globals);
		}
		public Flowable m18334(Environment env, Globals globals)
		{
			// The head of the z118155 binding is the sole input to both matchers.
			Sexp iname = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable @result = null;
			Frame cframe = PairFrame.nil;
			if ((@result = m18336(iname, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) @result.getHead());
				return z118337(env, globals);
			}
			else if ((@result = z118339(iname, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) @result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback that adds no bindings. Its caller returns Compound.nil, not the result of the
		/// body.
		/// </summary>
		public Flowable z118339(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z118337(Environment env, Globals globals)
		{
			// Drains every solution of m18160 over the z118201 list before the m18162 call below
			// is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The result is m18162 applied to the pair of m18178's output on the m18172 binding
			// and the constant m18338.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18338).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable m18336(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return z118335(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z118335(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For a two-argument head, the first element goes to m18172 and the second to z118173.
			// Any other count returns KStream.theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	#endregion
}
