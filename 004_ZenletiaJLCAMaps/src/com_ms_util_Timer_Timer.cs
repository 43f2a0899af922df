/*
 * Takes one argument expression and returns the value chosen by the first of an ordered chain of
 * pattern matchers that accepts it. apply binds the incoming arguments through a pattern, and
 * m8180 takes the head of the bound value and offers it to each matcher in turn, starting each one
 * from the empty frame. A matcher returns the shared empty stream to reject the expression, or a
 * frame of bindings to accept it; that frame is adjoined to the environment before the result is
 * looked up or computed. Some matchers check the expression's functor, bind its arguments into the
 * frame and then run guard predicates in the extended environment, passing multi-valued guard
 * results on to flatmap continuations. When patterns overlap, the order of the matchers decides
 * which branch wins.
 */
namespace Zenletia.JLCA.Maps {
	public partial class com_ms_util_Timer_Timer : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_util_Timer_Timer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env) {
		}
		/// <summary>
		/// Matches args against the pattern stored under m5618, with mmpat building the bindings
		/// from a null starting environment, then hands that environment to m8180 for dispatch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
			return m8180(env, globals);
		}
		/// <summary>
		/// Tries each matcher in order and stops at the first one whose result is not
		/// theEmptyStream. Matchers that fail leave env untouched, because env is only reassigned
		/// inside the branch that succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m8180(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The value bound under m5618 is a stream, and only its head is dispatched on.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The local cframe stays PairFrame.nil for every attempt, because each matcher
			// reassigns only its own parameter copy when it adds bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is tested by reference against the single theEmptyStream object. Any other
			// result is a stream whose head is the frame of bindings the matcher produced.
			if ((result = m8182(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// After the adjoin, z15641 is resolved through the new frame first and then
				// through the enclosing scopes. The pattern must therefore have bound it, or an
				// outer scope must supply it.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = z18207(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8228(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = z18249(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8270(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8286(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8302(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8318(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8334(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8350(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8366(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = z18377(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = m8388(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Unlike the neighbouring branches, this one computes its result by passing the
				// extended environment to z18389 instead of reading z15641.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return z18389(env, globals);
			}
			else
			if ((result = m8400(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = z18411(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// z18411 and z18413 apply the same functor check (m5640), and z18411 runs first.
				// An expression with that functor reaches z18413 only when z18411 rejects it, for
				// example because a guard fails or there are fewer than two arguments.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
			}
			else
			if ((result = z18413(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Evaluates z15769(m5662(m5770() :: z15665(m5666(m5622(m8076) ::
				// z15667(z15771))))). Each argument list is built with cross(consFunc, …) and ends
				// in nil, and z15771 is the second argument that m8412 bound.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15769).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5770).apply(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15665).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5666).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5622).apply(
				pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8076.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15771).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			if ((result = m8414(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// m8414 returns the frame it is given. This branch therefore accepts whenever
				// PairFrame.nil is not the empty stream, and the result is then the empty
				// compound.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only when every matcher, m8414 included, has returned the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Performs no check and adds no binding. Whether it accepts depends entirely on the frame
		/// passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m8414(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Accepts only a compound whose functor passes the m5640 check. The functor is dropped
		/// with cdr, and m8412 matches the remaining argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z18413(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null when the functor does not match, which is
			// turned into the empty stream. exp takes its return value before the cast.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
				return m8412(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. For example, (a b) yields a frame with m5632 bound to a
		/// and z15771 bound to b, while (a) or (a b c) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m8412(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15771, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same functor check as z18413 but hands the arguments to m8410. That matcher
		/// accepts longer lists and filters them through guard predicates.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z18411(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
				return m8410(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first argument to m5632, then requires a second argument, which z18403 binds
		/// to m5636 and z18405 guards. An empty list fails at the first check, and a one-element
		/// list fails at the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m8410(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The guard runs against a frame that already holds m5632, so both bindings are
				// visible to the predicate m8402. A rejected guard returns theEmptyStream, and
				// flatmap is then applied to that stream.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp35 = z18405(z18403(exp.car, cframe, env, globals), env, globals);
				com_ms_util_Timer_Timer inst36 = this;
				int code37 = 69;
				// The array carries the unmatched tail, env and globals at indices 0 to 2. flatmap
				// applies a GenericInternalFunction built from this instance, code 69 and this
				// array to each frame that passed the guard.
				object[] packedVariables38 = new object[3];
				packedVariables38[0] = exp.cdr;
				packedVariables38[1] = env;
				packedVariables38[2] = globals;
				return tmp35.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst36, code37, packedVariables38));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a list of exactly one element. (x) binds x to z15637 and is then guarded by
		/// z18409, while () and (x y) return the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z18401(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return z18409(z18407(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Keeps or drops a candidate frame according to the predicate m8406. An empty input passes
		/// straight through, and otherwise the predicate is evaluated with the frame adjoined to
		/// env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z18409(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
				cond = m8406(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (cond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				if (cond.isSingletonStream())
					if (cond != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						cond = matchresult; else cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else {
					// A result with several values is not decided here. It is flatmapped through
					// internal function code 68, with the candidate frame packed as its only
					// captured value.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp33 = cond;
					com_ms_util_Timer_Timer inst34 = this;
					int code35 = 68;
					object[] packedVariables36 = new object[1];
					packedVariables36[0] = matchresult;
					cond = tmp33.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst34, code35, packedVariables36));
				}
				return cond;
			}
		}
		/// <summary>
		/// Guard for z18401: applies z15809 to a two-element argument list, namely the value bound
		/// to z15637 and the result of calling m8196 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m8406(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,
				globals);
		}
		/// <summary>
		/// Never fails. It binds the whole expression to z15637 and returns the extended frame,
		/// which z18409 then filters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z18407(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Follows the same rules as z18409 but uses the predicate m8402 and the continuation code
		/// 67. A FALSE result rejects the frame, and any other single value keeps matchresult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z18405(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = null;
				cond = m8402(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (cond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				if (cond.isSingletonStream())
					if (cond != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						cond = matchresult; else cond = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp30 = cond;
					com_ms_util_Timer_Timer inst31 = this;
					int code32 = 67;
					object[] packedVariables33 = new object[1];
					packedVariables33[0] = matchresult;
					cond = tmp30.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(inst31, code32, packedVariables33));
				}
				return cond;
			}
		}
		/// <summary>
		/// Guard for m8410's second argument: applies z15809 to the value of m5636 followed by the
		/// result of calling m5828 on the one-element list holding m8190.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m8402(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8190.cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Never fails. It binds the given expression to m5636 on top of whatever cframe already
		/// holds, which in m8410 includes m5632.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z18403(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
	}
}
