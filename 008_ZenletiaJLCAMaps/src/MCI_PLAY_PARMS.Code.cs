/*
 * Two closures each take one argument list and try two pattern clauses in order, then run the body
 * of the first clause that matches. In each closure, apply binds the incoming args under m12756
 * with MUtils.mmpat. The dispatcher takes the head of that binding and tests it first against a
 * functor clause, then against a catch-all clause. A functor match puts the clause's bindings in a
 * frame that is adjoined to the environment. The body then forces a z112761 call before building
 * its result from nested applies of looked-up functions. The catch-all yields Compound.nil, and if
 * neither clause matches, Globals.FALSE is returned.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


	public class com_ms_win32_MCI_PLAY_PARMS_dwTo : ClosureAtom {
		public com_ms_win32_MCI_PLAY_PARMS_dwTo(Environment env) : base(env) { }
		/// <summary>
		/// mmpat is given this.env, the environment captured by the constructor, so each call
		/// extends that captured scope rather than the caller's.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return this.m15662(env, globals);
		}
		public Flowable m15662(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first element of the value bound to m12756, so only that one
			// expression is seen by the clauses below.
			Sexp p1 = ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// A failed match is signalled by returning the shared KStream.theEmptyStream instance,
			// so the test is a reference comparison; a successful matcher returns the frame
			// itself.
			if ((object)(match = m15664(p1, frame, env, globals)) != (object)KStream.theEmptyStream) {
				// Adjoining the frame makes z112773 and m12774 visible to the lookups done in
				// z115665.
				env = env.adjoin((Frame)(object)match.getHead());
				return z115665(env, globals);
			}
			// Tried only after the functor clause fails. m15666 returns the frame it was given
			// without looking at expr, so this branch depends only on PairFrame.nil not being the
			// empty-stream instance.
			if ((object)(match = m15666(p1, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return Compound.nil;
			}
			// Reached only when both clauses fail.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable m15666(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		public Flowable z115665(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The z112761 call gets a one-element list holding the value of z115637. It is forced
			// to completion and its result dropped, so its effects happen before the return
			// expression is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115637).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// z112763 gets two arguments: the result of z112779 applied to the matched first
			// argument (bound as z112773), and the constant xxxxx.z114899. Each cross with
			// Compound.consFunc onto Compound.nil builds one argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114899).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable m15664(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null when exp is not headed by the z112777
			// functor; otherwise the cdr, the argument part, goes to z115663.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return z115663(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z115663(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Exactly two arguments are accepted. For a form with arguments a b, z112773 is bound
			// to a and m12774 to b. One or three arguments yield the empty stream, so the
			// dispatcher falls through to the catch-all.
			if (exp.Length() == 2) {
				// addBinding returns the extended frame, which must be reassigned to cframe or the
				// binding is lost.
				cframe = ((Frame)cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = ((Frame)cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	public class com_ms_win32_MCI_PLAY_PARMS_MCI_PLAY_PARMS : ClosureAtom {
		public com_ms_win32_MCI_PLAY_PARMS_MCI_PLAY_PARMS(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return this.z115671(env, globals);
		}
		/// <summary>
		/// Same two-clause dispatch as com_ms_win32_MCI_PLAY_PARMS_dwTo, but the functor clause
		/// checks for z112789 and takes a single argument.
		/// </summary>
		public Flowable z115671(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Sexp p1 = ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if ((object)(match = this.z115673(p1, frame, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return this.m15674(env, globals);
			}
			if ((object)(match = this.z115675(p1, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable z115675(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		public Flowable m15674(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115637).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// The result is built inside out. z112765 is called with no arguments and its result
			// is passed to m12764. That result and the constant m15638 go to z112763. That result
			// and a no-argument call of z112793 go to m12792, and z112791 receives the single
			// result. The z112761 call is forced first, as in z115665.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15638).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
		}
		public Flowable z115673(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A non-null result means exp is headed by z112789; its argument part goes to m15672.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return this.m15672(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m15672(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Exactly one argument is accepted. A form with argument a binds m12774 to a, while
			// zero arguments or two arguments return the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = ((Frame)cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
