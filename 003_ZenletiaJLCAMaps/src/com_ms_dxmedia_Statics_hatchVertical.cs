/*
 * Implements a callable closure that matches its argument list against a pattern, takes the head
 * of the bound value as a clause, and tests that clause against four structural patterns in a
 * fixed order, then a final catch-all. Each pattern matcher checks a functor, binds parts of the
 * clause to variables in a frame, and runs a guard call on each bound value. A matcher returns
 * KStream.theEmptyStream on failure, a frame on success, or a stream of frames built with flatmap.
 * Continuations created with GenericInternalFunction come back through call, whose label picks the
 * next matching step. The frame of the first clause that matches is adjoined to the environment,
 * and that clause's body gives the result.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Every matcher method takes the expression being matched, the frame built so far, the
	/// environment and the globals, and signals failure by returning KStream.theEmptyStream. Each
	/// guard helper takes only the environment with the candidate frame adjoined.
	/// </summary>
	public class com_ms_dxmedia_Statics_hatchVertical: ClosureAtom
	{
		/// <summary>
		/// The environment passed here is what apply later reads as env when it matches the
		/// incoming arguments.
		/// </summary>
		public com_ms_dxmedia_Statics_hatchVertical(Environment env):base(env)
		{
		}
		
		
		/// <summary>
		/// Entry point. It matches the argument list against the pattern named by z166705 in the
		/// closure's own environment, then dispatches on the bound value; globals are passed
		/// unchanged to every nested call.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment match;
			match = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			// m73370 gets the match environment, not the closure's env, so the value bound to
			// z166705 can be looked up there.
			return m73370(match, globals);
		}
		
		/// <summary>
		/// Tries five clause matchers in order and runs the body of the first whose result is not
		/// the empty stream; once one matches, later ones are not tried. Order matters: clauses 1
		/// and 3 share functor m66754 and clauses 2 and 4 share z166783, and each pair differs only
		/// in its guard on the last argument, so reordering changes which body runs.
		/// </summary>
		public Flowable m73370(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp clause;
			// clause is the first element of the value bound by apply, and every matcher below
			// tests this one expression.
			clause = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable result = null;
			// Each clause starts from this empty frame; a matcher builds its bindings by adding to
			// it and returning the result.
			Frame cframe = PairFrame.nil;
			if ((result = m73384(clause, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the matcher result is adjoined, so when a guard yields several
				// frames the first one is used. Adjoining makes z166775, m67124 and z167125
				// readable by lookupVariable in the body.
				env = env.adjoin((Frame) result.getHead());
				// Clause 1 matched: functor m66754, a first argument of functor m66778, and a
				// third argument that passed the z167177 guard.
				return z173385(env, globals);
			}
			else
			{
				if ((result = z173397(clause, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) result.getHead());
					// Clause 2 body ignores the bound values and returns whatever calling m66784
					// with no arguments yields.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
				}
				else
				{
					if ((result = z173411(clause, cframe, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) result.getHead());
						// Clause 3 has the same shape as clause 1 but tests the third argument
						// against z166745(m67160) instead of z167177; it is only reached after
						// clause 1 has failed.
						return m73412(env, globals);
					}
					else
					{
						if ((result = m73424(clause, cframe, env, globals)) != KStream.theEmptyStream)
						{
							env = env.adjoin((Frame) result.getHead());
							// Clause 4 has clause 2's shape, with the second argument tested
							// against z166745(m67160) rather than z167177, and the same body.
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
						}
						else
						{
							// Catch-all: z173425 makes no test and hands back the empty frame, so
							// this branch returns Compound.nil whenever that frame is not the
							// empty stream object.
							if ((result = z173425(clause, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
							{
								env = env.adjoin((Frame) result.getHead());
								return Compound.nil;
							}
						}
					}
				}
			}
			// Reached only when every clause test returned the empty stream.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Fifth matcher: ignores the expression and the environment and returns the incoming frame
		/// as its success value.
		/// </summary>
		public Flowable z173425(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Clause 4 matcher: passes only when the clause has functor z166783, then matches its
		/// arguments through z173423. For example, arguments (a b) bind m67124 to a and z167125 to
		/// b if both guards accept.
		/// </summary>
		public Flowable m73424(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return z173423(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument into m67124 under the z173415 guard, then hands each
		/// resulting frame, with the remaining arguments, to label 13 of call, which runs m73414.
		/// An empty argument list fails at once.
		/// </summary>
		public Flowable z173423(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m73418(m73416(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining argument. With zero, two or more it fails, so clause 4
		/// needs exactly two arguments overall.
		/// </summary>
		public Flowable m73414(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m73422(m73420(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard step for m73414. It evaluates z173419 with the candidate frame adjoined; an empty
		/// result fails, and a single value passes unless it is Globals.FALSE. A stream of several
		/// values is flattened through label 12, which yields the frame once for each non-FALSE
		/// value.
		/// </summary>
		public Flowable m73422(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty match short-circuits before any guard is evaluated.
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = z173419(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
			}
		}
		/// <summary>
		/// Guard for z167125: calls m66744 with the bound value and the result of z166745 applied
		/// to the constant m67160. Each argument list is built by joining values onto Compound.nil
		/// with Compound.consFunc.
		/// </summary>
		public Flowable z173419(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the argument unconditionally; the guard in m73422 decides whether the match
		/// stands.
		/// </summary>
		public Flowable m73420(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Same accept and reject rule as m73422, but for the m67124 guard z173415, with
		/// multi-valued results flattened through label 11.
		/// </summary>
		public Flowable m73418(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = z173415(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
			}
		}
		/// <summary>
		/// Guard for m67124: calls m66744 with the bound value and z166745 of the constant m72818.
		/// Every clause applies this same test to its m67124 argument.
		/// </summary>
		public Flowable z173415(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the first clause argument to m67124 before its guard runs.
		/// </summary>
		public Flowable m73416(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Body for clause 3. The first two calls run only for their effects, and forceAllSolutions
		/// makes each one evaluate fully before the result is built.
		/// </summary>
		public Flowable m73412(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes the value of z166817 to m66816; the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Passes z166795 of the bound z166775 to m66818; this must come after the call above
			// because both are run for effects in sequence.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Result is z166819 called on two values: z166731 of m66732(z166733) and z168873, and
			// m66766 of a z166731 nesting that ends in the constant z173413, paired with m66768 of
			// z166795 applied to m67124 and to z167125. Only that constant differs from z173385.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z173413.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Clause 3 matcher: the same functor m66754 as clause 1, with its arguments matched by
		/// m73410.
		/// </summary>
		public Flowable z173411(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return m73410(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must match the nested structure checked by m73400; each frame it
		/// produces continues through label 10 into m73398 with the rest.
		/// </summary>
		public Flowable m73410(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m73400(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second argument: binds m67124, checks it with m73402, then continues through label 9
		/// into z173401 with what remains.
		/// </summary>
		public Flowable m73398(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z173405(z173403(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last argument: exactly one must remain, so clause 3, like clause 1, requires three
		/// arguments in total.
		/// </summary>
		public Flowable z173401(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z173409(z173407(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard step for clause 3's third argument, evaluating m73406; multi-valued results are
		/// flattened through label 8.
		/// </summary>
		public Flowable z173409(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = m73406(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
			}
		}
		/// <summary>
		/// Tests z167125 against z166745(m67160), the same check as z173419; clause 1 uses z167177
		/// here instead.
		/// </summary>
		public Flowable m73406(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z173407(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Guard step for clause 3's m67124 argument, using m73402 and label 7 for multi-valued
		/// results.
		/// </summary>
		public Flowable z173405(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = m73402(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
			}
		}
		/// <summary>
		/// Same m67124 test as z173375.
		/// </summary>
		public Flowable m73402(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z173403(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Nested-structure matcher for clause 3's first argument, which must have functor m66778.
		/// </summary>
		public Flowable m73400(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z173399(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z173399(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two sub-arguments are required. For (x y) this binds z166775 to x and
			// z166751 to y and returns the extended frame; any other length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Clause 2 matcher: functor z166783, the same as clause 4, with its arguments matched by
		/// m73396.
		/// </summary>
		public Flowable z173397(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m73396(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first argument to m67124, checks it with m73388, and continues through label 6
		/// into z173387.
		/// </summary>
		public Flowable m73396(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z173391(z173389(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one more argument, two in all; it is bound to z167125 and checked by m73392.
		/// </summary>
		public Flowable z173387(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z173395(z173393(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard step for clause 2's last argument; label 5 filters multi-valued results.
		/// </summary>
		public Flowable z173395(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = m73392(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			}
		}
		/// <summary>
		/// Tests z167125 against the no-argument result of z167177; this test is what separates
		/// clause 2 from clause 4.
		/// </summary>
		public Flowable m73392(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z173393(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Guard step for clause 2's first argument; label 4 filters multi-valued results.
		/// </summary>
		public Flowable z173391(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = m73388(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
			}
		}
		public Flowable m73388(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z173389(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Body for clause 1. Its two effect calls match those in m73412, and its result differs
		/// only in using the constant m73386 in the innermost z166731 call.
		/// </summary>
		public Flowable z173385(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m73386.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Clause 1 matcher, tried first: functor m66754, with its arguments matched by z173383.
		/// </summary>
		public Flowable m73384(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z173383(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z173383(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// z173373 checks the first argument's nested structure and binds z166775 and
				// z166751; label 3 resumes with the remaining arguments in z173371.
				return z173373(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z173371(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Binds the second argument to m67124, filters it with m73378, and resumes at
				// label 2 in m73374 with the remaining list.
				return m73378(m73376(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m73374(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires a single final argument, so clause 1 takes only three arguments; four
			// arguments would leave two here and fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m73382(m73380(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard step for clause 1's last argument; label 1 filters multi-valued results.
		/// </summary>
		public Flowable m73382(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = z173379(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			}
		}
		/// <summary>
		/// Third-argument guard for clause 1: m66744 on z167125 and the no-argument result of
		/// z167177.
		/// </summary>
		public Flowable z173379(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m73380(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Guard step for clause 1's m67124 argument; label 0 filters multi-valued results.
		/// </summary>
		public Flowable m73378(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
				return KStream.theEmptyStream;
			else
			{
				Flowable evalresult = null;
				evalresult = z173375(env.adjoin((Frame) matchresult), globals);
				if (evalresult == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				else if (evalresult.isSingletonStream())
					if ((evalresult != Globals.FALSE))
						return matchresult;
					else
						return KStream.theEmptyStream;
				else
					return evalresult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
		}
		public Flowable z173375(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m73376(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// First-argument structure check for clause 1, the same as m73400.
		/// </summary>
		public Flowable z173373(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return m73372(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m73372(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same two-element rule as z173399.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction built in this class, so each
		/// label here must match the number given at construction. Labels 0, 1, 4, 5, 7, 8, 11 and
		/// 12 receive one guard value, with state[0] holding the candidate frame. Labels 2, 3, 6,
		/// 9, 10 and 13 receive the frame from the previous step, with state holding the remaining
		/// arguments, the environment and the globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable matchresult = null;
			switch (label)
			{
				
				// A FALSE guard value drops this frame; any other value keeps it.
				case 0: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 1: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Resumes clause 1 at its last argument; arg is the frame produced so far.
				case 2: 
					matchresult = m73374((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 3: 
					matchresult = z173371((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 4: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 5: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 6: 
					matchresult = z173387((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 7: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 8: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 9: 
					matchresult = z173401((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 10: 
					matchresult = m73398((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 11: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12: 
					if ((arg != Globals.FALSE))
						matchresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Resumes clause 4 at its last argument through m73414.
				case 13: 
					matchresult = m73414((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			// Either the kept frame or the stream from the next matching step, which flatmap
			// combines across its inputs.
			return matchresult;
		}
	}
}
