/*
 * Defines three closures that each match their argument list against one pattern symbol in their
 * captured environment, then pass the result to a dispatch method. The dispatch method tries two
 * clause matchers in order on the head of the matched value. A matcher succeeds when its result is
 * not KStream.theEmptyStream. On the first success, the returned frame is adjoined to the
 * environment, and the closure then either runs a body or yields Compound.nil. If neither matcher
 * succeeds, the closure yields Globals.FALSE. Each body first forces every solution of one
 * looked-up call, then returns another looked-up function applied to a two-element list.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PAINTSTRUCT : ClosureAtom
	{
		public com_ms_win32_PAINTSTRUCT (Environment env)
			: base (env)
		{
		}

		/// <summary>
		/// Matches the arguments against the m8 pattern in the captured environment; the resulting
		/// environment is the only state the dispatch method and body see.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m1542 (matched, globals);
		}
		

		public Flowable m1542 (Environment env, Globals globals)
		{
			// Only the head of the value bound to m8 is inspected, and the clauses are tried in
			// order, so the first clause wins whenever both would match.
			Sexp expr = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead ();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// adjoin yields the extended environment, and only that environment is handed to the
			// body, so the body sees the first clause's bindings.
			if ((result = this.z11543 (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame)result.getHead ());
				return m1544 (env, globals);
			}
				else if ((result = this.z11547 (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame)result.getHead ());
				return Compound.nil;
			}
				else return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given without reading expr, so this second clause accepts any
		/// expression that reaches it.
		/// </summary>
		public Flowable z11547 (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m1544 (Environment env, Globals globals)
		{
			// Forces every solution of this call before the return value is built; the solutions
			// are discarded, so only the call's effects matter.
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545).cross (Compound.consFunc, Compound.nil), null, globals
			).forceAllSolutions ();
			// Applies m16 to a two-element list: first the result of z117 applied to a one-element
			// list holding m18's zero-argument result, then the constant m1546.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply (
			Compound.nil, null, globals).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1546.cross (Compound.consFunc, Compound.nil))
			, null, globals);
		}
		/// <summary>
		/// Returns its incoming frame untouched, so the first clause places no condition on the
		/// expression.
		/// </summary>
		public Flowable z11543 (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
			/// <summary>
			/// Has the same two-clause dispatch as the closure above, but its first clause matches
			/// only an expression whose functor is m30 and that has exactly two arguments.
			/// </summary>
			public class com_ms_win32_PAINTSTRUCT_fErase : ClosureAtom
		{
		public com_ms_win32_PAINTSTRUCT_fErase (Environment env)
			: base (env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m1552 (matched, globals);
		}
		

		public Flowable m1552 (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead ();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Success here means the frame from the arity check, which holds the two argument
			// bindings the body reads.
			if ((result = this.m1554 (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame)result.getHead ());
				return z11555 (env, globals);
			}
				else if ((result = this.z11557 (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame)result.getHead ());
				return Compound.nil;
			}
				else return Globals.FALSE;
		}
		public Flowable z11557 (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable z11555 (Environment env, Globals globals)
		{
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545).cross (Compound.consFunc, Compound.nil), null, globals
			).forceAllSolutions ();
			// Wraps the value bound to m26 by the first clause in a one-element list for m32. It
			// then passes that result, followed by the constant m1556, to m16.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1556.cross (Compound.consFunc, Compound.nil))
			, null, globals);
		}
		public Flowable m1554 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound whose cdr is the argument list; null
			// means the functor differs and the clause fails.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return this.z11553 (((Compound)exp).cdr, cframe, env, globals);
			
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// For arguments (a b), this binds m26 to a and z127 to b. With one or three arguments it
		/// returns the empty stream, so dispatch falls through to the catch-all clause and returns
		/// Compound.nil.
		/// </summary>
		public Flowable z11553 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length () == 2) {
				// The bindings are added in argument order, and exp is advanced after each, so the
				// second car read is the second argument.
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			else return KStream.theEmptyStream;
		}
	}		public class com_ms_win32_PAINTSTRUCT_fIncUpdate : ClosureAtom
		{
		public com_ms_win32_PAINTSTRUCT_fIncUpdate (Environment env)
			: base (env)
		{
		}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m1562 (matched, globals);
		}
		

		public Flowable m1562 (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead ();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// This clause uses the same functor and arity test as the previous closure's first
			// clause.
			if ((result = this.m1564 (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame)result.getHead ());
				return z11565 (env, globals);
			}
				else if ((result = this.z11567 (expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin ((Frame)result.getHead ());
				return Compound.nil;
			}
				else return Globals.FALSE;
		}
		public Flowable z11567 (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable z11565 (Environment env, Globals globals)
		{
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11545).cross (Compound.consFunc, Compound.nil), null, globals
			).forceAllSolutions ();
			// Matches the previous closure's body step for step except for the trailing constant
			// m1566, which is the only value that distinguishes the two results.
			return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply (
			env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1566.cross (Compound.consFunc, Compound.nil))
			, null, globals);
		}
		public Flowable m1564 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return this.z11563 (((Compound)exp).cdr, cframe, env, globals);
			
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// For (a b), this binds m26 to a and z127 to b; any other argument count yields the empty
		/// stream and leads to the catch-all clause.
		/// </summary>
		public Flowable z11563 (Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			else return KStream.theEmptyStream;
		}
	}
}
