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
	public class com_ms_com_Variant_toError : ClosureAtom
	{
		public com_ms_com_Variant_toError(Environment env) : base(env)
		{
		}

		/// <summary>
		/// The environment from MUtils.mmpat, built from args and the closure's env, is the one
		/// passed to the dispatcher.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localenv = null;
			Flowable __result__0 = null;
			localenv = MUtils.mmpat((score.m18968), (args), (env));
			__result__0 = z119983(localenv, ((globals)));
			return __result__0;
		}


		public Flowable z119983(Environment env, Globals globals)
		{
			Flowable __result__1 = null;
			do {
				Sexp expr = null;
				Flowable result = null;
				Frame frame = (PairFrame.nil);
				// Matching always starts from the empty frame PairFrame.nil, and the order of the
				// branches decides which case wins.
				expr = env.lookupVariable((score.m18968)).getHead();

				// First case: score.m19016 wrapping one score.m19006 term with exactly two
				// arguments. For m19016(m19006(x, y)), m19002 is bound to x and z119003 to y.
				if (((RuntimeServices.isNotEqual((result = z119987((expr), (frame), (env), ((globals)))), (KStream.theEmptyStream)))))
				{
					env = env.adjoin(((Frame)(result.getHead())));
					// Returns the value bound to score.m18972 in the extended env directly,
					// without calling it. Neither of the two names bound by the match is read
					// here.
					__result__1 = env.lookupVariable((score.m18972));
				}
				else if (((RuntimeServices.isNotEqual((result = z119989((expr), (frame), (env), ((globals)))), (KStream.theEmptyStream)))))
				{
					// Second case: a score.z119033 term with no arguments. It adds no bindings,
					// and its body is a zero-argument call of score.m19034.
					env = env.adjoin(((Frame)(result.getHead())));
					__result__1 = env.lookupVariable((score.m19034)).apply((Compound)(Compound.nil), (Flowable)null, ((globals)));
				}
				else if (((RuntimeServices.isNotEqual((result = m19990((expr), (PairFrame.nil), (env), ((globals)))), (KStream.theEmptyStream)))))
				{
					// m19990 returns the given empty frame without looking at expr; when that
					// passes the test, the result is Compound.nil.
					env = env.adjoin(((Frame)(result.getHead())));
					__result__1 = Compound.nil;
				}
				else
				{
					__result__1 = Globals.FALSE;
				}
			} while(false);
			return __result__1;
		}

		/// <summary>
		/// Does no matching of its own and returns the frame unchanged.
		/// </summary>
		public Flowable m19990(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z119989(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__6 = null;
			do {
				// A non-null result from wfeFunctorCheckExpression means exp has functor
				// score.z119033, and it is then treated as a Compound.
				if (((RuntimeServices.isNotEqual((exp = WfeHelper.wfeFunctorCheckExpression((exp), (score.z119033))), null))))
				{
					__result__6 = m19988(((Compound)(exp)).cdr, (cframe), (env), ((globals)));
				}
				else
				{
					__result__6 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__6;
		}

		public Flowable m19988(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__7 = null;
			do {
				// Zero arguments only: the list must be the Compound.nil instance itself.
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

		public Flowable z119987(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__2 = null;
			do {
				// Functor test for score.m19016; its arguments are passed on to m19986.
				if (((RuntimeServices.isNotEqual((exp = WfeHelper.wfeFunctorCheckExpression((exp), (score.m19016))), null))))
				{
					__result__2 = m19986(((Compound)(exp)).cdr, (cframe), (env), ((globals)));
				}
				else
				{
					__result__2 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__2;
		}

		public Flowable m19986(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__3 = null;
			do {
				// Exactly one argument: a non-nil list whose tail is nil. That single argument
				// must itself match score.m19006.
				if (((RuntimeServices.isNotEqual(exp, (Compound.nil)))) && (object.ReferenceEquals(exp.cdr, (Compound.nil))))
				{
					__result__3 = z119985((exp.car), (cframe), (env), ((globals)));
				}
				else
				{
					__result__3 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__3;
		}

		public Flowable z119985(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__4 = null;
			do {
				if (((RuntimeServices.isNotEqual((exp = WfeHelper.wfeFunctorCheckExpression((exp), (score.m19006))), null))))
				{
					__result__4 = m19984(((Compound)(exp)).cdr, (cframe), (env), ((globals)));
				}
				else
				{
					__result__4 = KStream.theEmptyStream;
				}
			} while(false);
			return __result__4;
		}

		public Flowable m19984(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result__5 = null;
			do {
				// Length 2 is checked first, so both car reads are in range. Any other count
				// yields KStream.theEmptyStream and the first case fails.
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
