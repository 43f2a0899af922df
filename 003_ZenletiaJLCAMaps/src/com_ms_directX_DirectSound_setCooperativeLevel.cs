/*
 * Implements one rewrite rule as a callable closure. apply binds the incoming argument list under
 * xxxx.z138399, and Rewrite tests the head of that list against five patterns in a fixed order,
 * then builds a result from the first pattern that matches. Matching runs on streams: each
 * MatchCaseN returns either KStream.theEmptyStream or a stream whose head is a Frame of bindings.
 * Binders add one binding at a time, filters run a predicate against the frame joined onto env,
 * and later steps resume through GenericInternalFunction objects that carry a numeric label and
 * saved state into call. Cases 1 and 3 need functor m38418 with three arguments, the first being a
 * z138415 form; cases 2 and 4 need functor m38426 with two arguments; case 5 accepts anything.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A rewrite closure whose only state is the environment handed to ClosureAtom, which apply
	/// uses as the outer scope for its argument match.
	/// </summary>
	public class com_ms_directX_DirectSound_setCooperativeLevel:ClosureAtom
	{
		/// <summary>
		/// The env passed here becomes this.env, which apply later gives to MUtils.mmpat as the
		/// enclosing environment.
		/// </summary>
		public com_ms_directX_DirectSound_setCooperativeLevel(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Ignores exp. It matches args against the pattern named xxxx.z138399 and passes the
		/// resulting environment to Rewrite, which reads z138399 back out of it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Rewrite depends on this step, because it looks up z138399 in the environment built
			// here rather than in this.env.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z138399, args, this.env);
			return Rewrite(env, globals);

		}


		/// <summary>
		/// Tries cases 1 to 5 in order and stops at the first whose stream is not theEmptyStream.
		/// Only that stream's head frame is used, so any other binding alternatives are dropped.
		/// Order matters: cases 1 and 3 accept the same shape and differ only in the first-argument
		/// test, and the same holds for cases 2 and 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Environment env, Globals globals)
		{
			// The head of the bound argument list is the one expression every case inspects. It is
			// computed once and shared by all five.
			Sexp sharedExpr138584 = env.lookupVariable(xxxx.z138399).getHead();
			Flowable result = null;
			// Every case starts from an empty frame, so bindings made by a case that failed never
			// carry into the next one.
			Frame mframe = PairFrame.nil;
			if((result = MatchCase1(sharedExpr138584, mframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the winning frame makes the receiver parts z138411 and m38412 and the
				// arguments m38442 and m38450 visible to the lookups that follow.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Calls z138419 with two arguments. The first is m38420 applied to (z138421 of
				// z138411, constant m35970). The second is z138423 applied to (z138421 of m38442,
				// z138533 applied to (z138403 of constant m13128, z138421 of m38450)). Each cross
				// with Compound.consFunc puts one item in front of the list after it, ending at
				// Compound.nil.
				return env.lookupVariable(xxxx.z138419).apply(env.lookupVariable(xxxx.m38420).apply(env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m35970).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138423).apply(env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.m38442).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138533).apply(env.lookupVariable(xxxx.z138403).apply(((Sexp)xxxxx.m13128).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.m38450).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if((result = MatchCase2(sharedExpr138584, mframe, env, globals)) != KStream.theEmptyStream)
			{
				// Case 2 has no receiver, so this frame holds only m38442 and m38450.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Calls z138427 with five arguments: Globals.TRUE; m38428 applied to the
				// no-argument results of z138429 and m38430; constant m35970; z138431 applied to
				// two z138477 calls; and z138403 of constant m7352. Each z138477 call gets
				// z138537(), z138479 of MUtils.theexecuting over m38480 and one bound argument
				// (m38442, then m38450), and a third item: m38634() in the first call and z138403
				// of m13128 in the second.
				return env.lookupVariable(xxxx.z138427).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(xxxx.m38428).apply(env.lookupVariable(xxxx.z138429).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m38430).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m35970).cross(Compound.consFunc, env.lookupVariable(xxxx.z138431).apply(env.lookupVariable(xxxx.z138477).apply(env.lookupVariable(xxxx.z138537).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp)xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(xxxx.m38442)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m38634).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138477).apply(env.lookupVariable(xxxx.z138537).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp)xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(xxxx.m38450)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138403).apply(((Sexp)xxxxx.m13128).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z138403).apply(((Sexp)xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if((result = MatchCase3(sharedExpr138584, mframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Returns the value bound to m38498 without applying it. That name is not among
				// the four bindings case 3 adds, so it resolves from the environment apply built
				// or from further out.
				return env.lookupVariable(xxxx.m38498);
			}
			else if((result = MatchCase4(sharedExpr138584, mframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Calls m38510 with an empty argument list. Case 4's bound arguments only serve
				// its filters and are not passed here.
				return env.lookupVariable(xxxx.m38510).apply((Compound)Compound.nil, null, globals);
			}
			else if((result = MatchCase5(sharedExpr138584, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// The fallback after cases 1 to 4. It ignores expr, env and globals and returns the frame
		/// it was given unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase5(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}


		/// <summary>
		/// Requires functor m38426, the same one case 2 checks, then matches the argument list that
		/// follows it. A null result from the functor check means theEmptyStream.
		/// </summary>
		public Flowable MatchCase4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m38426)) != null)
				return MatchCase4Arguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds and filters the first argument as m38442. For each frame that survives, label 13
		/// resumes in MatchCase4LastArgument with the rest of the list. For (m38426 a b), a is
		/// handled here and b must be all that remains. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase4Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return FilterCase4FirstArgument(BindCase4FirstArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));

			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Succeeds only when exactly one element remains. Zero leftovers or two or more give
		/// theEmptyStream, which fixes case 4 at two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase4LastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return FilterCase4SecondArgument(BindCase4SecondArgument(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Each argument uses this same filter shape. An empty input frame stream rejects straight
		/// away. Otherwise the predicate runs, and its result decides as follows. An empty
		/// predicate stream rejects. A singleton passes the frame through unless it is
		/// Globals.FALSE. A longer stream is flatmapped through label 12, which maps each non-FALSE
		/// value to the frame and each FALSE to nothing. So a predicate yielding TRUE, FALSE, TRUE
		/// gives the frame twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase4SecondArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				// The frame must be adjoined before the test runs, because the predicate reads the
				// name just bound through lookupVariable.
				result = TestCase4SecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult}));
				return result;
			}

		}


		/// <summary>
		/// Applies z138443 to (m38450, z138645()), checking the second argument against the
		/// no-argument result of z138645. Cases 1 to 4 share this exact second-argument test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase4SecondArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(xxxx.z138645).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		/// <summary>
		/// Binds without any check. The frame that addBinding returns is used, not the one passed
		/// in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase4SecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38450, (Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Same filter logic as the second argument, but streams of several values continue at
		/// label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase4FirstArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = TestCase4FirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 11, new object[]{matchresult}));
				return result;
			}

		}


		/// <summary>
		/// Applies z138443 to (m38442, m38444 of constant m35986). Case 3 shares this test, and it
		/// is what separates case 4 from case 2, whose test compares against z138645() instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase4FirstArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(xxxx.m38444).apply(((Sexp)xxxxx.m35986).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		/// <summary>
		/// Binds the first argument under m38442, the name the first-argument test reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase4FirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38442, (Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Checks functor m38418, the same as case 1. It is reached only after case 1 failed on the
		/// same expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m38418)) != null)
				return MatchCase3Arguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// The first argument must itself be a z138415 form. Label 10 continues each receiver frame
		/// into MatchCase3Rest with the remaining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return MatchCase3Receiver(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));

			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// For (m38418 (z138415 p q) a b), p and q are already bound, a is bound and filtered here
		/// as m38442, and label 9 passes the remaining (b) to MatchCase3LastArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return FilterCase3FirstArgument(BindCase3FirstArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));

			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Exactly one element must remain, so case 3 takes exactly three arguments after its
		/// functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3LastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return FilterCase3SecondArgument(BindCase3SecondArgument(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Several-valued predicate results continue at label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase3SecondArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = TestCase3SecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 8, new object[]{matchresult}));
				return result;
			}

		}


		/// <summary>
		/// The same second-argument test as cases 1, 2 and 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase3SecondArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(xxxx.z138645).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase3SecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38450, (Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Several-valued predicate results continue at label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase3FirstArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = TestCase3FirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 7, new object[]{matchresult}));
				return result;
			}

		}


		/// <summary>
		/// Compares m38442 against m38444 of m35986; case 1 compares it against z138645() instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase3FirstArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(xxxx.m38444).apply(((Sexp)xxxxx.m35986).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		/// <summary>
		/// Binds under m38442, the same name case 1 uses, so Rewrite reads whichever case won.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase3FirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38442, (Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Checks that the receiver is a z138415 form and passes its parts to BindCase3Receiver. No
		/// predicate filters the receiver parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z138415)) != null)
				return BindCase3Receiver(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Requires exactly two parts and binds them to z138411 and m38412 in order. One part or
		/// three parts give theEmptyStream. On success it returns a single frame rather than a
		/// filtered stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase3Receiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z138411, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m38412, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Checks functor m38426, the same as case 4. Because case 2 runs first, it wins whenever
		/// both of its tests pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m38426)) != null)
				return MatchCase2Arguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds and filters the first argument, then label 6 sends the remaining list to
		/// MatchCase2LastArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return FilterCase2FirstArgument(BindCase2FirstArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));

			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Exactly one element must remain, which fixes case 2 at two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2LastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return FilterCase2SecondArgument(BindCase2SecondArgument(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Several-valued predicate results continue at label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase2SecondArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = TestCase2SecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 5, new object[]{matchresult}));
				return result;
			}

		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase2SecondArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(xxxx.z138645).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase2SecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38450, (Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Several-valued predicate results continue at label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase2FirstArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = TestCase2FirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
				return result;
			}

		}


		/// <summary>
		/// Compares m38442 against z138645(), the same as case 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase2FirstArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(xxxx.z138645).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase2FirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38442, (Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Checks functor m38418. This is the first case Rewrite tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m38418)) != null)
				return MatchCase1Arguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Matches the z138415 receiver first, then label 3 continues in MatchCase1Rest with the
		/// arguments after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return MatchCase1Receiver(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));

			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds and filters the second list element as m38442, then label 2 checks the final
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
			{
				return FilterCase1FirstArgument(BindCase1FirstArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));

			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Exactly one element must remain, so case 1 takes three arguments after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1LastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return FilterCase1SecondArgument(BindCase1SecondArgument(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Several-valued predicate results continue at label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase1SecondArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = TestCase1SecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
				return result;
			}

		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase1SecondArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38450).cross(Compound.consFunc, env.lookupVariable(xxxx.z138645).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase1SecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38450, (Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Several-valued predicate results continue at label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCase1FirstArgument(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = TestCase1FirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				return result;
			}

		}


		/// <summary>
		/// Both of case 1's tests compare against the no-argument result of z138645.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCase1FirstArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(xxxx.z138443).apply(env.lookupVariable(xxxx.m38442).cross(Compound.consFunc, env.lookupVariable(xxxx.z138645).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase1FirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m38442, (Flowable)exp));
			return cframe;
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1Receiver(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z138415)) != null)
				return BindCase1Receiver(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Requires exactly two parts, bound to z138411 and m38412, which Rewrite's case 1 result
		/// reads back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCase1Receiver(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z138411, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m38412, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Dispatches the saved steps by label. For labels 0, 1, 4, 5, 7, 8, 11 and 12, state[0] is
		/// the candidate frame and arg is one predicate value. For labels 2, 3, 6, 9, 10 and 13,
		/// state holds the remaining argument list, env and globals, and arg is the frame built so
		/// far. A label not listed leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
					// Labels 0 and 1 filter case 1's first and second arguments; labels 4, 5, 7,
					// 8, 11 and 12 do the same for cases 2, 3 and 4. A non-FALSE value keeps the
					// frame and FALSE yields theEmptyStream.
					case 0:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 1:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 2:
						// Label 2 continues case 1 after its first argument and requires one final
						// argument.
						result = MatchCase1LastArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 3:
						// Label 3 continues case 1 after the receiver and matches the two
						// remaining arguments.
						result = MatchCase1Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 4:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 5:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 6:
						// Label 6 is case 2's step to its final argument.
						result = MatchCase2LastArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 7:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 8:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 9:
						// Labels 9 and 10 mirror labels 2 and 3 for case 3.
						result = MatchCase3LastArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 10:
						result = MatchCase3Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 11:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 12:
						if (arg!=Globals.FALSE)
							result = (Flowable)state[0];
						else return KStream.theEmptyStream;
						break;
					case 13:
						// Label 13 is case 4's step to its final argument.
						result = MatchCase4LastArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
			}
			return result;
		}


	}
}
