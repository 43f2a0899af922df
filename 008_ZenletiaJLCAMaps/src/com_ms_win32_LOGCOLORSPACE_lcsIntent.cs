/*
 * Implements one pattern-directed rewrite as a closure. apply binds the incoming arguments.
 * Evaluate checks that the bound head has functor z112777 with exactly two arguments. On a match,
 * Transform builds the result from the first argument. The matching methods collect bindings in a
 * Frame, and Evaluate adjoins that Frame to the environment so Transform's lookups can see it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_LOGCOLORSPACE_lcsIntent:ClosureAtom
	{
		public com_ms_win32_LOGCOLORSPACE_lcsIntent(Environment env):base(env)
		{
		}
		/// <summary>
		/// Uses MUtils.mmpat to match args against m12756 from the closure's environment env, then
		/// evaluates within that match environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return Evaluate(matchEnv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp h = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable exp = null;
			Frame cframe = PairFrame.nil;
			// A successful match is any result other than KStream.theEmptyStream; its head is the
			// Frame built by MatchArguments.
			if((exp = MatchHead(h, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Transform(env, globals);
			}
			else if((exp = MatchDefault(h, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) exp.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given, PairFrame.nil from Evaluate, so the fallback branch
		/// yields Compound.nil unless that frame equals the empty stream.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Transform(Environment env, Globals globals)
		{
			// Applies z112761 to the one-element list (value of m13018) and forces every solution;
			// the result is discarded, so only its effects matter.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Result is z112763 applied to the list (z112779 applied to (first argument),
			// z113169); each cross with consFunc conses onto the list on its right.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113169).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: for (a b), z112773 gets a and m12774 gets b; one or three
			// arguments give the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			return KStream.theEmptyStream;
		}
	}
}
