/*
 * Implements a closure that pattern-matches its arguments into an environment and then tries two
 * clauses in order. The first clause, m19610, binds nothing and returns the frame it is given, so
 * it matches unless that frame is theEmptyStream. On a match, z119611 makes three m18160 calls for
 * their effects and returns the result of one m18162 call. The second clause returns Compound.nil,
 * and Globals.FALSE is returned only when both clauses report no match.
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
	public class com_ms_win32_NMDATETIMEWMKEYDOWN : ClosureAtom
	{
		#region Constructor

		public com_ms_win32_NMDATETIMEWMKEYDOWN(Environment env)
			: base(env)
		{
		}

		#endregion
		
		#region Methods

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment funEnv = MUtils.mmpat(xxxx.z118155, args, env);
			return z119609(funEnv, globals);
		}

		#endregion

		#region Custom Methods

		public Flowable z119609(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable vLookUp = null;
			Frame cframe = PairFrame.nil;

			// Both clauses receive PairFrame.nil, and a result other than theEmptyStream counts as
			// a match whose head frame is adjoined.
			if ((vLookUp = m19610(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)vLookUp.getHead());
				return z119611(env, globals);
			}
			else if ((vLookUp = m19614(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)vLookUp.getHead());

				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Like m19610, this returns its frame unchanged, so it is reached only when m19610 yields
		/// theEmptyStream.
		/// </summary>
		public Flowable m19614(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }

		/// <summary>
		/// Each m18160 call takes a one-element list (m19612, m19306, then m19394), and
		/// forceAllSolutions drains it before the next call. The result is m18162 applied to the
		/// list (z118163 of m18164's nil-argument result, xxxxx.z119613).
		/// </summary>
		public Flowable z119611(Environment env, Globals globals)
		{
			env.lookupVariable(xxxx.m18160).apply(
				env.lookupVariable(xxxx.m19612).cross(Compound.consFunc, Compound.nil),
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
				env.lookupVariable(xxxx.z118163).apply(
					env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals
					).cross(Compound.consFunc, Compound.nil),
					null,
					globals
				).cross(Compound.consFunc,
					xxxxx.z119613.cross(Compound.consFunc, Compound.nil)
				),
				null,
				globals
			);
		}

		/// <summary>
		/// This adds no bindings, so the adjoined frame leaves the lookups in z119611 resolving to
		/// the names already in scope.
		/// </summary>
		public Flowable m19610(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }

		#endregion
	}
}
