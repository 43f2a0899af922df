/*
 * Evaluates a one-argument rule by testing the argument against three patterns in a fixed order
 * and running the body of the first one that matches. apply binds the incoming args under
 * score.m18968, and z119971 takes the head of that binding as the expression to test. Each matcher
 * chain first checks a functor and then the argument count. It returns either a Frame of new
 * bindings or KStream.theEmptyStream for no match. The winning frame is adjoined to the
 * environment before its body runs, and if nothing matches the result is Globals.FALSE.
 */
using System;
using score = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq.xxxx;

using Runtime = Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_Variant_toDouble : ClosureAtom
	{
		public com_ms_com_Variant_toDouble(Environment env) : base(env)
		{
		}

		/// <summary>
		/// MUtils.mmpat receives the closure's own env together with args, and the environment it
		/// returns is the only one the matchers and bodies see.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localenv = null;
			Flowable __result__0 = null;
			localenv = MUtils.mmpat((score.m18968), (args), (env));
			__result__0 = z119971(localenv, ((globals)));
			return __result__0;
		}


		public Flowable z119971(Environment env, Globals globals)
		{
			Flowable __result__1 = null;
			do {
				Sexp expr = null;
				Flowable result = null;
				Frame frame = (PairFrame.nil);
				// Only the head of the bound value is tested, and every matcher starts from the
				// empty frame PairFrame.nil.
				expr = env.lookupVariable((score.m18968)).getHead();

				// First case: a score.m19016 term wrapping exactly one score.m19006 term with two
				// arguments. For a term shaped m19016(m19006(x, y)), the frame binds m19002 to x
				// and z119003 to y.
				if (((RuntimeServices.isNotEqual((result = z119975((expr), (frame), (env), ((globals)))), (KStream.theEmptyStream)))))
				{
					// The adjoin must come before the body, because the body reads score.m19002
					// from env.
					env = env.adjoin(((Frame)(result.getHead())));
					// Calls the function bound to score.z119069 with a two-element list. The first
					// element is the result of calling score.z119147 with no arguments. The second
					// is the result of calling score.z119071 on a one-element list holding the
					// value of score.m19002. The z119003 binding is not read here.
					__result__1 = env.lookupVariable((score.z119069)).apply((Compound)(env.lookupVariable((score.z119147)).apply((Compound)(Compound.nil), (Flowable)null, ((globals))).cross((InternalFunction)(Compound.consFunc), (Flowable)(env.lookupVariable((score.z119071)).apply((Compound)(env.lookupVariable((score.m19002)).cross((InternalFunction)(Compound.consFunc), (Compound)(Compound.nil))), (Flowable)null, ((globals)))).cross((InternalFunction)(Compound.consFunc), (Flowable)(Compound.nil)))), (Flowable)null, ((globals)));
				}
				else if (((RuntimeServices.isNotEqual((result = z119977((expr), (frame), (env), ((globals)))), (KStream.theEmptyStream)))))
				{
					// Second case: a score.z119033 term with no arguments. It binds nothing, so
					// its body is a zero-argument call of score.m19034.
					env = env.adjoin(((Frame)(result.getHead())));
					__result__1 = env.lookupVariable((score.m19034)).apply((Compound)(Compound.nil), (Flowable)null, ((globals)));
				}
				else if (((RuntimeServices.isNotEqual((result = m19978((expr), (PairFrame.nil), (env), ((globals)))), (KStream.theEmptyStream)))))
				{
					// Third case: m19978 does not inspect expr and hands back the empty frame it
					// was given; when that passes the test, the result is Compound.nil.
					env = env.adjoin(((Frame)(result.getHead())));
					__result__1 = Compound.nil;
				}
				else
				{
					// Reached only when all three matchers returned KStream.theEmptyStream.
					__result__1 = Globals.FALSE;
				}
			} while(false);
			return __result__1;
		}

		public Flowable m19978(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp has functor score.z119033. A non-null
		/// result is cast to Compound so that its argument list can be taken from cdr.
		/// </summary>
		public Flowable z119977(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__6 = null;
			do {
				if (((RuntimeServices.isNotEqual((exp = WfeHelper.wfeFunctorCheckExpression((exp), (score.z119033))), null))))
				{
					__result__6 = m19976(((Compound)(exp)).cdr, (cframe), (env), ((globals)));
				}
				else
				{
					__result__6 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__6;
		}

		/// <summary>
		/// Matches only when the argument list is Compound.nil by reference, that is, exactly zero
		/// arguments.
		/// </summary>
		public Flowable m19976(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__7 = null;
			do {
				if (object.ReferenceEquals(exp, (Compound.nil)))
				{
					__result__7 = cframe;
				}
				else
				{
					__result__7 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__7;
		}

		/// <summary>
		/// Same functor test as z119977 but for score.m19016; the argument list then goes to
		/// m19974.
		/// </summary>
		public Flowable z119975(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__2 = null;
			do {
				if (((RuntimeServices.isNotEqual((exp = WfeHelper.wfeFunctorCheckExpression((exp), (score.m19016))), null))))
				{
					__result__2 = m19974(((Compound)(exp)).cdr, (cframe), (env), ((globals)));
				}
				else
				{
					__result__2 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__2;
		}

		/// <summary>
		/// Accepts exactly one argument: the list must be non-nil and its tail must be nil, so both
		/// zero and two or more arguments fail.
		/// </summary>
		public Flowable m19974(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__3 = null;
			do {
				if (((RuntimeServices.isNotEqual(exp, (Compound.nil)))) && (object.ReferenceEquals(exp.cdr, (Compound.nil))))
				{
					__result__3 = z119973((exp.car), (cframe), (env), ((globals)));
				}
				else
				{
					__result__3 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__3;
		}

		public Flowable z119973(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__4 = null;
			do {
				if (((RuntimeServices.isNotEqual((exp = WfeHelper.wfeFunctorCheckExpression((exp), (score.m19006))), null))))
				{
					__result__4 = m19972(((Compound)(exp)).cdr, (cframe), (env), ((globals)));
				}
				else
				{
					__result__4 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__4;
		}

		/// <summary>
		/// The length is checked before cdr is walked twice, so car is never read past the end. The
		/// first argument goes to score.m19002, the second to score.z119003, and the extended frame
		/// is the match result.
		/// </summary>
		public Flowable m19972(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__5 = null;
			do {
				if (((exp.Length()) == (2)))
				{
					cframe = cframe.addBinding(new Binding((score.m19002), (Flowable)(exp.car)));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding((score.z119003), (Flowable)(exp.car)));
					exp = exp.cdr;
					__result__5 = cframe;
				}
				else
				{
					__result__5 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__5;
		}



	}
}
