/*
 * Implements a callable closure that matches its arguments, tries two clauses in order and, if the
 * first succeeds, runs four calls for their effects before returning a composed value. apply binds
 * the arguments through MUtils.mmpat into a new environment, and m19272 reads the matched
 * expression back from that environment and tests the clause matchers z119273 and then m19278.
 * m19274 is the body of the first clause. m19272 and m19274 expect the environment that apply
 * builds, not the closure's captured one.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// Closure whose captured environment is handed to ClosureAtom and read back as this.env when
	/// arguments are matched.
	/// </summary>
	public class com_ms_win32_NEWTEXTMETRICEX:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_NEWTEXTMETRICEX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Entry point used by the evaluator; exp is not read here, and the result is whatever
		/// m19272 yields.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Matches the whole argument list against the pattern z118155, extending the captured
			// this.env with the resulting bindings.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return m19272(env, globals);
		}
		/// <summary>
		/// Dispatcher that picks the first clause whose matcher succeeds and returns its result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19272(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the value bound to z118155 is the expression both clause matchers are
			// given.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cestream = null;
			// Each clause test starts from an empty frame, PairFrame.nil.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A clause succeeds when its result is not the shared KStream.theEmptyStream object,
			// compared by reference through the object casts; if neither clause succeeds the
			// method returns Globals.FALSE.
			if ((System.Object) (cestream = z119273(expr, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the returned stream is the clause's frame of bindings, adjoined to
				// env so the body sees them.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object) cestream.getHead());
				return m19274(env, globals);
			}
			else if ((System.Object) (cestream = m19278(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object) cestream.getHead());
				// The second clause yields Compound.nil instead of running a body.
				return Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Second clause matcher: returns the frame it receives unchanged, without inspecting expr.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19278(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
		}
		/// <summary>
		/// Body of the first clause: four calls made for their effects, then a nested call whose
		/// result is returned.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19274(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the function bound to m18160 to a one-element argument list holding the
			// value of z119275. forceAllSolutions drains every solution so the effects happen
			// here, and the result is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119275).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Same call for m19276, then z119215, then m19216; the four calls run strictly in this
			// order.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19276).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119215).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19216).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Innermost calls are evaluated first: m18164 is called with no arguments, and its
			// result goes to z118163. That result and the constant xxxxx.z119277 form the two
			// arguments passed to m18162, whose stream is returned.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119277).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// First clause matcher: like m19278, it hands back the given frame unchanged, so this
		/// clause is chosen whenever that frame is not KStream.theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119273(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
		}
	}
}
