/*
 * Matches its single argument against a functor pattern and, on success, runs a fixed sequence of
 * calls. apply binds args to z118155 through MUtils.mmpat, and matchClauses takes the head of that
 * value and tries matchFunctor. matchFunctor checks the functor against m18176 and has
 * bindArguments bind exactly two operands to m18172 and z118173. A match adjoins that frame to the
 * environment before rewriteCall runs; otherwise matchDefault is tried, and Globals.FALSE is
 * returned if both fail.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_EVENT_SYSTEM_DIALOGEND : ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_SYSTEM_DIALOGEND(Environment env):base(env)
		{
		}
		/// <summary>
		/// Layers the bound args over the closure's environment so that matchClauses can look them
		/// up under z118155.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv;
			// Build new Env with args 
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return matchClauses(newEnv, globals);
		}
		public Flowable matchClauses(Environment env, Globals globals)
		{
			Sexp argument = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable match;
			Frame inFrame0 = PairFrame.nil;
			// Clauses are tried in order, functor first and default second, with the empty stream
			// meaning no match.
			if ((match = matchFunctor(argument, inFrame0, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return rewriteCall(env, globals);
			}
			else if ((match = matchDefault(argument, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all clause that returns the frame it is given, so the default branch succeeds
		/// unless that frame equals the empty stream.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Runs two calls for their effects, draining each with forceAllSolutions, then returns the
		/// stream from m18162.
		/// </summary>
		public Flowable rewriteCall(Environment env, Globals globals)
		{
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Reads the first operand bound in bindArguments, so it depends on matchClauses having
			// adjoined the match frame.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Reading from the inside out, m18164 is called with nil and its result goes to
			// z118163. That result and the constant z122799 then form the arguments to m18162.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122799).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
					return bindArguments(((Compound) exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For functor m18176 with operands a and b, the cdr has length 2, so m18172 gets a and
			// z118173 gets b. One or three operands give the empty stream, which sends
			// matchClauses to the default clause.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
