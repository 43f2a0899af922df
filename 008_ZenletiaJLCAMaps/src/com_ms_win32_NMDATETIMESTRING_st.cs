/*
 * Implements a closure that matches its argument against one clause form and, on a match, runs a
 * fixed sequence of calls built from the matched bindings. apply pattern-matches the arguments
 * into an environment, and m19600 tries two clauses in order. The first clause, m19602 with
 * z119601, accepts only an m18176-headed expression with exactly two arguments. Its bindings are
 * adjoined to the environment, and z119603 then runs on them. The second clause is a catch-all
 * that returns Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMDATETIMESTRING_st : ClosureAtom
	{
		#region Constructor

		public com_ms_win32_NMDATETIMESTRING_st(Environment env)
			: base(env)
		{
		}

		#endregion
		
		#region Methods

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Binds the incoming args to the z118155 pattern on top of the closure's captured env,
			// and m19600 reads that variable back.
			Environment funEnv = MUtils.mmpat(xxxx.z118155, args, env);
			return m19600(funEnv, globals);
		}

		#endregion

		#region Custom Methods

		public Flowable m19600(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable vLookUp = null;
			Frame cframe = PairFrame.nil;

			// A clause reports no match by returning KStream.theEmptyStream; on a match, the head
			// of its result is the frame of new bindings to adjoin.
			if ((vLookUp = m19602(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)vLookUp.getHead());
				return z119603(env, globals);
			}
			else if ((vLookUp = m19604(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)vLookUp.getHead());

				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// The catch-all clause binds nothing and hands back the frame it was given, so it fails
		/// only if that frame is theEmptyStream.
		/// </summary>
		public Flowable m19604(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }

		/// <summary>
		/// The three m18160 calls run for their effects, and forceAllSolutions drains each one
		/// before the next starts. Each call gets a one-element list consed onto nil. The result is
		/// m18162 applied to the list (m18178 of m18172, xxxxx.m19432).
		/// </summary>
		public Flowable z119603(Environment env, Globals globals)
		{
			env.lookupVariable(xxxx.m18160).apply(
				env.lookupVariable(xxxx.m19556).cross(Compound.consFunc, Compound.nil),
				null,
				globals).forceAllSolutions();

			env.lookupVariable(xxxx.m18160).apply(
				env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil),
				null,
				globals).forceAllSolutions();

			env.lookupVariable(xxxx.m18160).apply(
				env.lookupVariable(xxxx.m19394).cross(Compound.consFunc, Compound.nil),
				null,
				globals).forceAllSolutions();

			return env.lookupVariable(xxxx.m18162).apply(
				env.lookupVariable(xxxx.m18178).apply(
					env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil),
					null,
					globals
				).cross(Compound.consFunc,
					xxxxx.m19432.cross(Compound.consFunc, Compound.nil)
				),
				null,
				globals
			);
		}

		public Flowable m19602(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check yields null unless the expression is headed by m18176; otherwise
			// its cdr, the argument list, is matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null) return z119601(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable z119601(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: for (a b), m18172 binds to a and z118173 to b.
			// One or three arguments return theEmptyStream, so m19600 moves on to the catch-all.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		#endregion
	}
}
