/*
 * Four closures each match their call arguments and then try two clauses in turn, returning the
 * first one that succeeds. apply binds args under m55802 with MUtils.mmpat and hands the resulting
 * environment to a body method. The body takes the head of that binding. The first clause checks
 * it against the functor z155819 and needs exactly two operands, which it binds as z155815 and
 * m55816 in a frame adjoined to the environment. WEEK_OF_MONTH, WEEK_OF_YEAR and ZONE_OFFSET then
 * return the value of m56060, while YEAR runs z157091, which makes three calls in a fixed order.
 * If the first clause fails, a second clause that adds no bindings gives Compound.nil; if both
 * fail the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Callable closure whose body is m57072; the environment passed to the constructor goes to the
	/// ClosureAtom base.
	/// </summary>
	public class java_util_Calendar_WEEK_OF_MONTH : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_Calendar_WEEK_OF_MONTH(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// In this method env is not a parameter but the inherited member, so mmpat matches args in
		/// the closure's own environment, and tenv is the only environment the body sees.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tenv = null;
			tenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
			return m57072(tenv, globals);
		}
		/// <summary>
		/// Tries the clauses in order and stops at the first whose matcher returns something other
		/// than KStream.theEmptyStream, which every matcher here uses to mean failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57072(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			// Both clauses inspect this one expression: the head of whatever mmpat bound to
			// m55802.
			expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First clause: m57074 yields a frame with the two operand bindings, or
			// theEmptyStream.
			if ((s0 = m57074(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// s0 is the frame built by the matcher; its head is cast back to Frame and
				// adjoined, so the lookup below can see z155815 and m55816.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				// The result is the value of m56060 in the extended environment, not one of the
				// operands themselves.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			}
			// Reached only when the first clause fails. z157075 returns PairFrame.nil unchanged,
			// so this clause binds nothing, and whether it is taken rests only on the != test
			// against theEmptyStream.
			if ((s0 = z157075(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) !=
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				// Compound.nil is the result when only the second clause is taken.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Globals.FALSE means neither clause succeeded.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: it ignores expr, env and globals and returns the frame it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157075(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null when exp fails the check against
		/// z155819, and the clause then fails with theEmptyStream. Otherwise its result is a
		/// Compound whose cdr, the operands after the functor, is passed to z157073 for the arity
		/// check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57074(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = exp;
			if ((expr = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(expr, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null)
			{
				return z157073(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two operands. For exp = (a b), z155815 is bound to a and m55816 to b,
		/// and the frame is returned as the success value. A list of one or three elements fails
		/// with theEmptyStream and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157073(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// Each addBinding result is kept, so the second binding goes onto the frame that
				// already holds the first, and z155815 always comes first.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same shape as WEEK_OF_MONTH: body m57080, operand matchers m57082 and z157081, catch-all
	/// z157083, and m56060 as the value when the first clause succeeds.
	/// </summary>
	public class java_util_Calendar_WEEK_OF_YEAR : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_Calendar_WEEK_OF_YEAR(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tenv = null;
			tenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
			return m57080(tenv, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57080(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Succeeds only for an expression that passes the z155819 check with two operands.
			if ((s0 = m57082(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			}
			// Fallback that binds nothing; it yields Compound.nil if its frame is not
			// theEmptyStream.
			if ((s0 = z157083(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157083(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57082(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = exp;
			if ((expr = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(expr, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null)
			{
				// The operands, not the functor, go on to the two-element check.
				return z157081(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157081(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The arity must be exactly 2; for (a b c) this returns theEmptyStream and the body
			// moves on to the fallback clause.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Differs from the other three closures only in what its first clause does on success: it
	/// evaluates z157091 in the extended environment instead of looking up m56060.
	/// </summary>
	public class java_util_Calendar_YEAR : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_Calendar_YEAR(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tenv = null;
			tenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
			return m57088(tenv, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57088(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((s0 = m57090(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				// z157091 must receive the adjoined env, because it reads z155815, which the
				// matched frame binds.
				return z157091(env, globals);
			}
			if ((s0 = z157093(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157093(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Makes three calls in a fixed order. The first two are forced with forceAllSolutions and
		/// their results are discarded, so they run to completion, for effect only, before the
		/// third starts. The third call's stream is returned without forcing. Each argument list is
		/// built by crossing values with Compound.consFunc onto Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157091(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls m56086 with the value of z156087 as its only argument.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56086)
				.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z156087)
					.cross(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Calls z156085 with the first operand of the matched pair, bound as z155815, as its
			// only argument.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z156085)
				.apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815)
					.cross(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Traced from the inside out: m56088 is called with no arguments (Compound.nil), and
			// its result is the sole argument to m55806. That result and the constant xxxxx.m57092
			// form the two-element list (result, m57092) passed to m55830, whose stream is the
			// closure's value.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55830).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55806).apply(
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56088).apply(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
					.cross(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					.cross(
						(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
						Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxxx.m57092
							.cross(
								(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57090(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = exp;
			// Same functor check as in the other closures: a null result means no match.
			if ((expr = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(expr, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null)
			{
				return z157089(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157089(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For (a b), z155815 gets a, which z157091 later reads, and m55816 gets b; any other
			// length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same pattern as WEEK_OF_MONTH: body m57098, operand matchers m57100 and z157099, catch-all
	/// z157101, and on success the value of m56060 from the extended environment.
	/// </summary>
	public class java_util_Calendar_ZONE_OFFSET : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_util_Calendar_ZONE_OFFSET(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment tenv = null;
			tenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802, args, env);
			return m57098(tenv, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57098(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55802).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First clause, taken when the head passes the z155819 check with two operands.
			if ((s0 = m57100(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m56060);
			}
			// Fallback clause: it passes PairFrame.nil through and yields Compound.nil if that is
			// not theEmptyStream.
			if ((s0 = z157101(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) !=
				Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)s0.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157101(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m57100(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = exp;
			if ((expr = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(expr, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155819)) != null)
			{
				return z157099(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expr).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z157099(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two operands are bound, first z155815 and then m55816; other lengths fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.z155815, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq.xxxx.m55816, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
