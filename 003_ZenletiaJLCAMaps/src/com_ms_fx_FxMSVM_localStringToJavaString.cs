/*
 * Binds the caller's arguments to m8 and reads the first value of m8 as the expression to
 * classify. It then tries six patterns in fixed order and runs the action of the first one that
 * yields a frame of bindings. Each matcher returns either a frame or KStream.theEmptyStream to
 * signal no match. Where several values are possible, a matcher calls flatmap with a
 * GenericInternalFunction, and the runtime dispatches back into call with a numeric label to
 * continue matching. Odd-numbered clauses run m12 and even-numbered clauses run z135.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A ClosureAtom whose behaviour comes entirely from apply. It keeps no state of its own beyond
	/// the environment handed to the base class.
	/// </summary>
	public class com_ms_fx_FxMSVM_localStringToJavaString:ClosureAtom
	{
		/// <summary>
		/// The environment passed here becomes the base class's env, which apply uses as the parent
		/// scope for the argument binding.
		/// </summary>
		public com_ms_fx_FxMSVM_localStringToJavaString(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// The exp parameter is not read here. Only args is matched, and the outcome comes from
		/// evaluateClauses.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			// mmpat pairs args with the m8 pattern on top of env, giving the scope that
			// evaluateClauses reads m8 from.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
			// The env built from the arguments is what gets passed on, not the closure's own env.
			return evaluateClauses(newenv, globals);
		}
		
		/// <summary>
		/// Tries clauses 1 to 6 strictly in order, so an earlier clause wins whenever two could
		/// both match. Clauses 3 and 5, and likewise 4 and 6, accept the same shape and differ only
		/// in their guard, so their order decides which guard is tried first.
		/// </summary>
		public Flowable evaluateClauses(Environment env, Globals globals)
		{
			// getHead takes only the first value bound to m8. Any further values in that stream
			// are ignored.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable matchresult = null;
			// Each clause starts from an empty frame, so bindings from a failed clause never carry
			// over into the next one.
			Frame cframe = PairFrame.nil;
			// The assignment inside the condition keeps the match stream for the branch body.
			// Comparing against theEmptyStream is how a failed match is detected.
			if ((matchresult = matchClause1(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of a possibly multi-valued match is adjoined, so the action
				// sees the bindings from that single match.
				env = env.adjoin(((Frame) matchresult.getHead()));
				// m12 is looked up in the extended scope and called with an empty argument list,
				// so it can only read the clause's bindings through that scope.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchresult.getHead()));
				// Shape (m34 a b c) binds z125, m26 and z127 and then runs z135, the same action
				// used by clauses 4 and 6.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause3(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchresult.getHead()));
				// Clause 3 leads to the same action as clauses 1 and 5.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause4(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchresult.getHead()));
				// Clause 4 leads to the same action as clauses 2 and 6.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause5(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchresult.getHead()));
				// Clause 5 is reached only when clause 3's guard rejected the same shape.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchClause6(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) matchresult.getHead()));
				// Clause 6 is reached only when clause 4's guard rejected the same shape.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((matchresult = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchDefault returns the empty frame it is given. Unless that frame is
				// theEmptyStream, an input that no clause accepts ends here with Compound.nil.
				env = env.adjoin(((Frame) matchresult.getHead()));
				// The fallback result is the empty list, and no action is called.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression without inspecting it and returns the incoming frame unchanged.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by m34. When it is not null,
		/// the result is treated as a Compound whose cdr holds the arguments.
		/// </summary>
		public Flowable matchClause6(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return matchClause6Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument. For example, (m34 x) passes, while (m34) and (m34 x y)
		/// both give the empty stream.
		/// </summary>
		public Flowable matchClause6Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument is bound to m76 before the guard runs, because the guard reads m76 from
			// the scope.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkClause6Guard(bindClause6Arg(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Turns the guard's result into a stream of frames. An empty guard gives no match, a
		/// single value keeps the frame unless it is FALSE, and several values are filtered one by
		/// one through label 6 in call.
		/// </summary>
		public Flowable checkClause6Guard(Flowable matchresult, Environment env, Globals globals)
		{
			// A frame that failed to bind is passed straight through, so the guard never runs on a
			// failed match.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tailcond = null;
				// The guard is evaluated in env extended with the candidate frame, so m76 refers
				// to the argument just bound.
				tailcond = evaluateClause6Guard(env.adjoin(((Frame) matchresult)), globals);
				// When several guard values are true, the same frame is produced once for each of
				// them.
				if (tailcond == KStream.theEmptyStream)
					tailcond = KStream.theEmptyStream;
				else if (tailcond.isSingletonStream())
					if (tailcond != Globals.FALSE)
						tailcond = matchresult;
					else
						tailcond = KStream.theEmptyStream;
				else
					tailcond = tailcond.flatmap(new GenericInternalFunction(this, 6, new object[]{matchresult}));
				return tailcond;
			}
		}
		
		/// <summary>
		/// Calls z1103 with the list (m76, z1391(z1375(), m392)). This is the same guard as clause
		/// 5's.
		/// </summary>
		public Flowable evaluateClause6Guard(Environment env, Globals globals)
		{
			// Each cross with Compound.consFunc conses one value onto the remaining list. z1375 is
			// called with no arguments, and its result plus m392 form the arguments to z1391.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Produces a new frame with m76 bound to the single argument. The frame passed in is not
		/// changed in place.
		/// </summary>
		public Flowable bindClause6Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		
		/// <summary>
		/// Clauses 1, 3 and 5 all require the functor z131 and differ only in what follows the
		/// first argument.
		/// </summary>
		public Flowable matchClause5(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return matchClause5Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument as an m24 term and then hands every resulting frame, together
		/// with the remaining arguments, to call under label 5.
		/// </summary>
		public Flowable matchClause5Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The head match returns a single frame or the empty stream. flatmap on the empty
				// stream skips the tail step entirely.
				Flowable headMatches = matchClause5Head(exp.car, cframe, env, globals);
				// state carries exp.cdr, env and globals in that order, which is the order call
				// case 5 unpacks them.
				return headMatches.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The arguments after the m24 head must be exactly one element, which is bound to m76 on
		/// top of the head's frame.
		/// </summary>
		public Flowable matchClause5Tail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkClause5Guard(bindClause5Tail(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same filtering as checkClause6Guard, but multi-valued guard results go through label 4.
		/// </summary>
		public Flowable checkClause5Guard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tailcond = null;
				tailcond = evaluateClause5Guard(env.adjoin(((Frame) matchresult)), globals);
				if (tailcond == KStream.theEmptyStream)
					tailcond = KStream.theEmptyStream;
				else if (tailcond.isSingletonStream())
					if (tailcond != Globals.FALSE)
						tailcond = matchresult;
					else
						tailcond = KStream.theEmptyStream;
				else
					tailcond = tailcond.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
				return tailcond;
			}
		}
		
		/// <summary>
		/// Identical expression to evaluateClause6Guard, evaluated here with the z131-shaped
		/// bindings in scope.
		/// </summary>
		public Flowable evaluateClause5Guard(Environment env, Globals globals)
		{
			// The list passed to z1103 is (m76, z1391(z1375(), m392)).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds m76 to the frame that already holds m20 and z121 from the head match.
		/// </summary>
		public Flowable bindClause5Tail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		
		/// <summary>
		/// The first argument must be an m24 term, or this gives no match.
		/// </summary>
		public Flowable matchClause5Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return bindClause5HeadArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An m24 term with exactly two arguments binds them to m20 and z121 in that order. For
		/// example, (m24 p q) gives m20=p and z121=q, while any other count gives the empty stream.
		/// </summary>
		public Flowable bindClause5HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length counts the list elements after the functor, so the functor itself is not
			// included.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as clause 6. It is tried earlier, so its guard takes precedence.
		/// </summary>
		public Flowable matchClause4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return matchClause4Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument is allowed, and it is bound to m76.
		/// </summary>
		public Flowable matchClause4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkClause4Guard(bindClause4Arg(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Multi-valued guard results here are filtered through label 3 in call.
		/// </summary>
		public Flowable checkClause4Guard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tailcond = null;
				tailcond = evaluateClause4Guard(env.adjoin(((Frame) matchresult)), globals);
				if (tailcond == KStream.theEmptyStream)
					tailcond = KStream.theEmptyStream;
				else if (tailcond.isSingletonStream())
					if (tailcond != Globals.FALSE)
						tailcond = matchresult;
					else
						tailcond = KStream.theEmptyStream;
				else
					tailcond = tailcond.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
				return tailcond;
			}
		}
		
		/// <summary>
		/// Calls z1103 with the two-element list (m76, z1375()). This is simpler than the guard of
		/// clauses 5 and 6, which wraps z1375 in z1391 with m392.
		/// </summary>
		public Flowable evaluateClause4Guard(Environment env, Globals globals)
		{
			// z1375 is called afresh every time the guard runs, with an empty argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the single m34 argument to m76 for use by the guard.
		/// </summary>
		public Flowable bindClause4Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		
		/// <summary>
		/// Shares its functor and head check with clauses 1 and 5.
		/// </summary>
		public Flowable matchClause3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return matchClause3Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continues into matchClause3Tail through label 2 for each head frame.
		/// </summary>
		public Flowable matchClause3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable headMatches = matchClause3Head(exp.car, cframe, env, globals);
				// The state order here (rest, env, globals) must stay in step with call case 2.
				return headMatches.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A one-element tail after the m24 head is required. A three-element tail is handled by
		/// clause 1 instead.
		/// </summary>
		public Flowable matchClause3Tail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return checkClause3Guard(bindClause3Tail(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Multi-valued guard results here are filtered through label 1 in call.
		/// </summary>
		public Flowable checkClause3Guard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable tailcond = null;
				tailcond = evaluateClause3Guard(env.adjoin(((Frame) matchresult)), globals);
				if (tailcond == KStream.theEmptyStream)
					tailcond = KStream.theEmptyStream;
				else if (tailcond.isSingletonStream())
					if (tailcond != Globals.FALSE)
						tailcond = matchresult;
					else
						tailcond = KStream.theEmptyStream;
				else
					tailcond = tailcond.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
				return tailcond;
			}
		}
		
		/// <summary>
		/// Same guard as clause 4's, (m76, z1375()) passed to z1103, but evaluated with the m20 and
		/// z121 bindings also in scope.
		/// </summary>
		public Flowable evaluateClause3Guard(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the single tail element to m76.
		/// </summary>
		public Flowable bindClause3Tail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp));
			return cframe;
		}
		
		/// <summary>
		/// Checks for the m24 functor on the first argument of a z131 term.
		/// </summary>
		public Flowable matchClause3Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return bindClause3HeadArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two m24 arguments to m20 and z121, and rejects any other arity.
		/// </summary>
		public Flowable bindClause3HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Clause 2 has no guard, so any m34 term with three arguments matches it.
		/// </summary>
		public Flowable matchClause2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return bindClause2Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds three arguments positionally to z125, m26 and z127. For example, (m34 a b c) gives
		/// z125=a, m26=b and z127=c.
		/// </summary>
		public Flowable bindClause2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With any count other than three, clauses 4 and 6 may still match a single argument.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first clause tried. Its functor is z131.
		/// </summary>
		public Flowable matchClause1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return matchClause1Args(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Sends the remaining arguments to bindClause1TailArgs through label 0 for each frame from
		/// the head match.
		/// </summary>
		public Flowable matchClause1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable headMatches = matchClause1Head(exp.car, cframe, env, globals);
				// The state layout matches what call case 0 casts back.
				return headMatches.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached only through call label 0. The arguments after the m24 head must number exactly
		/// three, and they are bound to z125, m26 and z127 on top of the head's frame.
		/// </summary>
		public Flowable bindClause1TailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The m24 head check for clause 1, the same as the head checks of clauses 3 and 5.
		/// </summary>
		public Flowable matchClause1Head(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return bindClause1HeadArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same binding of m20 and z121 as the other head matchers. Here it feeds the three-element
		/// tail binding of clause 1.
		/// </summary>
		public Flowable bindClause1HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher for the flatmap calls above. arg is the next stream element, and
		/// state is the array captured when the GenericInternalFunction was built. Labels 0, 2 and
		/// 5 continue a match, while labels 1, 3, 4 and 6 filter guard values.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				
				// arg is a frame from matchClause1Head, and state holds the remaining arguments,
				// env and globals.
				case 0: 
					retval = bindClause1TailArgs(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Guard filter for clause 3. Any non-FALSE value keeps the saved frame in
				// state[0].
				case 1: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Continues clause 3 with the frame produced by its head match.
				case 2: 
					retval = matchClause3Tail(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Guard filter for clause 4.
				case 3: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Guard filter for clause 5.
				case 4: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Continues clause 5 with the frame produced by its head match.
				case 5: 
					retval = matchClause5Tail(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Guard filter for clause 6.
				case 6: 
					if (arg != Globals.FALSE)
						retval = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
			// A rejected guard value returns early inside its case, so only accepted frames or
			// continuation results reach this return.
			return retval;
		}
	}
}
