/*
 * A closure that matches its arguments against a pattern, then takes apart one looked-up value
 * shaped as a z112789 term. That term's first argument must be a two-field z112777 term, followed
 * by exactly nine more arguments. The parts are rebuilt into a new expression through functions
 * looked up in the environment. apply binds the arguments with MUtils.mmpat and passes the
 * resulting environment to z113657, which runs the matchers m13662, z113661, m13660, z113659, call
 * and m13658 in turn. Each matcher threads one Frame of bindings forward and signals failure with
 * KStream.theEmptyStream; if that chain fails, a fallback gives an empty list, and otherwise the
 * result is FALSE.
 */
#region Using Directives

using Zenletia.JLCA.Maps;


using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;

#endregion

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Has no fields of its own: every lookup goes through the env held by the ClosureAtom base or
	/// an environment derived from it.
	/// </summary>
	public class com_ms_win32_LPPROGRESS_ROUTINE_lpprogress_routine : ClosureAtom
	{
		#region Constructors and Destructors

		public com_ms_win32_LPPROGRESS_ROUTINE_lpprogress_routine(Environment env) : base(env)
		{}

		#endregion

		#region Public Methods

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// The pattern m12756 binds the incoming argument list, and z113657 reads m12756 back
			// from matchEnv.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);


			return z113657(matchEnv, globals);
		}

		public Flowable z113657(Environment env, Globals globals)
		{
			// Only the head of the value bound to m12756 is matched; any later elements are not
			// inspected.
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

			Flowable tmp;

			// Matching starts from an empty frame, so only bindings made by this match are
			// adjoined to env.
			Frame emptyFrame = PairFrame.nil;


			// Order matters: the nine-field shape is tried first, and the fallback z113665 runs
			// only when that attempt yields the empty stream.
			if ((tmp = m13662(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes all eleven names bound by z113659 and m13658
				// visible to z113663.
				env = env.adjoin((Frame) tmp.getHead());

				return z113663(env, globals);
			}
			else if ((tmp = z113665(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp.getHead());

				return Compound.nil;
			}
			else

				return Globals.FALSE;
		}

		/// <summary>
		/// Fallback matcher that binds nothing and returns the incoming frame unchanged.
		/// </summary>
		public Flowable z113665(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z113663(Environment env, Globals globals)
		{
			// Run only for its effect: z112761 is applied to the one-element list of z112773, and
			// forceAllSolutions consumes every solution before the rewrite is built; the value is
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113623).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			// Builds m12792 applied to a one-element list holding z112763 of (z112779 of z112773,
			// the constant m13664), followed by z112793 of a nine-element list. Each element of
			// that list is z112779 applied to one of the nine names bound by m13658, kept in
			// binding order; for example, the fourth element is z112779 applied to the value of
			// m13542.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13664.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113635).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13636).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113637).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13638).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable m13662(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not headed by z112789; otherwise
			// its cdr is the argument list to match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)

				return z113661(((Compound) exp).cdr, cframe, env, globals);
			else

				return KStream.theEmptyStream;
		}

		public Flowable z113661(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails. Otherwise m13660 matches the first argument, and each
			// frame it yields goes to call with label 0, which matches the remaining arguments
			// with m13658. The state array holds the rest of the list, env and globals in the
			// order call unpacks them.
			if (exp != Compound.nil)

				return m13660(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[3]
				{
					exp.cdr, env, globals
				}));
			else

				return KStream.theEmptyStream;
		}

		public Flowable m13658(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly nine remaining arguments are required, so the whole z112789 term has ten.
			// Each step binds the current car to the next name and moves on to the cdr; any other
			// count fails with the empty stream.
			if (exp.Length() == 9)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13542, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13634, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113635, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13636, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113637, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13638, (Flowable) exp.car));

				exp = exp.cdr;

				return cframe;
			}
			else

				return KStream.theEmptyStream;
		}

		public Flowable m13660(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)

				return z113659(((Compound) exp).cdr, cframe, env, globals);
			else

				return KStream.theEmptyStream;
		}

		public Flowable z113659(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The z112777 term must carry exactly two arguments, bound to z112773 and m12774 in
			// that order; any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));

				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));

				exp = exp.cdr;

				return cframe;
			}
			else

				return KStream.theEmptyStream;
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable output = null;

			switch (label)
			{
				case 0:
					// Continuation created in z113661: arg is the frame produced by m13660, and
					// the rest of the list is matched against the nine-field pattern. Any other
					// label returns null.
					output = m13658((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

					break;
			}

			return output;
		}

		#endregion
	}
}
