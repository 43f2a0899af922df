/*
 * Implements one pattern-directed rewrite as a closure. apply binds the incoming arguments.
 * Evaluate checks that the bound head has functor z112777 with exactly two arguments. On a match,
 * Transform builds the result from the first argument and the constant z113179. The Frame of
 * bindings made while matching is adjoined to the environment before Transform reads z112773 from
 * it.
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
	public class com_ms_win32_LOGCOLORSPACE_lcsSignature:ClosureAtom
	{
		public com_ms_win32_LOGCOLORSPACE_lcsSignature(Environment env):base(env)
		{
		}
		/// <summary>
		/// Matches args against m12756 through MUtils.mmpat, starting from the closure's
		/// environment env, then evaluates in the resulting environment.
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
			// MatchHead signals failure with KStream.theEmptyStream; any other result carries the
			// binding Frame as its head.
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
		/// Hands back the frame it receives unchanged; with PairFrame.nil from Evaluate this
		/// fallback returns Compound.nil unless that frame equals the empty stream.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Transform(Environment env, Globals globals)
		{
			// Calls z112761 on the one-element list (value of m13018) and forces all of its
			// solutions; its return value is dropped.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13018).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to (z112779 applied to (first argument), z113179); the
			// nested cross calls cons each element onto a list ending in Compound.nil.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z113179).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: for (a b), z112773 binds a and m12774 binds b; any
			// other count gives the empty stream.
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
