/*
 * Picks one of several clauses for a single argument expression by matching its structure, then
 * evaluates that clause's body. apply binds the incoming arguments, and m49346 tries eleven
 * matchers in a fixed order, each starting from the same empty frame. A matcher returns either
 * KStream.theEmptyStream or a stream whose head is a Frame of bindings. Matchers check the functor
 * with WfeHelper, walk the argument list one element at a time, bind each element and run a guard
 * on it; steps that can yield several solutions continue through flatmap into call under a
 * numbered label. The first surviving frame is adjoined to the environment for the clause body, so
 * chain order decides which clause wins when several could match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Console = System.Console;
namespace Zenletia.JLCA.Maps{ 
	/// <summary>
	/// A ClosureAtom with no fields of its own, so all match state travels in Frame and Environment
	/// values and in the object arrays handed to GenericInternalFunction. Every
	/// GenericInternalFunction here is built with this instance, and its label picks the case in
	/// call that resumes the match.
	/// </summary>
	public class java_text_NumberFormat_format : ClosureAtom
	{
		/// <summary>
		/// Passes the environment on to ClosureAtom and does nothing else.
		/// </summary>
		public java_text_NumberFormat_format(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Entry point for a call. The exp parameter is not used; only args and globals reach the
		/// matching chain, and the environment it sees is built here from args with null as the
		/// starting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The whole argument list is matched against the pattern z146341, and m49346 reads the
			// same name back. Both places must use the same constant, or the lookup there no
			// longer finds the arguments.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341, args, env);
			// Returns the chain's result unchanged: a clause body's value, Compound.nil from the
			// catch-all clause, or Globals.FALSE.
			return (m49346(env, globals));
		}
		/// <summary>
		/// Tries each clause matcher in turn and evaluates the body of the first one that yields a
		/// frame. Each matcher gets the same expression and the same starting frame. Each test
		/// compares the result against the single KStream.theEmptyStream instance, which every
		/// matcher returns on failure, so a failing matcher must return that instance and not some
		/// other empty stream.
		/// </summary>
		public Flowable m49346(Environment env, Globals globals)
		{
			// Only the head of the value bound to z146341 is matched. Nothing else in that value
			// is read by any clause.
			Sexp cmpdExpression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146341).getHead();
			Flowable result;
			Frame cframe = null;
			// cframe is never reassigned in this method, so every clause starts from the empty
			// PairFrame. Bindings made by a clause that failed part-way do not carry into the next
			// clause's attempt.
			cframe = PairFrame.nil;
			
			// First clause: functor z146367 with exactly four arguments. The first is a
			// two-element m46364 form, and the other three are checked in turn through z13921,
			// m36046 and z147775. Tracing (z146367 (m46364 a b) c d e), the frame ends up holding
			// m46360=a, z146361=b, m46720=c, z146721=d and z147029=e.
			if((result = z149365(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the matcher's stream is used. If a guard let the same frame
				// through several times, the later copies are not looked at.
				env = env.adjoin((Frame) result.getHead());
				// z146345 is not one of the names this clause binds. The body returns its value as
				// found in env after the frame has been adjoined.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146345));
			}
			else
			if((result = z149381(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Second clause: functor m46370 with exactly three arguments, bound to m46720,
				// z146721 and z147029 and guarded through z13921, m36046 and z147775. It has the
				// first clause's shape without the leading m46364 pair.
				env = env.adjoin((Frame) result.getHead());
				// The body calls the value of z146371 with an empty argument list and a null
				// expression, and returns that call's result directly. None of the clause's
				// bindings is passed explicitly; they are reachable only through env.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply((Compound) Compound.nil, null, globals));
			}
			else
			if((result = z149401(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Third clause: the four-argument z146367 shape again, but the second argument's
				// guard compares against the result of calling m49386 instead of a z147765
				// constant. It is tried only after the first clause has rejected the expression.
				env = env.adjoin((Frame) result.getHead());
				// Clauses one, three and five share this body; they differ only in the guard on
				// the second argument.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146345));
			}
			else
			if((result = z149417(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Fourth clause: the three-argument m46370 shape, with the first argument checked
				// through m49386.
				env = env.adjoin((Frame) result.getHead());
				// Clauses two, four, six, eight and ten all end in this same no-argument call of
				// z146371.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply((Compound) Compound.nil, null, globals));
			}
			else
			if((result = z149437(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Fifth clause: the four-argument z146367 shape whose second argument is checked
				// through m49422. It is the last four-argument variant in the chain.
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146345));
			}
			else
			if((result = z149453(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Sixth clause: the three-argument m46370 shape, with the first argument checked
				// through m49422.
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply((Compound) Compound.nil, null, globals));
			}
			else
			if((result = m49462(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Seventh clause: z146367 with exactly two arguments, an m46364 pair followed by
				// one value that is bound to z146555 and checked through m49422. A four-argument
				// z146367 expression that got past the earlier clauses still fails here, because
				// m49454 rejects a tail longer than one element.
				env = env.adjoin((Frame) result.getHead());
				// z149463 reads m46360 and z146555, both bound by this clause, so the frame has to
				// be adjoined before the call.
				return z149463(env, globals);
			}
			else
			if((result = m49470(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Eighth clause: m46370 with a single argument, bound to z146555 and checked
				// through m49422.
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply((Compound) Compound.nil, null, globals));
			}
			else
			if((result = z149479(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Ninth clause: the two-argument z146367 shape again, now checked through m49386.
				// It runs only when the seventh clause's guard rejected the value.
				env = env.adjoin((Frame) result.getHead());
				// m49480 has the same structure as z149463 and differs only in the constant it
				// pairs with m46360.
				return (m49480(env, globals));
			}
			else
			if((result = z149487(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Tenth clause: m46370 with a single argument checked through m49386.
				env = env.adjoin((Frame) result.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146371).apply((Compound) Compound.nil, null, globals));
			}
			else
			if((result = m49488(cmpdExpression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// m49488 accepts any expression. For example, (m46370 x y) has two arguments,
				// which fits neither the three-argument nor the one-argument m46370 clauses, and
				// its functor rules out every z146367 clause, so it reaches this test.
				env = env.adjoin((Frame) result.getHead());
				// The result here is the empty list, not Globals.FALSE.
				return (Compound.nil);
			}
			
			// Reached only when even the m49488 result compares equal to the empty stream
			// instance.
			return (Globals.FALSE);
			
		}
		/// <summary>
		/// Catch-all matcher. It ignores the expression and hands back the frame it was given,
		/// which m49346 always passes as the empty PairFrame.
		/// </summary>
		public Flowable m49488(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Matcher for the tenth clause. A null result from wfeFunctorCheckExpression is treated as
		/// no match. Otherwise exp is replaced by the checked compound, whose cdr is the argument
		/// list passed on.
		/// </summary>
		public Flowable z149487(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
				return (m49486(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Requires exactly one argument: an empty list, or a list with a second element, gives the
		/// empty stream. The single element is bound by z149483 and then filtered by the guard in
		/// z149485.
		/// </summary>
		public Flowable m49486(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149485(z149483(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Applies the tenth clause's guard to a candidate frame. An empty candidate stays empty.
		/// Otherwise m49482 runs in env extended by the frame. A guard with no solutions rejects
		/// the frame. A single solution keeps the frame unless that solution is Globals.FALSE.
		/// Several solutions are passed one by one to call case 38, which yields the frame for each
		/// solution that is not FALSE.
		/// </summary>
		public Flowable z149485(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			// The frame is adjoined before the guard runs because the guard reads z146555 from the
			// environment, not from the frame.
			earlyTerm = m49482(env.adjoin((Frame) matchresult), globals);
			// In the nested test below, the first else belongs to the Globals.FALSE check, and the
			// last else handles a guard result with more than one solution.
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 38, new Object[]{matchresult}));
			// Result: the original frame, the empty stream, or a stream that repeats the frame
			// once for each guard solution that is not FALSE.
			return earlyTerm;
		}
		/// <summary>
		/// Guard for the tenth clause. It calls the value of m47764 with a two-element list built
		/// by cross and consFunc: the value of z146555, then the result of calling m49386 with no
		/// arguments. With z146555 bound to v and m49386 returning w, m47764 receives (v w).
		/// </summary>
		public Flowable m49482(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49386).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binds the single argument to z146555 and returns the frame as a one-solution match. This
		/// step cannot fail.
		/// </summary>
		public Flowable z149483(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, exp));
			return (cframe);
		}
		/// <summary>
		/// Body of the ninth clause. It first calls m46404 on the one-element list holding m49312's
		/// value and forces all of its solutions, discarding them. It then returns z146499 applied
		/// to two values: m46406 applied to (z146433 of m46360, constant z149481), and z146501
		/// applied to (z146433 of z146555).
		/// </summary>
		public Flowable m49480(Environment env, Globals globals)
		{
			// The results of this call are discarded. forceAllSolutions makes it run to the end
			// before the value below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46404).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49312).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// m46360 and z146555 are read from the ninth clause's frame, so these names must match
			// the ones bound by z149473 and z149475.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146499).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46406).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z149481.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146501).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for the ninth clause: checks the z146367 functor and hands the argument list to
		/// m49478.
		/// </summary>
		public Flowable z149479(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
				return (m49478(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the first argument as an m46364 pair through z149473, then continues each
		/// resulting frame through call case 37.
		/// </summary>
		public Flowable m49478(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				// The state array order (remaining arguments, env, globals) is the order in which
				// call case 37 casts it back, so both sides must change together.
				return z149473(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Last step of the ninth clause: exactly one element must remain. (z146367 p v) reaches
		/// the guard, while (z146367 p v w) yields the empty stream here.
		/// </summary>
		public Flowable z149471(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149477(z149475(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter for the ninth clause. It follows the same rules as z149485, but continues
		/// through call case 36 when the guard yields several solutions.
		/// </summary>
		public Flowable z149477(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			// The guard reads z146555 through env, so it sees the binding that z149475 just made.
			earlyTerm = m49474(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 36, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for the ninth clause: m47764 applied to (value of z146555, result of calling
		/// m49386).
		/// </summary>
		public Flowable m49474(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49386).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binds the last argument to z146555. The incoming frame already holds m46360 and z146361
		/// from the pair.
		/// </summary>
		public Flowable z149475(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, exp));
			return (cframe);
		}
		/// <summary>
		/// Pair matcher for the ninth clause. It checks the m46364 functor and passes the pair's
		/// argument list to m49472.
		/// </summary>
		public Flowable z149473(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return (m49472(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Accepts exactly two elements, binding the first to m46360 and the second to z146361. For
		/// (m46364 a b) the frame gains m46360=a and z146361=b. For (m46364 a) or (m46364 a b c) it
		/// returns the empty stream and the frame passed in is left unextended.
		/// </summary>
		public Flowable m49472(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length is checked before any car or cdr is taken, so a short list never gets that
			// far.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matcher for the eighth clause: m46370 functor with one argument.
		/// </summary>
		public Flowable m49470(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
				return (z149469(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Exactly one argument, as in m49486. The difference from the tenth clause lies in the
		/// guard, which here goes through m49422.
		/// </summary>
		public Flowable z149469(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return m49468(m49466(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter for the eighth clause, continuing through call case 35 when the guard has
		/// several solutions.
		/// </summary>
		public Flowable m49468(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			// env is extended only for the guard call; the frame that is returned does not include
			// env.
			earlyTerm = z149465(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 35, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for the eighth clause: m47764 applied to (value of z146555, result of calling
		/// m49422).
		/// </summary>
		public Flowable z149465(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49422).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binds the sole argument to z146555 on top of the empty starting frame.
		/// </summary>
		public Flowable m49466(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, exp));
			return (cframe);
		}
		/// <summary>
		/// Body of the seventh clause, built the same way as m49480. It makes a forced m46404 call
		/// on m49312's value and drops the results. It then returns z146499 over the m46406
		/// combination of z146433(m46360) with the constant m49464, together with z146501 of
		/// z146433(z146555).
		/// </summary>
		public Flowable z149463(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46404).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49312).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146499).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46406).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m49464.cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146501).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146433).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for the seventh clause: z146367 functor, a pair as first argument, then one
		/// guarded value.
		/// </summary>
		public Flowable m49462(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
				return (z149461(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the pair through m49456, then sends each frame through call case 34 together
		/// with the remaining arguments.
		/// </summary>
		public Flowable z149461(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49456(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Last step of the seventh clause. The tail must hold exactly one element, which is bound
		/// to z146555 and guarded through m49422.
		/// </summary>
		public Flowable m49454(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return m49460(m49458(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter for the seventh clause, continuing through call case 33 when the guard has
		/// several solutions.
		/// </summary>
		public Flowable m49460(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = z149457(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 33, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for the seventh clause: m47764 over (value of z146555, result of calling m49422),
		/// the same call that z149465 makes.
		/// </summary>
		public Flowable z149457(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49422).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binds the remaining argument to z146555 on top of the pair's bindings.
		/// </summary>
		public Flowable m49458(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146555, exp));
			return (cframe);
		}
		/// <summary>
		/// Pair matcher for the seventh clause, with the same checks as z149473.
		/// </summary>
		public Flowable m49456(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return (z149455(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Two-element pair binding for the seventh clause. A pair of any other length makes the
		/// whole clause fail before the second argument is looked at.
		/// </summary>
		public Flowable z149455(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matcher for the sixth clause: m46370 functor followed by three guarded arguments.
		/// </summary>
		public Flowable z149453(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
				return (m49452(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the first argument to m46720 and guards it through m49422 before continuing
		/// through call case 32. A rejected guard ends the attempt before the second argument is
		/// read.
		/// </summary>
		public Flowable m49452(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49442(m49440(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 32, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Second argument of the sixth clause: binds it to z146721, guards it against the m36046
		/// constant, and continues through call case 31.
		/// </summary>
		public Flowable m49438(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z149447(z149445(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 31, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Third argument of the sixth clause. It must be the last element; it is bound to z147029
		/// and guarded against the z147775 constant.
		/// </summary>
		public Flowable z149443(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149451(z149449(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter using m49448, continuing through call case 30 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149451(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49448(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 30, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for z147029: m47764 applied to (value of z147029, z147765 applied to the
		/// one-element list holding constant z147775). Every three- and four-argument clause ends
		/// with this same check.
		/// </summary>
		public Flowable m49448(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z147775.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binds the final argument to z147029.
		/// </summary>
		public Flowable z149449(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using m49444, continuing through call case 29 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149447(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49444(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 29, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for z146721: m47764 over (value of z146721, z147765 of constant m36046). Clauses
		/// one through six all apply this check to their second-to-last argument.
		/// </summary>
		public Flowable m49444(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m36046.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binds the middle argument to z146721. The frame already holds m46720.
		/// </summary>
		public Flowable z149445(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using z149439, continuing through call case 28 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable m49442(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = z149439(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 28, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for m46720 in the sixth clause, which compares the value through the result of
		/// calling m49422.
		/// </summary>
		public Flowable z149439(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49422).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binds the first of the three arguments to m46720.
		/// </summary>
		public Flowable m49440(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, exp));
			return (cframe);
		}
		/// <summary>
		/// Matcher for the fifth clause: z146367 functor, then the four-argument walk starting at
		/// m49436.
		/// </summary>
		public Flowable z149437(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
				return (m49436(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the pair through m49420, then continues through call case 27 with the three
		/// remaining arguments.
		/// </summary>
		public Flowable m49436(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49420(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Second argument of the fifth clause: it is bound to m46720, guarded through m49422 and
		/// continued through call case 26.
		/// </summary>
		public Flowable m49418(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49426(m49424(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 26, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Third argument of the fifth clause: it is bound to z146721 with the m36046 guard and
		/// continued through call case 25.
		/// </summary>
		public Flowable z149421(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z149431(z149429(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 25, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Fourth and last argument of the fifth clause: it is bound to z147029 with the z147775
		/// guard. An extra element fails the clause.
		/// </summary>
		public Flowable z149427(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149435(z149433(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter using m49432, continuing through call case 24 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149435(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49432(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 24, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49432(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z147775.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149433(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using m49428, continuing through call case 23 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149431(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49428(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 23, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49428(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m36046.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149429(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using z149423, continuing through call case 22 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable m49426(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = z149423(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 22, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for m46720 in the fifth clause, which compares the value through m49422's result.
		/// </summary>
		public Flowable z149423(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49422).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable m49424(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, exp));
			return (cframe);
		}
		/// <summary>
		/// Pair matcher for the fifth clause.
		/// </summary>
		public Flowable m49420(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return (z149419(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the fifth clause's pair elements to m46360 and z146361 when the pair has exactly
		/// two elements.
		/// </summary>
		public Flowable z149419(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matcher for the fourth clause: m46370 functor with three guarded arguments.
		/// </summary>
		public Flowable z149417(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
				return (m49416(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the first argument to m46720, guards it through m49386 and continues through call
		/// case 21.
		/// </summary>
		public Flowable m49416(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49406(m49404(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the second argument to z146721 with the m36046 guard and continues through call
		/// case 20.
		/// </summary>
		public Flowable m49402(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z149411(z149409(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Third and final argument of the fourth clause, bound to z147029. A fourth element makes
		/// the clause fail.
		/// </summary>
		public Flowable z149407(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149415(z149413(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter using m49412, continuing through call case 19 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149415(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49412(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 19, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49412(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z147775.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149413(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using m49408, continuing through call case 18 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149411(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49408(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 18, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49408(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m36046.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149409(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using z149403, continuing through call case 17 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable m49406(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = z149403(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 17, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for m46720 in the fourth clause: m47764 over (value of m46720, result of calling
		/// m49386).
		/// </summary>
		public Flowable z149403(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49386).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable m49404(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, exp));
			return (cframe);
		}
		/// <summary>
		/// Matcher for the third clause: z146367 functor with a pair and three guarded arguments.
		/// </summary>
		public Flowable z149401(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
				return (m49400(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the pair through m49384, then continues through call case 16.
		/// </summary>
		public Flowable m49400(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49384(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the second argument to m46720, guards it through m49386 and continues through call
		/// case 15.
		/// </summary>
		public Flowable m49382(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49390(m49388(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the third argument to z146721 with the m36046 guard and continues through call
		/// case 14.
		/// </summary>
		public Flowable z149385(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z149395(z149393(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Fourth and last argument of the third clause, bound to z147029.
		/// </summary>
		public Flowable z149391(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149399(z149397(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter using m49396, continuing through call case 13 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149399(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49396(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 13, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49396(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z147775.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149397(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using m49392, continuing through call case 12 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149395(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49392(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 12, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49392(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m36046.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149393(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using z149387, continuing through call case 11 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable m49390(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = z149387(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 11, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for m46720 in the third clause, through the result of calling m49386.
		/// </summary>
		public Flowable z149387(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m49386).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable m49388(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, exp));
			return (cframe);
		}
		/// <summary>
		/// Pair matcher for the third clause.
		/// </summary>
		public Flowable m49384(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return (z149383(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the third clause's pair elements when the pair has exactly two elements.
		/// </summary>
		public Flowable z149383(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matcher for the second clause: m46370 functor with three guarded arguments.
		/// </summary>
		public Flowable z149381(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46370)) != null)
				return (m49380(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the first argument to m46720, guards it against the z13921 constant through
		/// z149367 and continues through call case 10.
		/// </summary>
		public Flowable m49380(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49370(m49368(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the second argument to z146721 with the m36046 guard and continues through call
		/// case 9.
		/// </summary>
		public Flowable m49366(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z149375(z149373(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Third and final argument of the second clause, bound to z147029.
		/// </summary>
		public Flowable z149371(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149379(z149377(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter using m49376, continuing through call case 8 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149379(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49376(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 8, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49376(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z147775.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149377(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using m49372, continuing through call case 7 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149375(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49372(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 7, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49372(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m36046.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149373(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using z149367, continuing through call case 6 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable m49370(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = z149367(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 6, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for m46720 in the second clause: m47764 over (value of m46720, z147765 of constant
		/// z13921).
		/// </summary>
		public Flowable z149367(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z13921.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable m49368(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, exp));
			return (cframe);
		}
		/// <summary>
		/// Matcher for the first clause: z146367 functor with a pair and three guarded arguments.
		/// </summary>
		public Flowable z149365(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146367)) != null)
				return (m49364(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the pair through z149349, then continues through call case 5 with the remaining
		/// three arguments.
		/// </summary>
		public Flowable m49364(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z149349(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the second argument to m46720, guards it against z13921 and continues through call
		/// case 4.
		/// </summary>
		public Flowable z149347(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return m49354(m49352(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the third argument to z146721 with the m36046 guard and continues through call
		/// case 3.
		/// </summary>
		public Flowable m49350(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				
				return z149359(z149357(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Fourth and last argument of the first clause, bound to z147029. With (z146367 (m46364 a
		/// b) c d e f), the tail at this point is (e f), so the match fails.
		/// </summary>
		public Flowable z149355(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			return z149363(z149361(exp.car, cframe, env, globals), env, globals);
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Guard filter using m49360, continuing through call case 2 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149363(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49360(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 2, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49360(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z147775.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149361(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147029, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using m49356, continuing through call case 1 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable z149359(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = m49356(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 1, new Object[]{matchresult}));
			return earlyTerm;
		}
		public Flowable m49356(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.m36046.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable z149357(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146721, exp));
			return (cframe);
		}
		/// <summary>
		/// Guard filter using z149351, continuing through call case 0 when the guard has several
		/// solutions.
		/// </summary>
		public Flowable m49354(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable earlyTerm;
			
			earlyTerm = z149351(env.adjoin((Frame) matchresult), globals);
			if(earlyTerm == KStream.theEmptyStream)
				earlyTerm = KStream.theEmptyStream;
			else
			if(earlyTerm.isSingletonStream())
				if(earlyTerm != Globals.FALSE)
					earlyTerm = matchresult;
			else
				earlyTerm = KStream.theEmptyStream;
			else
				earlyTerm = earlyTerm.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
			return earlyTerm;
		}
		/// <summary>
		/// Guard for m46720 in the first clause: m47764 over (value of m46720, z147765 of constant
		/// z13921).
		/// </summary>
		public Flowable z149351(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m47764).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z147765).apply((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxxx.z13921.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		public Flowable m49352(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46720, exp));
			return (cframe);
		}
		/// <summary>
		/// Pair matcher for the first clause.
		/// </summary>
		public Flowable z149349(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46364)) != null)
				return (m49348(((Compound) exp).cdr, cframe, env, globals));
			else
				return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the first clause's pair elements to m46360 and z146361 when the pair has exactly
		/// two elements.
		/// </summary>
		public Flowable m49348(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.m46360, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq.xxxx.z146361, exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
				return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Dispatcher that resumes a match under the label fixed when its GenericInternalFunction
		/// was created. Filter labels 0–2, 6–8, 11–13, 17–19, 22–24, 28–30, 33, 35, 36 and 38
		/// receive one guard solution in arg and return the saved frame in state[0] unless that
		/// solution is Globals.FALSE. Continue labels 3–5, 9, 10, 14–16, 20, 21, 25–27, 31, 32, 34
		/// and 37 receive a frame in arg and hand it, with the saved remaining list, env and
		/// globals, to the matcher for the next argument.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// rslt stays null only for a label that has no case.
			Flowable rslt = null;
			switch(label)
			{				
				// First clause, guard on m46720: a FALSE solution is dropped and any other
				// solution yields the saved frame.
				case 0: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// First clause, guard on z146721.
				case 1: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// First clause, guard on z147029.
				case 2: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the first clause at its fourth argument. state[0] is the one-element
				// tail, and arg is the frame that already holds the earlier bindings.
				case 3: {
					rslt = z149355((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the first clause at its third argument.
				case 4: {
					rslt = m49350((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the first clause at its second argument after the pair matched.
				case 5: {
					rslt = z149347((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Second clause, guard on m46720.
				case 6: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Second clause, guard on z146721.
				case 7: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Second clause, guard on z147029.
				case 8: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the second clause at its last argument.
				case 9: {
					rslt = z149371((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the second clause at its second argument.
				case 10: {
					rslt = m49366((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Third clause, guard on m46720.
				case 11: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Third clause, guard on z146721.
				case 12: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Third clause, guard on z147029.
				case 13: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the third clause at its fourth argument.
				case 14: {
					rslt = z149391((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the third clause at its third argument.
				case 15: {
					rslt = z149385((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the third clause at its second argument after the pair matched.
				case 16: {
					rslt = m49382((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Fourth clause, guard on m46720.
				case 17: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Fourth clause, guard on z146721.
				case 18: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Fourth clause, guard on z147029.
				case 19: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the fourth clause at its last argument.
				case 20: {
					rslt = z149407((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the fourth clause at its second argument.
				case 21: {
					rslt = m49402((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Fifth clause, guard on m46720.
				case 22: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Fifth clause, guard on z146721.
				case 23: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Fifth clause, guard on z147029.
				case 24: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the fifth clause at its fourth argument.
				case 25: {
					rslt = z149427((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the fifth clause at its third argument.
				case 26: {
					rslt = z149421((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the fifth clause at its second argument after the pair matched.
				case 27: {
					rslt = m49418((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Sixth clause, guard on m46720.
				case 28: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Sixth clause, guard on z146721.
				case 29: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Sixth clause, guard on z147029.
				case 30: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the sixth clause at its last argument.
				case 31: {
					rslt = z149443((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Resumes the sixth clause at its second argument.
				case 32: {
					rslt = m49438((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Seventh clause, guard on z146555.
				case 33: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the seventh clause at its one remaining argument after the pair matched.
				case 34: {
					rslt = m49454((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Eighth clause, guard on z146555.
				case 35: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Ninth clause, guard on z146555.
				case 36: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
				// Resumes the ninth clause at its one remaining argument after the pair matched.
				case 37: {
					rslt = z149471((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);					
				}
				break;
				// Tenth clause, guard on z146555.
				case 38: {
					if(arg != Globals.FALSE)
						rslt = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
				}
				break;
			}
			// Filter cases that reject a solution have already returned the empty stream, so this
			// returns either a saved frame or the next matcher's result.
			return rslt;
		}
	}
}
