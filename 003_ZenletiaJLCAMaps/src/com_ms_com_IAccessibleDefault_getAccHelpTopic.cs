/*
 * Implements a pattern-dispatched rewrite rule as a closure: apply binds the incoming arguments,
 * then m15074 tries three clauses against the bound expression in order and returns the first
 * clause whose pattern matches. Each clause uses a functor-check method that verifies the head
 * symbol and passes the argument list to a matcher, which adds variable bindings to a frame and
 * yields that frame, or KStream.theEmptyStream on failure. The first clause matches its first
 * argument, then resumes matching the other two through flatmap and the label-0 case of call.
 * Result bodies read bound values back from the environment, so the frame must be adjoined first.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IAccessibleDefault_getAccHelpTopic : ClosureAtom
	{

		public com_ms_com_IAccessibleDefault_getAccHelpTopic(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

		/// <summary>
		/// Entry point: binds the argument list to the pattern variable m13096 in a new environment
		/// built on the closure's captured env, then dispatches to the clause selector.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Environment matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return this.m15074(matched, globals);
		}

		/// <summary>
		/// Clauses are tried strictly in order, so an expression fitting the first pattern never
		/// reaches the second; if every matcher returns the empty stream the result is
		/// Globals.FALSE.
		/// </summary>
		public Flowable m15074(Environment env, Globals globals)
		{

			// The expression being rewritten is the head of the value bound to m13096.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable str = null;
			Frame cframe = PairFrame.nil;
			// Clause 1 accepts functor m13122 with exactly three arguments, the first itself being
			// functor z113161 with two arguments; e.g. m13122(z113161(A,B),C,D) binds m13158=A,
			// m13108=B, z113109=C, m13110=D.
			if ((str = z115079(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is used; its bindings are adjoined so the lookups
				// below can see them.
				env = env.adjoin((Frame)str.getHead());
				// Builds and applies m13124 to a two-element list, where cross with consFunc
				// prepends onto a tail: first m13164 of [z113129 of A, m14784], then m13126 of
				// [m14652 of [z114653 of [z113129 of C], m5032], z113129 of D].
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m14784.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14652).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114653).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m5032.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
			}
			else
			{
				// Clause 2 accepts functor z113167 with exactly two arguments, binding them to
				// z113109 and m13110.
				if ((str = z115081(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)str.getHead());
					return this.m15082(env, globals);
				}
				else
				{
					// Clause 3 applies no test and passes its frame through, so it matches
					// whenever the incoming frame is not the empty stream, giving an empty list as
					// the result.
					if ((str = z115083(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)str.getHead());
						return Compound.nil;
					}
				}
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Matcher for the fallback clause: ignores the expression and returns the given frame
		/// unchanged.
		/// </summary>
		public Flowable z115083(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			return cframe;
		}

		/// <summary>
		/// Body of clause 2; expects z113109 and m13110 to be bound in env.
		/// </summary>
		public Flowable m15082(Environment env, Globals globals)
		{

			// Evaluated only for its effect: forceAllSolutions drives the lazy stream to
			// completion before the result is built, and its value is discarded.
			MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114657, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14658)).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113425).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114659).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Applies m13168 to the list [TRUE, z113169 of [m13170()], m14784, m13172 of two
			// parallel items, m13190()]; the two items have the same shape, one built from the
			// z113109 value with m2582 and the other from the m13110 value with m4976.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.TRUE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m14784.cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114661).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2582.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), null, globals);
		}

		/// <summary>
		/// Checks that the expression's functor is z113167; on success the argument list (the cdr)
		/// goes to m15080.
		/// </summary>
		public Flowable z115081(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return this.m15080(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments; any other count, including zero, fails with the empty
		/// stream rather than binding partially.
		/// </summary>
		public Flowable m15080(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the expression's functor is m13122 before matching its arguments.
		/// </summary>
		public Flowable z115079(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return this.m15078(((Compound)expr).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty argument list fails immediately, because the first argument must be matched
		/// before the rest.
		/// </summary>
		public Flowable m15078(Compound expr, Frame cframe, Environment env, Globals globals)
		{

			if (expr != Compound.nil)
			{
				// Matches the first argument on its own against the z113161 pattern, starting from
				// the caller's frame.
				Flowable str = z115077(expr.car, cframe, env, globals);
				// For each frame from the first-argument match, call with label 0 matches the
				// remaining arguments into that frame, so bindings from both steps accumulate;
				// expr.cdr, env and globals travel as the closure state.
				return str.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {expr.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for clause 1: the arguments left after the first must number exactly two,
		/// bound to z113109 and m13110 on top of the frame from the first match.
		/// </summary>
		public Flowable z115075(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the first argument's functor is z113161, then matches its own arguments.
		/// </summary>
		public Flowable z115077(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return this.m15076(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the two arguments of the z113161 term to m13158 and m13108; any other count fails.
		/// </summary>
		public Flowable m15076(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		///	<summary>
		///	Generic call for creation managed closures.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{

			Flowable result = null;
			// Label 0 is the only label in use, unpacking the state array in the order m15078
			// packed it: remaining args, environment, globals.
			switch (label)
			{
				case 0: 
				{
					result = z115075((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					return result;
				}
			}
			// Any label other than 0 falls through and returns null.
			return result;
		}
	}
}
