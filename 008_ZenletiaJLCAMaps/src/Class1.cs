/*
 * Three closure atoms share one evaluation pattern and differ only in method numbering and in the
 * literal they pass into their final call. In each, apply binds its arguments to the pattern in
 * xxxx.m8 and hands the resulting environment to a dispatcher. The dispatcher takes the head of
 * that binding and tries a functor clause first. On a match it binds the two arguments, adjoins
 * them to the environment and runs a fixed call sequence. Otherwise a catch-all clause yields
 * Compound.nil, and Globals.FALSE is left for when neither clause produces a frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose final call carries the literal xxxxx.m3926; the two classes below repeat
	/// this code with m3936 and m3946, so a change to the shared logic has to be made in all three.
	/// </summary>
	public class com_ms_win32_REBARBANDINFO_IE4_cyIntegral : ClosureAtom
	{
		public com_ms_win32_REBARBANDINFO_IE4_cyIntegral(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;
			// MUtils.mmpat matches args against the m8 pattern in the captured this.env; m3922
			// then reads m8 back from the returned environment, so this binding has to come first.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return m3922(env, globals);
		}

		public Flowable m3922(Environment env, Globals globals)
		{
			// Only the head of m8's value is examined, so any further elements of the bound
			// argument are ignored by both clauses.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable resultCheck = null;
			Frame cframe = PairFrame.nil;
			// First clause: a result other than KStream.theEmptyStream means the functor check and
			// the arity check both passed, and its head is used as the Frame of new bindings.
			if ((resultCheck = m3924(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)resultCheck.getHead());
				return z13925(env, globals);
			}
			else if ((resultCheck = this.z13927(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback clause: z13927 returns the PairFrame.nil it is given, and this branch
				// then produces Compound.nil rather than running z13925.
				env = env.adjoin((Frame)resultCheck.getHead());
				return Compound.nil;
			}
			// Reached only if both clause checks return KStream.theEmptyStream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all clause: it ignores expr and returns cframe unchanged, so its outcome depends
		/// only on the frame the caller passes.
		/// </summary>
		public Flowable z13927(Sexp expr, Frame cframe, Environment env, Globals globals) => (cframe);

		public Flowable z13925(Environment env, Globals globals)
		{
			// z113 is called first with z13885 and then with z13727, each wrapped with
			// Compound.consFunc and Compound.nil; forceAllSolutions drives each call to completion
			// and the results are discarded, so these two calls run before the final expression is
			// built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13885).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Result: m32 is applied to the value bound to m26, and that result is combined with
			// the literal m3926 as the argument to m16. For (f a b) whose functor matches m30, m26
			// is a, so m16 receives m32 applied to a, followed by m3926.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3926).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


		public Flowable m3924(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null return means exp's functor matches m30; taking cdr drops the functor, so
			// z13923 sees only the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z13923(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable z13923(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. For (m30 x y), m26 is bound to x and z127 to y;
			// one argument or three give the empty stream, which sends m3922 to the fallback
			// clause.
			if (exp.Length() == 2) 
			{
				// Bindings are added to cframe in argument order, and exp is advanced with cdr
				// after each one so that car always reads the next argument.
				cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				// The accumulated frame is returned directly as the Flowable; m3922 casts its
				// getHead() to Frame and adjoins it.
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Same structure as the first class, with methods m3932 through z13937 and the literal
	/// xxxxx.m3936 in the final call.
	/// </summary>
	public class com_ms_win32_REBARBANDINFO_IE4_cyMaxChild : ClosureAtom
	{
		public com_ms_win32_REBARBANDINFO_IE4_cyMaxChild(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return m3932(env, globals);
		}

		public Flowable m3932(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable resultCheck = null;
			Frame cframe = PairFrame.nil;
			if ((resultCheck = m3934(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)resultCheck.getHead());
				return z13935(env, globals);
			}
			else if ((resultCheck = this.z13937(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)resultCheck.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z13937(Sexp expr, Frame cframe, Environment env, Globals globals) => (cframe);

		public Flowable z13935(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13885).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same sequence as the first class: two z113 calls forced in turn, then m16 over m32
			// of m26 and the literal m3936.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3936).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


		public Flowable m3934(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z13933(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable z13933(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same two-argument rule: the first argument goes to m26, the second to z127, and any
			// other count yields the empty stream.
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Same structure again, with methods m3942 through z13947 and the literal xxxxx.m3946.
	/// </summary>
	public class com_ms_win32_REBARBANDINFO_IE4_lParam : ClosureAtom
	{
		public com_ms_win32_REBARBANDINFO_IE4_lParam(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return m3942(env, globals);
		}

		public Flowable m3942(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable resultCheck = null;
			Frame cframe = PairFrame.nil;
			// On a functor and arity match the bindings are adjoined and z13945 runs; otherwise
			// z13947 decides between Compound.nil and Globals.FALSE.
			if ((resultCheck = m3944(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)resultCheck.getHead());
				return z13945(env, globals);
			}
			else if ((resultCheck = this.z13947(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)resultCheck.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable z13947(Sexp expr, Frame cframe, Environment env, Globals globals) => (cframe);

		public Flowable z13945(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13885).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The final m16 call differs from the other two classes only in passing the literal
			// m3946.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3946).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


		public Flowable m3944(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z13943(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;

		}

		public Flowable z13943(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are bound, m26 first and z127 second; other lengths return
			// KStream.theEmptyStream.
			if (exp.Length() == 2) 
			{
				cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
